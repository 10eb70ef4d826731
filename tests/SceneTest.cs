using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CustomPromotion.Settings;
using EscapeEngine;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on the default device (Android, 1280x1024, online), reads what left the game,
/// and destroys what it built and the GameManager.
/// </summary>
public abstract class SceneTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();
    private readonly List<GameObject> built = new List<GameObject>();

    protected SceneTest()
    {
        Console.SetOut(output);
        Screen.SetResolution(1280, 1024, false);
        Application.platform = RuntimePlatform.Android;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Input.keyDownThisFrame = KeyCode.None;
        GameConstants.CurrentPlatform = Platform.Android;
        MoPubAndroid.playerTapsAd = false;
    }

    /// <summary>
    /// The lines that left the game since the last call.
    /// </summary>
    protected string Output()
    {
        string lines = output.ToString();
        output.GetStringBuilder().Clear();
        return lines;
    }

    protected static string Lines(params string[] lines)
    {
        return string.Join(Environment.NewLine, lines) + Environment.NewLine;
    }

    /// <summary>
    /// An inactive object, as a scene file has it while its references are set.
    /// </summary>
    protected GameObject Build(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        built.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// Sets a serialized field, private ones included, as the scene file does.
    /// </summary>
    protected static void Serialize(object component, string field, object value)
    {
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }

    protected void DestroyBuilt()
    {
        for (int i = built.Count - 1; i >= 0; i--)
            UnityEngine.Object.Destroy(built[i]);
        built.Clear();
    }

    public void Dispose()
    {
        DestroyBuilt();
        UnityEngine.Object.Destroy(GameManager.Instance.gameObject);
        Console.SetOut(console);
    }
}
