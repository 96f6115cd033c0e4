using UnityEngine;

/// <summary>
/// The ball. Its statics tell the other scripts whether the run is on, how fast the camera falls,
/// how long the course is and whether the menu has requested its banner.
/// </summary>
public class ballScript : MonoBehaviour {

	// True while the run is on: the camera falls and spawnClouds spawns.
	public static bool GameOn;
	public static float camSpeed = -0.05f;
	public static float length = 50f;
	public static bool bannerRequested;

	// Use this for initialization
	void Start () {
		GameOn = true;
	}

	// Update is called once per frame
	void Update () {
		// The view has fallen past the ball, so the run is over.
		if(transform.position.y > camScript.CamHigh){
			GameOn = false;
		}
	}
}
