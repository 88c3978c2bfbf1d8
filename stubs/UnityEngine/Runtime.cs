// Stand-in for the Unity engine, which can't be had here: input, screen, time, the console,
// PlayerPrefs, immediate-mode buttons and the Android bridge, as far as the game's scripts use them.
// Not the engine itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    /// <summary>
    /// Answers in the frame in which the host clicked or pressed.
    /// </summary>
    public static class Input
    {
        internal static bool mouseDown;
        internal static KeyCode? keyDown;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Time
    {
        public static float deltaTime { get { return 1f / 60f; } }
        public static float time { get { return Engine.frameCount * deltaTime; } }
    }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>
        /// Set by Quit, for the host to end.
        /// </summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Keeps ints and strings in a file, written on every change, so they survive a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PlayerPrefs", "prefs.txt");
        static Dictionary<string, string> values;

        public static string path
        {
            get { return file; }
            set
            {
                file = value;
                values = null;
            }
        }

        static Dictionary<string, string> load()
        {
            if (values == null)
            {
                values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return load().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return load().TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            load()[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class GUI
    {
        /// <summary>
        /// True in the frame of a click inside the rectangle; GUI y counts from the top.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return Input.mouseDown && position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }

    /// <summary>
    /// Calls the static methods of the stand-in class of that full name, as the Android side can't
    /// run here.
    /// </summary>
    public class AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaObject(string className, params object[] args)
        {
            type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            type.GetMethod(methodName).Invoke(null, args);
        }
    }
}
