using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
    [Fact]
    public void SplashLoadsMainMenu()
    {
        Host.Start();
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }
}
