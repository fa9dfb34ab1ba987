/*
 * Rotates the object it is attached to from the arrow-key axes, can spin it steadily about the
 * world vertical at turnSpeed degrees per second, and toggles a camera between two distances on
 * the Z key. The zoomed flag records which distance was set last, so the first press moves the
 * camera to the near one.
 */
using System;
using UnityEngine;
[Serializable]
public partial class Gaffer_CandleStickPhone : MonoBehaviour
{
    public bool turntable;
    public float turnSpeed;
    public bool zoomed;
    public GameObject cameraObject;
    public Gaffer_CandleStickPhone()
    {
    }
    public virtual void Update()
    {
        bool isOn = true;
        // Axis values run from -1 to 1, so in one frame the object turns at most 5 degrees about
        // world Y and at most 3 degrees about its own X axis.
        float horizontal = Input.GetAxis("Horizontal") * 5;
        float vertical = Input.GetAxis("Vertical") * 3;
        transform.Rotate(0, -horizontal, 0, Space.World);
        transform.Rotate(vertical, 0, 0);
        if (turntable == isOn)
            transform.Rotate(Vector3.down * Time.deltaTime * turnSpeed, Space.World);
        if (Input.GetKeyDown(KeyCode.Z))
        {
            Vector3 zoomedPosition;
            Vector3 normalPosition;
            if (!zoomed)
            {
                zoomed = true;
                zoomedPosition = cameraObject.transform.localPosition;
                zoomedPosition.z = -0.3f;
                cameraObject.transform.localPosition = zoomedPosition;
            }
            else
            {
                zoomed = false;
                normalPosition = cameraObject.transform.localPosition;
                normalPosition.z = -0.5f;
                cameraObject.transform.localPosition = normalPosition;
            }
        }
    }
    public virtual void Main()
    {
    }
}
