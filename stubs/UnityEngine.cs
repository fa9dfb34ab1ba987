// A plain stand-in for the Unity engine, not Unity itself: only the members that the scripts and
// example/Scene.cs call. Rotations are kept as Euler angles that Rotate adds to, and GUILayout
// draws one row of text instead of rendering.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();

        // Calls the named method, public or private, as the engine calls Awake, Start, Update and OnGUI.
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        public GameObject(string name) => this.name = name;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) =>
            Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        public void Rotate(Vector3 eulers, Space relativeTo) =>
            localEulerAngles = new Vector3(localEulerAngles.x + eulers.x, localEulerAngles.y + eulers.y, localEulerAngles.z + eulers.z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public enum Space { World, Self }

    public enum KeyCode { Z }

    public static class Input
    {
        // Set by the host each frame: the axes' values and the keys pressed down in this frame.
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static List<KeyCode> keysDown = new List<KeyCode>();
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class Texture
    {
        public string name;
    }

    public class Material
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture value) ? value : null;
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public static class GUILayout
    {
        // Set by the host: the label of the button clicked in this frame, line breaks read as spaces.
        public static string clicked;
        // What was drawn since the last BeginArea, as one row of text.
        public static string row = "";
        public static void BeginArea(Rect screenRect) => row = "";
        public static void EndArea() { }
        public static void BeginHorizontal(string style) { }
        public static void EndHorizontal() { }
        public static bool Button(string text)
        {
            string shown = text.Replace("\n", " ");
            row += "[" + shown + "] ";
            return shown == clicked;
        }
        public static void Label(string text) => row += text.Replace("\n", " ") + " ";
        public static void FlexibleSpace() => row += "   ";
        public static void Space(float pixels) => row += " ";
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
