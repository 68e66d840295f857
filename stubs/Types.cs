// Stand-in for the Unity engine (not Unity): the value types and static services that the game's
// scripts call, written from those callers. PlayerPrefs are kept in the JSON file named by the
// PLAYERPREFS_FILE environment variable (default: playerprefs.json in the working folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0f, 0f);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    /// <summary>A rotation; the scripts turn only about z (2D), so that is all this keeps.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1f };

        public static Quaternion Euler(float x, float y, float z)
        {
            double half = z * Math.PI / 360.0;
            return new Quaternion { z = (float)Math.Sin(half), w = (float)Math.Cos(half) };
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            float zz = a.z + (b.z - a.z) * t, ww = a.w + (b.w - a.w) * t;
            float length = (float)Math.Sqrt(zz * zz + ww * ww);
            return new Quaternion { z = zz / length, w = ww / length };
        }

        public Vector3 eulerAngles => new Vector3(0f, 0f, (float)((Math.Atan2(z, w) * 360.0 / Math.PI + 360.0) % 360.0));
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => $"RGBA({r:0.0}, {g:0.0}, {b:0.0}, {a:0.0})";
    }

    public static class Mathf
    {
        public static float Clamp01(float t) => t < 0f ? 0f : t > 1f ? 1f : t;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>The upper bound is left out; with min above max the range runs the other way.</summary>
        public static int Range(int min, int max) =>
            min == max ? min : min < max ? generator.Next(min, max) : generator.Next(max + 1, min + 1);

        /// <summary>
        /// Never returns max exactly; Unity's float Range includes both ends.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
        public static float timeScale { get => Engine.timeScale; set => Engine.timeScale = value; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;
    }

    public static class Application
    {
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            // Only ends Engine.Run's loop and the process goes on; Unity closes the player.
            Engine.QuitRequested = true;
        }
    }

    public static class Handheld
    {
        /// <summary>
        /// Only logs the path; on a handheld device Unity plays the movie full screen.
        /// </summary>
        public static void PlayFullScreenMovie(string path) => Debug.Log("Handheld.PlayFullScreenMovie " + path);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// A plain field here, so setting it changes nothing; Unity applies it to the device's
        /// screen dimming.
        /// </summary>
        public static int sleepTimeout;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json";

        static Dictionary<string, string> Values => values ??= File.Exists(FilePath)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
            : new Dictionary<string, string>();

        internal static void Reload() => values = null;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : "";

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            // Written to disk on every set; Unity keeps changes in memory until PlayerPrefs.Save
            // or quitting.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public class WaitForSecondsRealtime
    {
        public readonly float seconds;

        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
