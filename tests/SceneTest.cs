using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs, Time.timeScale and the scripts' static fields are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene with no saved prefs, full speed and sound, and ad SDKs that
/// were never started; scenes are built and played through the example host's commands.
/// </summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Application.LoadLevel(0);
        Engine.RunFrame(0);
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Time.time = 0;
        AudioListener.volume = 1;
        Application.isEditor = true;
        Application.hasQuit = false;
        Social.reported.Clear();
        foreach (Type sdk in new[] { typeof(admob.Admob), typeof(UnityEngine.Advertisements.Advertisement), typeof(Heyzap.HeyzapAds), typeof(Heyzap.HZInterstitialAd), typeof(AppLovin) })
        {
            foreach (FieldInfo field in sdk.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// How often a line was printed.
    /// </summary>
    protected int Printed(string line)
    {
        return Array.FindAll(Output.Split('\n'), l => l.Trim() == line).Length;
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.Run(line);
        }
    }

    protected static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    protected static bool Active(string name)
    {
        return Find(name).activeSelf;
    }

    protected static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static bool Banner(string name)
    {
        return admob.Admob.Instance().banners.Contains(name);
    }

    /// <summary>
    /// The race scene of levelmanagar, past its loading panel.
    /// </summary>
    protected static void Race()
    {
        Run("add levelmanagar Race", "add AudioSource Race", "add Animator Race.door", "set Race.door.enabled false",
            "add Rigidbody Bike", "add watchvideotoresume Bike", "tag Bike Player", "wait 1.1");
    }
}
