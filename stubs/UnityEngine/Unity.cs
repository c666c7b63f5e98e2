// Stand-in for the rest of the Unity engine the scripts call: values, time, sound, physics parts,
// settings, logging, Social and Application. Whatever shows something to a player prints a line.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 right
        {
            get { return new Vector3(1, 0, 0); }
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Writable fields here, unlike Unity, where deltaTime and time are read-only and set by
        /// the engine each frame.
        /// </summary>
        public static float deltaTime;
        public static float time;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public void Play()
        {
            Console.WriteLine("sound: " + name + " plays");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Animator : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
    }

    public class Material
    {
        public string name;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Social
    {
        public static readonly List<string> reported = new List<string>();

        /// <summary>
        /// Calls back with true at once whatever the progress, while Unity hands the report to the
        /// active social platform, which decides the result.
        /// </summary>
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported.Add(achievementID);
            Console.WriteLine("achievement " + achievementID + " reported at " + progress);
            callback(true);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The host plays the part of the editor.
        /// </summary>
        public static bool isEditor = true;
        public static bool hasQuit;

        public static void LoadLevel(int index)
        {
            Engine.Load(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }

        /// <summary>
        /// Only prints and sets hasQuit; Unity's Quit closes a built player and is ignored in the
        /// editor.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("quit");
            hasQuit = true;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
