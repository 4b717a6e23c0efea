// Engine stand-in (Unity is not on these machines and is not rebuilt): time, input, the
// application and screen, logging and JSON, as far as the scripts use them. Input and the
// platform are what the host sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public enum LogType
    {
        Error,
        Log,
        Exception
    }

    public static class Time
    {
        /// <summary>Game time in seconds: the scaled sum of the frames' delta times.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<int> buttonsDown = new HashSet<int>();

        public static Vector3 mousePosition { get; set; }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        /// <summary>Holds the key down, or lets it go.</summary>
        public static void SetKey(KeyCode key, bool held)
        {
            if (held)
            {
                if (keys.Add(key))
                {
                    keysDown.Add(key);
                }
            }
            else
            {
                keys.Remove(key);
            }
        }

        /// <summary>True on the frame that SetKey put the key down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>Presses the mouse button for the coming frame.</summary>
        public static void PressMouseButton(int button)
        {
            buttonsDown.Add(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return buttonsDown.Contains(button);
        }

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            keysDown.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            keys.Clear();
            keysDown.Clear();
            buttonsDown.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public static class Application
    {
        static string dataPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")
            ?? Path.Combine(Path.GetTempPath(), "brick-breaker-data");

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event Action quitting;

        /// <summary>A desktop player unless the host sets another, such as Android.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>From the UNITY_PERSISTENT_DATA_PATH setting, else a temporary folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        public static void Quit()
        {
            if (quitting != null)
            {
                quitting();
            }
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            (type == LogType.Log ? Console.Out : Console.Error).WriteLine(condition);
            if (logMessageReceived != null)
            {
                logMessageReceived(condition, stackTrace, type);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Application.Log(message.ToString(), "", LogType.Log);
        }

        public static void LogError(object message)
        {
            Application.Log(message.ToString(), "", LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }
    }

    /// <summary>Public fields to JSON and back, handed on to System.Text.Json.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        /// <summary>Malformed text throws ArgumentException, as in the engine.</summary>
        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
        }
    }
}
