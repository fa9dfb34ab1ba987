// Plays Unity's part for the scripts: builds the scene, sets the fields an inspector would, sends
// Awake and Start, then runs one frame for each line of input and prints the GUI row and the state.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Run takes any reader and writer, so tests can feed lines and read the printed frames.
    /// </summary>
    public static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output)
    {
        // The active state is set before the object is stored, so the resting receiver and cord
        // start active and the lifted ones inactive, and the state line first reports receiver 0
        // and cord 0.
        GameObject Make(string name, bool active)
        {
            GameObject made = new GameObject(name);
            made.SetActive(active);
            return made;
        }
        Texture Blank(string name) => new Texture { name = name };

        Point point = new Point { showPoint = new Text { text = "0" } };
        Gaffer_CandleStickPhone phone = new Gaffer_CandleStickPhone { turntable = true, turnSpeed = 10, cameraObject = new GameObject("Camera") };
        phone.cameraObject.transform.localPosition = new Vector3(0, 0, -0.5f);
        PhoneControl control = new PhoneControl
        {
            mainMaterial = new Material(),
            normalTextures = new[] { Blank("NormalAlbedo"), Blank("NormalMap") },
            woodTextures = new[] { Blank("WoodAlbedo") },
            quackTextures = new[] { Blank("DuckAlbedo"), Blank("DuckNormalMap") },
            Receivers = new[] { Make("ReceiverResting", true), Make("ReceiverLifted", false) },
            Cords = new[] { Make("CordResting", true), Make("CordLifted", false) },
            HookSwitch = new GameObject("HookSwitch"),
            PhoneListObj = new GameObject("PhoneList"),
        };
        // The array order fixes the order of every message below: point, then phone, then control,
        // and every script gets Awake before any gets Start.
        MonoBehaviour[] scripts = { point, phone, control };
        foreach (MonoBehaviour script in scripts)
            script.SendMessage("Awake");
        foreach (MonoBehaviour script in scripts)
            script.SendMessage("Start");
        // A fixed frame time makes each frame's motion the same from run to run.
        Time.deltaTime = 0.1f;

        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Any line other than the four directions sets both axes to 0, so a direction lasts
            // one frame.
            Input.axes["Horizontal"] = line == "left" ? -1 : line == "right" ? 1 : 0;
            Input.axes["Vertical"] = line == "down" ? -1 : line == "up" ? 1 : 0;
            // Cleared each frame, so Z counts as pressed only in the frame whose line is "z".
            Input.keysDown.Clear();
            if (line == "z")
                Input.keysDown.Add(KeyCode.Z);
            if (line == "point")
                point.AddPoint();
            // The whole line is compared with each drawn button's label, so a click reaches only a
            // button drawn in this frame.
            GUILayout.clicked = line;
            foreach (MonoBehaviour script in scripts)
                script.SendMessage("Update");
            // The row is printed first, and the state line after it includes any click OnGUI
            // handled.
            foreach (MonoBehaviour script in scripts)
                script.SendMessage("OnGUI");
            output.WriteLine(GUILayout.row.TrimEnd());
            // Receiver and cord print the index of the first active object, or -1 if none is.
            output.WriteLine(string.Format(CultureInfo.InvariantCulture,
                "angles {0} | camera z {1} | receiver {2} | cord {3} | hook x {4} | list {5} | main {6} | bump {7} | score {8}",
                phone.transform.localEulerAngles, phone.cameraObject.transform.localPosition.z,
                Array.FindIndex(control.Receivers, r => r.activeSelf), Array.FindIndex(control.Cords, c => c.activeSelf),
                control.HookSwitch.transform.localEulerAngles.x, control.PhoneListObj.activeSelf ? "attached" : "detached",
                control.mainMaterial.mainTexture.name, control.mainMaterial.GetTexture("_BumpMap").name, point.showPoint.text));
        }
    }
}
