// Stand-in for the Unity engine: time, logging, application, immediate-mode GUI, PlayerPrefs,
// scene loading, the NavMeshAgent, UI components, sound, particles and animation.
// Nothing is drawn or played: what would be seen or heard is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color) => Console.WriteLine($"DrawLine {start} {end} {color}");
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) => Console.WriteLine($"DrawRay {start} {dir} {color}");
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Quit");
            EngineHost.Quit = true;
        }
    }

    /// <summary>
    /// Immediate-mode GUI: the host sets Typed (text typed into the next text field) and Pressed
    /// (the label of the button pressed) before a frame, and the controls consume them in OnGUI.
    /// </summary>
    public static class GUILayout
    {
        public static string Typed, Pressed;

        public static void Space(float pixels) { }
        public static void Label(string text) { }

        public static string TextField(string text)
        {
            if (Typed == null) return text;
            text = Typed;
            Typed = null;
            return text;
        }

        public static bool Button(string text)
        {
            if (Pressed != text) return false;
            Pressed = null;
            return true;
        }
    }

    /// <summary>
    /// Keeps the prefs in a text file, one "kind key value" a line, so that they survive a restart.
    /// The file is PLAYERPREFS_FILE, or playerprefs.txt in the user's local data folder.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "superhero-city", "playerprefs.txt");

        public static int GetInt(string key, int defaultValue = 0) =>
            Read().TryGetValue("i " + key, out var v) ? int.Parse(v) : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            Read().TryGetValue("f " + key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static void SetInt(string key, int value) => Write("i " + key, value.ToString());

        public static void SetFloat(string key, float value) => Write("f " + key, value.ToString("R", CultureInfo.InvariantCulture));

        static Dictionary<string, string> Read()
        {
            var prefs = new Dictionary<string, string>();
            if (File.Exists(Path))
                foreach (var line in File.ReadAllLines(Path))
                {
                    var cut = line.LastIndexOf(' ');
                    prefs[line.Substring(0, cut)] = line.Substring(cut + 1);
                }
            return prefs;
        }

        static void Write(string key, string value)
        {
            var prefs = Read();
            prefs.Remove("i " + key.Substring(2));
            prefs.Remove("f " + key.Substring(2));
            prefs[key] = value;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllLines(Path, prefs.Select(p => p.Key + " " + p.Value));
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        public bool ignoreListenerVolume;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{gameObject.name} plays {clip?.name}");
    }

    public class ParticleSystem : Component
    {
        public void Play() => Console.WriteLine(gameObject.name + " particles play");
        public void Stop() => Console.WriteLine(gameObject.name + " particles stop");
    }

    public class Animation : Behaviour { }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => Console.WriteLine($"{gameObject.name} animation trigger {name}");
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>Loads take effect at the end of the frame, through the host's scene builders.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => EngineHost.pendingScene = sceneName;
        public static void LoadSceneAsync(string sceneName) => EngineHost.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = EngineHost.activeScene };
    }
}

namespace UnityEngine.AI
{
    /// <summary>
    /// No navmesh: while enabled, the agent moves straight along its path. A destination set in one
    /// frame gets its path in the next; till then pathPending is true and the old path is kept.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        const float speed = 3.5f;
        public bool autoBraking = true;
        public bool pathPending { get; private set; }
        Vector3 requested;
        Vector3? path;
        int asked;

        public Vector3 destination
        {
            get => pathPending ? requested : path ?? transform.position;
            set { requested = value; pathPending = true; asked = EngineHost.frame; }
        }

        public float remainingDistance => ((path ?? transform.position) - transform.position).magnitude;

        void Update()
        {
            if (pathPending && EngineHost.frame > asked) { path = requested; pathPending = false; }
            var end = path ?? transform.position;
            var way = end - transform.position;
            var step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? end : transform.position + way.normalized * step;
        }
    }
}
