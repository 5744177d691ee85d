/*
 * Checks where NativePlugins gets its plugins: from the GameObject it sits on, reusing a component
 * already there and adding a missing one only once.
 */
using Client;
using Client.NativePlugin;
using UnityEngine;
using Xunit;

// NativePlugins' caches and the RTC engine are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NativePluginsTests
{
    [Fact]
    public void PluginsComeFromTheSingletonsGameObjectAddedOnceOrReused()
    {
        Assert.Null(NativePlugins.device);

        var gameObject = new GameObject();
        // Added first, so reuse can be told apart from a second copy.
        var existing = gameObject.AddComponent<MediaLibrary>();
        gameObject.AddComponent<NativePlugins>();

        Assert.Same(existing, NativePlugins.mediaLibrary);
        var device = NativePlugins.device;
        Assert.IsType<Device>(device);
        Assert.Same(gameObject, device.gameObject);
        Assert.Same(device, NativePlugins.device);
        Assert.IsType<SystemDialog>(NativePlugins.systemDialog);
    }
}
