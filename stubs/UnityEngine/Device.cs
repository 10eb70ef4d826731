// Stand-in for Unity's engine: the value types, the device and the assets that the game's scripts
// use. The device's state (screen, platform, network, the key pressed this frame) is the host's to
// set. Each call that leaves the game prints one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up
        {
            get { return new Vector3(0f, 1f, 0f); }
        }

        public static Vector3 down
        {
            get { return new Vector3(0f, -1f, 0f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// MoPubController's using alias names it; nothing calls it.
    /// </summary>
    public static class Random
    {
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum RuntimePlatform
    {
        IPhonePlayer,
        Android
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// Android by default: the game ships on Android.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application: open URL " + url);
        }

        public static void LoadLevel(string name)
        {
            Console.WriteLine("Application: load scene " + name);
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public static class Input
    {
        /// <summary>
        /// The host's: the key pressed in this frame.
        /// </summary>
        public static KeyCode keyDownThisFrame { get; set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDownThisFrame;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("AudioSource: play " + clip.name);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// No sound or art files ship: a blank asset of that name.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    /// <summary>
    /// Answers Java's static fields for the stand-in device, by class and field name.
    /// </summary>
    public class AndroidJavaClass
    {
        public static readonly Dictionary<string, object> deviceStatics = new Dictionary<string, object>
        {
            { "android.os.Build$VERSION.SDK_INT", 19 }
        };

        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)deviceStatics[className + "." + fieldName];
        }
    }
}
