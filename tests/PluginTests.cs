/*
 * Calls the plugin's private Awake through reflection, then checks which keys and clip lengths end
 * up in MemeSoundboardBase.Sounds.
 */
using System.Linq;
using System.Reflection;
using MemeSoundboard;
using Xunit;

public class PluginTests
{
    [Fact]
    public void AwakeAddsEachWavFileThatLoadsUnderItsName()
    {
        var plugin = new VeldaNo.Plugin();
        // The stub StartCoroutine runs any coroutine to its end inside Awake, so every load has
        // finished before the assertions run.
        typeof(VeldaNo.Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);

        Assert.Equal(new[] { "long", "short" }, MemeSoundboardBase.Sounds.Keys.OrderBy(name => name));
        Assert.Equal(0.75f, MemeSoundboardBase.Sounds["long"].length);
        Assert.Equal(0.25f, MemeSoundboardBase.Sounds["short"].length);
    }
}
