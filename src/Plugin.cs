/*
 * At plugin start, finds a Sounds folder beside the plugin's DLL and starts one coroutine per .wav
 * file in it. Each coroutine loads its file through a local file URI and registers the clip with
 * MemeSoundboardBase under the file's name. Loads run side by side, so the order sounds are
 * registered in is not fixed, and a failure skips only that one file.
 */
using BepInEx;
using UnityEngine;
using System.IO;
using System.Collections;
using UnityEngine.Networking;
using MemeSoundboard;

namespace VeldaNo
{
    [BepInPlugin("com.Torlelia.CustomSounds", "VeldaNo", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        private const string SoundsFolderName = "Sounds"; 

        void Awake()
        {
            Logger.LogInfo("Modul VeldaNo a pornit! Incarc sunetele...");

            // Resolved from the plugin assembly's own location, not the game's working directory.
            string folderPath = Path.Combine(Path.GetDirectoryName(Info.Location), SoundsFolderName);

            if (!Directory.Exists(folderPath))
            {
                Logger.LogError("Nu am gasit folderul de sunete: " + folderPath);
                Logger.LogError("Creeaza un folder 'Sounds' langa fisierul .dll si pune fisierele .wav acolo.");
                return;
            }

            string[] filePaths = Directory.GetFiles(folderPath, "*.wav");
            
            // An empty folder only warns; the loop below then starts nothing.
            if (filePaths.Length == 0)
            {
                Logger.LogWarning("Folderul " + folderPath + " exista, dar nu contine fisiere .wav.");
            }

            foreach (string filePath in filePaths)
            {
                // For example, "airhorn.wav" is registered as "airhorn".
                string soundName = Path.GetFileNameWithoutExtension(filePath);
                StartCoroutine(LoadAudioAndRegister(soundName, filePath));
            }
        }

        IEnumerator LoadAudioAndRegister(string soundName, string filePath)
        {
            // The file can vanish between enumeration and this coroutine first running.
            if (!File.Exists(filePath))
            {
                Logger.LogError("Nu am gasit fisierul audio la: " + filePath);
                yield break;
            }

            string fileUri = new System.Uri(filePath).AbsoluteUri;
            // The using block disposes the request on every exit, including each yield break.
            using (UnityWebRequest request = UnityWebRequestMultimedia.GetAudioClip(fileUri, AudioType.WAV))
            {
                yield return request.SendWebRequest();

                if (request.result != UnityWebRequest.Result.Success)
                {
                    Logger.LogError("Eroare la incarcarea " + soundName + ": " + request.error);
                    yield break;
                }

                AudioClip clip = DownloadHandlerAudioClip.GetContent(request);
                if (clip == null)
                {
                    Logger.LogError("Clipul audio pentru " + soundName + " a fost incarcat, dar rezultatul e null.");
                    yield break;
                }

                MemeSoundboardBase.AddNewSound(soundName, clip);
                Logger.LogInfo("Am adaugat cu succes sunetul: " + soundName);
            }
        }
    }
}
