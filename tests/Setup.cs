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

public static class Fill
{
    /// <summary>Sets every unset public field of a script to a fresh scene object, as an editor
    /// scene links them: texts, objects and materials, and arrays of three of each.</summary>
    public static T Fields<T>(T script) where T : Component
    {
        foreach (System.Reflection.FieldInfo f in typeof(T).GetFields())
        {
            if (f.GetValue(script) != null) continue;
            string n = f.Name;
            if (f.FieldType == typeof(UnityEngine.UI.Text)) f.SetValue(script, Scenes.MakeText(n));
            else if (f.FieldType == typeof(GameObject)) f.SetValue(script, Scenes.Make(n));
            else if (f.FieldType == typeof(UnityEngine.UI.Image)) f.SetValue(script, Scenes.Make(n).AddComponent<UnityEngine.UI.Image>());
            else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material());
            else if (f.FieldType == typeof(int[])) f.SetValue(script, new int[3]);
            else if (f.FieldType == typeof(Material[])) f.SetValue(script, new[] { new Material(), new Material(), new Material() });
            else if (f.FieldType == typeof(GameObject[])) f.SetValue(script, new[] { Scenes.Make(n + 0), Scenes.Make(n + 1), Scenes.Make(n + 2) });
            else if (f.FieldType == typeof(UnityEngine.UI.Text[])) f.SetValue(script, new[] { Scenes.MakeText(n + 0), Scenes.MakeText(n + 1), Scenes.MakeText(n + 2) });
        }
        return script;
    }

    /// <summary>A script on an object that starts once the test has linked it.</summary>
    public static T Script<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        o.AddComponent<AudioSource>();
        o.AddComponent<PlaySingleSound>();
        return Fields(o.AddComponent<T>());
    }

    /// <summary>A model with the four material slots of the player's meshes.</summary>
    public static GameObject Mesh(string name)
    {
        Renderer r = Scenes.Make(name).AddComponent<SkinnedMeshRenderer>();
        r.materials = new[] { new Material(), new Material(), new Material(), new Material() };
        return r.gameObject;
    }

    /// <summary>A shop item prefab, registered in its Resources folder.</summary>
    public static T Item<T>(string folder, string name) where T : Component, new()
    {
        GameObject o = Host.Prefab(name);
        Resources.Register(folder + "/" + name, o);
        return o.AddComponent<T>();
    }
}
