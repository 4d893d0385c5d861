/*
 * Moves the camera in one of three views chosen by the static C. View 1 follows the object Main in
 * position and rotation, view 2 sits at Cocpit and turns with it, and view 3 trails Main while
 * looking at it. Start waits one second, finds the targets and sets C to 1. Pressing c or tapping
 * the cam texture moves to the next view.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MainCamera : MonoBehaviour
{
    public GameObject MainC;
    public GameObject Pilot;
    public float z;
    public float y;
    [NonSerialized] public static int C;
    GUITexture Cam;


    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        if (GameObject.Find("Main")) MainC = GameObject.Find("Main");
        if (GameObject.Find("Cocpit")) Pilot = GameObject.Find("Cocpit");
        if (GameObject.Find("cam")) Cam = GameObject.Find("cam").guiTexture;
        // Turns off the Blur component on this camera if it is enabled.
        if (((Blur) GetComponent(typeof(Blur))).enabled) ((Blur) GetComponent(typeof(Blur))).enabled = false;
        C = 1;
    }

    public virtual void FixedUpdate()
    {
        if (C == 1 && MainC)
        {
            // Position catches up twice as fast as rotation, at 10 against 5 times deltaTime.
            transform.position = Vector3.Lerp(transform.position, MainC.transform.position, Time.deltaTime * 10);
            transform.rotation = Quaternion.Lerp(transform.rotation, MainC.transform.rotation, Time.deltaTime * 5);
        }

        if (C == 2 && Pilot)
            transform.rotation = Quaternion.Lerp(transform.rotation, Pilot.transform.rotation, Time.deltaTime * 5);

        if (C == 3 && MainC)
        {
            transform.position = Vector3.Lerp(transform.position, MainC.transform.position, Time.deltaTime * 2);
            transform.LookAt(MainC.transform.position);
        }

        // While Brake.dk is set, each physics step shifts the camera by most of a random offset
        // within 0.035 units, which makes it shake.
        if (Brake.dk)
            transform.position = Vector3.Lerp(transform.position + UnityEngine.Random.insideUnitSphere *0.035f,
                transform.position, Time.deltaTime * 5);
    }

    public virtual void Update()
    {
        // In view 2 the cockpit position is copied each frame, not eased, so the camera stays
        // locked to it.
        if (C == 2 && Pilot) transform.position = Pilot.transform.position;

        // Values past 3 wrap to 1, but taps add after this check, so C can hold 4 until the next
        // Update.
        if (Input.GetKeyDown("c")) C += 1;
        if (C > 3) C = 1;
        Touch[] touches = Input.touches;
        foreach (Touch touch in touches)
            if (Cam && Cam.HitTest(touch.position) && touch.phase == TouchPhase.Began) C += 1;
    }
}
