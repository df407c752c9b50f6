using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
    [Fact]
    public void SplashLoadsMainMenu()
    {
        Engine.scenes.Clear();
        Engine.scenes.Add(("splash", () => new GameObject("splash").AddComponent<splash>()));
        Engine.scenes.Add(("mainmenu", () => { }));
        Engine.Load(0);
        Engine.Frame();
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }
}
