// Stands in for BepInEx, the parts of Unity that the plugin calls, and the MemeSoundboard plugin,
// none of which can be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class PluginInfo
    {
        public string Location;
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        public PluginInfo Info;
        protected ManualLogSource Logger = new ManualLogSource();

        protected BaseUnityPlugin()
        {
            Info = new PluginInfo { Location = GetType().Assembly.Location };
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine("[Info] " + data);

        public void LogWarning(object data) => Console.WriteLine("[Warning] " + data);

        public void LogError(object data) => Console.WriteLine("[Error] " + data);
    }
}

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the whole enumerator synchronously inside this call and returns nothing, unlike
        /// Unity, which advances a coroutine once per frame and returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public enum AudioType
    {
        WAV
    }

    public class AudioClip
    {
        public float length;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError
        }

        private readonly string uri;
        internal byte[] data;
        public Result result;
        public string error;

        public UnityWebRequest(string uri)
        {
            this.uri = uri;
        }

        /// <summary>
        /// Reads the local file at once and returns the request itself, unlike Unity, which sends
        /// asynchronously and returns a UnityWebRequestAsyncOperation.
        /// </summary>
        public UnityWebRequest SendWebRequest()
        {
            try
            {
                data = File.ReadAllBytes(new Uri(uri).LocalPath);
                result = Result.Success;
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
            return this;
        }

        public void Dispose()
        {
        }
    }

    public static class UnityWebRequestMultimedia
    {
        /// <summary>
        /// The audioType argument is ignored here, unlike Unity, which uses it to decode the clip.
        /// </summary>
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) => new UnityWebRequest(uri);
    }

    public static class DownloadHandlerAudioClip
    {
        // A plain 44-byte header: the byte rate at offset 28, the data size at offset 40.
        public static AudioClip GetContent(UnityWebRequest request)
        {
            byte[] data = request.data;
            if (data.Length < 44 || Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
            {
                return null;
            }
            return new AudioClip { length = (float)BitConverter.ToInt32(data, 40) / BitConverter.ToInt32(data, 28) };
        }
    }
}

namespace MemeSoundboard
{
    public static class MemeSoundboardBase
    {
        public static Dictionary<string, AudioClip> Sounds = new Dictionary<string, AudioClip>();

        public static void AddNewSound(string name, AudioClip clip)
        {
            Sounds[name] = clip;
        }
    }
}
