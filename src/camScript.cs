/*
 * Moves this camera up by ballScript.camSpeed each frame while ballScript.GameOn is true, and
 * publishes static bounds 15 units above and below it, plus view sizes computed once at start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

public class camScript : MonoBehaviour {

    public bool GO;
    public static float CamHigh = 15f;
    public static float CamLow = -15f;

    public static float CamH = 0;
    public static float CamW = 0;

    void Start()
    {
        Camera cam = Camera.main;

        CamH = 2f * cam.orthographicSize;
        // Height times aspect is doubled, so orthographicSize 5 and aspect 1.5 give CamH 10 and
        // CamW 30.
        CamW = CamH * cam.aspect * 2;
    }

	void Update () 
    {
        GO = ballScript.GameOn;

        if (GO)
        {
            transform.Translate(new Vector3(0, ballScript.camSpeed, 0));

            // The bounds refresh only while the game runs, so they keep their last values once it
            // stops.
            CamHigh = transform.position.y + 15f;
            CamLow = transform.position.y - 15f;
        }

        else
        {
            transform.Translate(new Vector3(0, 0));
        }
    }
}
