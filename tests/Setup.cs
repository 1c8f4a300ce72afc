// The engine stand-in holds one scene in static state, so the tests run one at a time, each on a
// fresh scene.
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Host.Reset();
        PlayGamesPlatform.Reset();
        Advertisement.Reset();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() { Host.Reset(); }
}
