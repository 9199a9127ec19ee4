#:project ../stubs/Stubs.csproj
// Does the host's part: loads the plugin, calls its Awake as Unity would, then lists the soundboard's sounds.
using System.Reflection;
using MemeSoundboard;

object plugin = Activator.CreateInstance(Assembly.LoadFrom(args[0]).GetType("VeldaNo.Plugin"));
plugin.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
foreach (var sound in MemeSoundboardBase.Sounds)
{
    Console.WriteLine(sound.Key + ": " + sound.Value.length + " s");
}
