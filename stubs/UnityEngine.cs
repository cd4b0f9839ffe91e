// A stand-in for the Unity engine: only the members that the game scripts call, plus what the host
// in example/ needs to read. The host plays the engine's part: it loads scenes, runs the frames and
// delivers clicks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject
    {
        public string tag = "Untagged";
        bool active = true;

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }
    }

    public class Collider : Component
    {
    }

    public class GUIStyle
    {
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // Only the identity rotation is made by the scripts, so a rotation holds nothing here.
    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    // The scale and translation in x and y: all of a TRS matrix that GUI uses when the rotation is
    // the identity.
    public struct Matrix4x4
    {
        public float m00, m11, m03, m13;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
        }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 800;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

        // The mouse click of this frame in screen pixels, set by the host; a button that it hits uses it up.
        public static Vector3? click;

        public static void Box(Rect position, string text, GUIStyle style)
        {
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (click == null)
                return false;
            float x = (click.Value.x - matrix.m03) / matrix.m00;
            float y = (click.Value.y - matrix.m13) / matrix.m11;
            if (x < position.x || x >= position.x + position.width || y < position.y || y >= position.y + position.height)
                return false;
            click = null;
            return true;
        }
    }

    // Saved ints kept in memory for the run; a missing key reads 0.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>(StringComparer.Ordinal);

        public static IEnumerable<KeyValuePair<string, int>> All { get { return saved; } }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static int GetInt(string key)
        {
            int value;
            return saved.TryGetValue(key, out value) ? value : 0;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    // Records and prints what the scripts ask of the application; the host carries it out.
    public static class Application
    {
        public static string levelToLoad;
        public static bool quitAsked;
        public static readonly List<string> openedURLs = new List<string>();

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
            Console.WriteLine("loads scene " + name);
        }

        public static void Quit()
        {
            quitAsked = true;
            Console.WriteLine("quits");
        }

        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Console.WriteLine("opens " + url);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }
}
