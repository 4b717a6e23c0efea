using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's clock, scenes and statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
    [Fact]
    public void LoadingTextCyclesThenMenuLoadsAfterSixSeconds()
    {
        Host.Scenes = new[] { "Loading", "Menu" };
        Host.Start(0);
        Text text = new GameObject("LoadingText").AddComponent<Text>();
        new GameObject("Loading").AddComponent<LoadingScript>().LoadingText = text;

        Host.Run(0.3f);
        Assert.Equal("Initialising.", text.text);
        Host.Run(1.5f);
        Assert.Equal("Initialising....", text.text);
        Host.Run(4.3f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
