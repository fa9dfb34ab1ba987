/*
 * Drives an interactive phone model from an on-screen button bar. Each button's caption shows a
 * state flag, and each press calls a method that flips that state. Lifting or hanging up swaps
 * which receiver and cord objects are active and tilts the hook switch. The list button shows or
 * hides a separate object. The two skins replace the material's textures and exclude each other,
 * and Start puts the material back on the normal textures.
 */
using System;
using UnityEngine;
[Serializable]
public partial class PhoneControl : MonoBehaviour
{
    public bool hungup;
    public bool detachedList;
    public bool woodified;
    public bool quackified;
    public Material mainMaterial;
    public Texture[] normalTextures;
    public Texture[] woodTextures;
    public Texture[] quackTextures;
    public GameObject[] Receivers;
    public GameObject[] Cords;
    public GameObject HookSwitch;
    public GameObject PhoneListObj;
    /// <summary>
    /// Starting hung up makes the first caption read PICK UP, so the first PickUp call lifts the
    /// receiver.
    /// </summary>
    public PhoneControl() => hungup = true;
    public virtual void Start()
    {
        // Each texture array holds the colour texture at index 0 and the normal map at index 1, so
        // each array needs at least two entries.
        mainMaterial.mainTexture = normalTextures[0];
        mainMaterial.SetTexture("_BumpMap",normalTextures[1]);
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        bool isTrue = true;
        GUILayout.BeginArea(new Rect(20, 20, 550, 100));
        GUILayout.BeginHorizontal("box");
        // Both branches call PickUp because that method flips the state itself; only the caption
        // differs.
        if (hungup == isTrue)
        {
            if (GUILayout.Button("PICK\nUP"))
                PickUp();
        }
        else
        {
            if (GUILayout.Button("HANG\nUP"))
                PickUp();
        }
        if (!detachedList)
        {
            if (GUILayout.Button("DETACH\nPHONE LIST"))
                PhoneList();
        }
        else
        {
            if (GUILayout.Button("ATTACH\nPHONE LIST"))
                PhoneList();
        }
        if (!woodified)
        {
            if (GUILayout.Button("WOODIFY"))
                Woodify();
        }
        else
        {
            if (GUILayout.Button("DE-WOODIFY"))
                Woodify();
        }
        if (!quackified)
        {
            if (GUILayout.Button("QUACKIFY"))
                Quackify();
        }
        else
        {
            if (GUILayout.Button("DE-QUACKIFY"))
                Quackify();
        }
        GUILayout.FlexibleSpace();
        GUILayout.Label("[Z] KEY\n= ZOOM");
        GUILayout.Space(20);
        GUILayout.Label("[ARROW] KEYS\n= ROTATE");
        GUILayout.Space(20);
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }
    /// <summary>
    /// Index 0 of Receivers and Cords is the hung-up version and index 1 is the lifted one, and
    /// exactly one of each pair is active afterward. The hook switch goes to -20 degrees on X when
    /// lifted and back to 0 when hung up.
    /// </summary>
    public virtual void PickUp()
    {
        bool isTrue = true;
        Vector3 liftedAngles;
        Vector3 restingAngles;
        if (hungup == isTrue)
        {
            hungup = false;
            Receivers[0].SetActive(false);
            Receivers[1].SetActive(true);
            Cords[0].SetActive(false);
            Cords[1].SetActive(true);
            liftedAngles = HookSwitch.transform.localEulerAngles;
            liftedAngles.x = -20;
            HookSwitch.transform.localEulerAngles = liftedAngles;
        }
        else
        {
            hungup = true;
            Receivers[1].SetActive(false);
            Receivers[0].SetActive(true);
            Cords[1].SetActive(false);
            Cords[0].SetActive(true);
            restingAngles = HookSwitch.transform.localEulerAngles;
            restingAngles.x = 0;
            HookSwitch.transform.localEulerAngles = restingAngles;
        }
    }
    public virtual void PhoneList()
    {
        bool isTrue = true;
        // The branch follows the object's actual active state, and detachedList is then set to
        // match it.
        if (PhoneListObj.activeSelf == isTrue)
        {
            detachedList = true;
            PhoneListObj.SetActive(false);
        }
        else
        {
            detachedList = false;
            PhoneListObj.SetActive(true);
        }
    }
    public virtual void Woodify()
    {
        bool isTrue = true;
        if (woodified == isTrue)
        {
            woodified = false;
            mainMaterial.mainTexture = normalTextures[0];
            mainMaterial.SetTexture("_BumpMap", normalTextures[1]);
        }
        else
        {
            // Clearing quackified keeps the two skins exclusive; the wood skin reuses the normal
            // bump map from normalTextures[1].
            woodified = true;
            quackified = false;
            mainMaterial.mainTexture = woodTextures[0];
            mainMaterial.SetTexture("_BumpMap", normalTextures[1]);
        }
    }
    public virtual void Quackify()
    {
        bool isTrue = true;
        if (quackified == isTrue)
        {
            // Turning a skin off restores both normal textures rather than switching to the other
            // skin.
            quackified = false;
            mainMaterial.mainTexture = normalTextures[0];
            mainMaterial.SetTexture("_BumpMap", normalTextures[1]);
        }
        else
        {
            quackified = true;
            woodified = false;
            mainMaterial.mainTexture = quackTextures[0];
            mainMaterial.SetTexture("_BumpMap", quackTextures[1]);
        }
    }
    public virtual void Main()
    {
    }
}
