// Stand-in for Unity's other engine parts that the game calls: Time, Input, Screen, Camera,
// PlayerPrefs, audio, animation, sprites, 2D colliders, Resources, Social, Handheld and
// Application. Only the members the game calls; what the player would see or hear is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        internal static double time;
        internal static float frameDelta;
        internal static bool inFixedStep;
        public static float timeScale = 1;
        /// <summary>0.02 during FixedUpdate.</summary>
        public static float deltaTime => inFixedStep ? Engine.FixedStep : frameDelta;
        public static float unscaledDeltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Stationary }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static int touchCount => Engine.touches.Count;
        public static Touch GetTouch(int index) => Engine.touches[index];
        /// <summary>
        /// The key argument is ignored and every key reads the one escape flag, unlike Unity, which
        /// checks the key it is given.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => Engine.escape;
        /// <summary>
        /// Only button 0 can read as pressed; Unity also reports the right and middle buttons,
        /// which here always give false.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
        public static Vector3 mousePosition => Engine.mousePosition;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed portrait 1080 by 1920, unlike Unity, which reports the real screen or window
        /// size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    /// <summary>Orthographic, size 5.</summary>
    public class Camera : Component
    {
        const float Size = 5;
        static float HalfWidth => Size * Screen.width / Screen.height;

        public static Camera main =>
            (Camera)Engine.components.FirstOrDefault(c => c is Camera && c.gameObject.tag == "MainCamera" && c.Alive);

        public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position +
            new Vector3((p.x / Screen.width * 2 - 1) * HalfWidth, (p.y / Screen.height * 2 - 1) * Size, 0);

        /// <summary>
        /// Camera rotation and perspective are ignored and z is always 0, whereas Unity puts the
        /// depth from the camera in z; with the camera at the origin, world (0, 0) maps to (540,
        /// 960).
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            ((p.x - transform.position.x) / HalfWidth + 1) / 2 * Screen.width,
            ((p.y - transform.position.y) / Size + 1) / 2 * Screen.height, 0);
    }

    /// <summary>Kept in the plain text file named by PLAYERPREFS, or in memory.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                var file = Environment.GetEnvironmentVariable("PLAYERPREFS");
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    foreach (var line in File.ReadAllLines(file))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                return values;
            }
        }

        static void Set(string key, string value, object shown)
        {
            Values[key] = value;
            Engine.Say($"saved: {key} = {shown}");
            Save();
        }

        static void Save()
        {
            var file = Environment.GetEnvironmentVariable("PLAYERPREFS");
            if (!string.IsNullOrEmpty(file))
                File.WriteAllLines(file, Values.Select(kv => kv.Key + "=" + kv.Value));
        }

        static double Get(string key) =>
            Values.TryGetValue(key, out var v) ? double.Parse(v, CultureInfo.InvariantCulture) : 0;

        /// <summary>
        /// Ints and floats share one table, so GetInt on a key saved by SetFloat(2.7f) gives 2 by
        /// truncation, where Unity keeps the types apart and returns the default 0.
        /// </summary>
        public static int GetInt(string key) => (int)Get(key);
        public static float GetFloat(string key) => (float)Get(key);
        public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture), value);
        public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture), value);

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    /// <summary>A placeholder clip: only its length.</summary>
    public class AudioClip : Object
    {
        public float length { get; }
        public AudioClip(float length) { this.length = length; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1;
        bool paused;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying turns true even with no clip and stays true until Stop or Pause, since the
            // clip's length is never used; in Unity it goes false when a non-looping clip ends.
            isPlaying = true;
            paused = false;
            Engine.Say("sound: " + name);
        }

        public void Stop()
        {
            isPlaying = paused = false;
            Engine.Say("sound stopped: " + name);
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            paused = true;
            Engine.Say("sound paused: " + name);
        }

        public void UnPause()
        {
            if (!paused) return;
            isPlaying = true;
            paused = false;
            Engine.Say("sound resumed: " + name);
        }
    }

    public class Animation : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No clip is played: isPlaying only follows Play and Stop and never ends by itself, unlike
        /// Unity's Animation.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Component
    {
        public float speed = 1;
    }

    /// <summary>A placeholder image: only its name.</summary>
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        (float, float, float, float) Box()
        {
            // Uses localScale and ignores rotation and any collider offset, unlike Unity, which
            // applies world scale and rotation; a size (1, 1) box scaled by 2 at (3, 0) spans x
            // from 2 to 4.
            Vector3 p = transform.position, s = transform.localScale;
            float w = Math.Abs(size.x * s.x) / 2, h = Math.Abs(size.y * s.y) / 2;
            return (p.x - w, p.x + w, p.y - h, p.y + h);
        }

        internal bool Contains(Vector2 point)
        {
            var (l, r, b, t) = Box();
            return point.x >= l && point.x <= r && point.y >= b && point.y <= t;
        }

        internal bool Overlaps(BoxCollider2D other)
        {
            var (l, r, b, t) = Box();
            var (l2, r2, b2, t2) = other.Box();
            return l < r2 && l2 < r && b < t2 && b2 < t;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.resources.TryGetValue(path, out var o) ? o : null;
    }

    public static class Social
    {
        class Platform : ISocialPlatform
        {
            public void ReportScore(long score, string board, Action<bool> callback)
            {
                Engine.Say($"score: {score} to {board}");
                callback?.Invoke(true);
            }

            public void ReportProgress(string achievementID, double progress, Action<bool> callback)
            {
                Engine.Say("achievement: " + achievementID);
                callback?.Invoke(true);
            }
        }

        public static ISocialPlatform Active { get; } = new Platform();
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
    }

    /// <summary>The phone's vibrator.</summary>
    public static class Handheld
    {
        public static void Vibrate() => Engine.Say("vibrate");
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Say("open: " + url);
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Stand-in for Unity's social platform interface that Social reports through.</summary>
    public interface ISocialPlatform
    {
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
    }
}
