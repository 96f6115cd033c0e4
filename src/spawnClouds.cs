/*
 * Keeps new platforms coming from below the camera during play while spawnCloudOnOff is true, the
 * mode in which spawnScript builds nothing. Start places three fixed platforms, one of them two
 * units below -ballScript.length, and primes a timer. Update then adds frame time each frame; when
 * the timer reaches a random interval, SpawnObject or SpawnObjectLand creates one platform just
 * under camScript.CamLow as one of ten variants. Portrait and landscape keep separate timers,
 * interval bounds and size fields, and the branch is chosen from Screen.orientation on every call.
 */
using UnityEngine;

public class spawnClouds : MonoBehaviour {

	/// <summary>
	/// Prefab cloned for every platform; each clone takes the prefab's rotation, and its localScale
	/// is then overwritten by the spawning code.
	/// </summary>
	public GameObject spawnObject;
	/// <summary>
	/// Holds only the most recent clone; each Instantiate replaces the reference, while earlier
	/// clones stay in the scene until destroyed.
	/// </summary>
	private GameObject spawnObjectClone;

	/// <summary>
	/// Sprites put on the clone's first SpriteRenderer, searched from the clone down through its
	/// children, for the falling, rotating and moving variants; plain variants keep the prefab's
	/// sprite.
	/// </summary>
	public Sprite spriteFall;
	public Sprite spriteRotate;

	public Sprite spriteMove;

	/// <summary>
	/// Portrait interval bounds in seconds, set by ChangeTime to 3 and 0.5.
	/// </summary>
	float maxTime;
	float minTime;

	/// <summary>
	/// Landscape interval bounds in seconds, set by ChangeTimeLand to 5 and 1.5.
	/// </summary>
	float maxTimeLand;
	float minTimeLand;

	/// <summary>
	/// Seconds since the last portrait (time) or landscape (timeLand) spawn; each spawn method
	/// resets only its own counter to 0.
	/// </summary>
	float time;
	float timeLand;

	/// <summary>
	/// Random target gap; a spawn happens on the first frame the matching counter reaches it.
	/// </summary>
	float spawnTime;
	float spawnTimeLand;

	/// <summary>
	/// Copied from ballScript.length once in Start and not changed afterwards, so both the starting
	/// layout and the gate in Update use that one value.
	/// </summary>
	float l;
	/// <summary>
	/// Copied from camScript.CamW in Start; spawn x is drawn between -CamW/4 and CamW/4.
	/// </summary>
	float CamW;
	int i; 

	/// <summary>
	/// Variant number picked per spawn, 1 to 10, matching the switch cases.
	/// </summary>
	int barRandom;

	/// <summary>
	/// Shared with spawnScript: when true this class lays platforms over time and spawnScript.Start
	/// does nothing; when false this class stays idle and spawnScript builds its fixed layout.
	/// </summary>
	public static bool spawnCloudOnOff;

	/// <summary>
	/// x scales of the three portrait sizes; with the lart fields below they form the pairs 6×2.7,
	/// 4×1.8 and 2×0.9.
	/// </summary>
	float gjer3;
	float gjer2;
	float gjer1;

	float lart3;
	float lart2;
	float lart1;

	/// <summary>
	/// Landscape size pairs, larger than portrait: 10×4.5, 8×3.6 and 6×2.7.
	/// </summary>
	float gjer3L;
	float gjer2L;
	float gjer1L;

	float lart3L;
	float lart2L;
	float lart1L;

	// Use this for initialization
	void Start () {
		// All setup depends on this flag, and Update checks the same flag, so with it false the
		// component does nothing at all.
		if(spawnCloudOnOff == true){
		
			gjer3 = 6f;
			gjer2 = 4f;
			gjer1 = 2f;
		
			lart3 = 2.7f;
			lart2 = 1.8f;
			lart1 = 0.9f;
		
			gjer3L = 10f;
			gjer2L = 8f;
			gjer1L = 6f;
		
			lart3L = 4.5f;
			lart2L = 3.6f;
			lart1L = 2.7f;

			l = ballScript.length;
			i = 0;
			barRandom = 1;
		
			CamW = camScript.CamW;

			// Starting layout: a large platform at (0, -15), a medium one at (-5, -23) and a large
			// one two units below -l, e.g. y = -52 for l = 50. An orientation other than the four
			// tested places nothing and leaves the timers at 0.
			if(Screen.orientation == ScreenOrientation.Portrait){
				Vector3 position = new Vector3(0f, -15f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
				
				position = new Vector3(-5f, -23f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
				
				position = new Vector3(0f, -l - 2f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
				
				// SetRandomTime reads minTime and maxTime, so ChangeTime must run first. Starting
				// time at minTime instead of 0 shortens the first wait: spawnTime is 0.5 to 3, so
				// the first spawn comes 0 to 2.5 seconds in.
				ChangeTime();
				SetRandomTime();	
				time = minTime;
			}
			if(Screen.orientation == ScreenOrientation.PortraitUpsideDown){
				Vector3 position = new Vector3(0f, -15f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
				
				position = new Vector3(-5f, -23f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
				
				position = new Vector3(0f, -l - 2f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
				
				ChangeTime();
				SetRandomTime();	
				time = minTime;
			}
			// Same layout with the landscape sizes and the medium platform two units further left,
			// at x = -7.
			if(Screen.orientation == ScreenOrientation.LandscapeLeft){
				Vector3 position = new Vector3(0f, -15f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3L, lart3L, 0.3f);
				
				position = new Vector3(-7f, -23f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
				
				position = new Vector3(0f, -l - 2f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3L, lart3L, 0.3f);

				// The landscape timer starts at 1.5 against a target of 1.5 to 5, so the first
				// spawn comes within 0 to 3.5 seconds.
				ChangeTimeLand();
				SetRandomTimeLand();
				timeLand = minTimeLand;
			}
			if(Screen.orientation == ScreenOrientation.LandscapeRight){
				Vector3 position = new Vector3(0f, -15f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3L, lart3L, 0.3f);
				
				position = new Vector3(-7f, -23f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
				
				position = new Vector3(0f, -l - 2f, -0.5f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				spawnObjectClone.transform.localScale = new Vector3(gjer3L, lart3L, 0.3f);

				ChangeTimeLand();
				SetRandomTimeLand();
				timeLand = minTimeLand;
			}
		}	
	}
	
	// Update is called once per frame
	void Update () {
		if(spawnCloudOnOff == true){
			// Spawning runs only while ballScript.GameOn is true and -l is at or below
			// camScript.CamLow.
			if(ballScript.GameOn == true && -l <= camScript.CamLow){
				if(Screen.orientation == ScreenOrientation.Portrait){
					// ChangeTime sets the interval bounds every frame; intervals fall between 0.5
					// and 3 seconds.
					ChangeTime();
					
					// The counter grows by real frame time, so gaps are measured in seconds, not
					// frames, and it keeps growing until SpawnObject resets it.
					time += Time.deltaTime;
					
					if(time >= spawnTime)
					{
						SpawnObject();
						// A fresh target is drawn after every spawn, so each gap is drawn on its
						// own within the current bounds.
						SetRandomTime();			
					}
				}
				if(Screen.orientation == ScreenOrientation.PortraitUpsideDown){
					ChangeTime();
					
					time += Time.deltaTime;
					
					if(time >= spawnTime)
					{
						SpawnObject();
						SetRandomTime();			
					}
				}
				// Orientation is read again each frame. If play starts in portrait and turns to
				// landscape, timeLand and spawnTimeLand are still 0, so the first landscape frame
				// spawns at once.
				if(Screen.orientation == ScreenOrientation.LandscapeLeft){
					ChangeTimeLand();
					
					timeLand += Time.deltaTime;
					
					if(timeLand >= spawnTimeLand)
					{
						SpawnObjectLand();
						SetRandomTimeLand();			
					}
				}
				if(Screen.orientation == ScreenOrientation.LandscapeRight){
					ChangeTimeLand();
					
					timeLand += Time.deltaTime;
					
					if(timeLand >= spawnTimeLand)
					{
						SpawnObjectLand();
						SetRandomTimeLand();			
					}
				}
			}				
		}			
	}

	void ChangeTime(){
		
		maxTime = 3f;
		minTime = 0.5f;
	}
	
	/// <summary>
	/// Creates one portrait platform and picks its variant; Update calls it only after the counter
	/// has reached spawnTime.
	/// </summary>
	void SpawnObject()
	{
		// Restarts the gap count; Update then calls SetRandomTime to draw the next target.
		time = 0f;

		// x is uniform over the middle half of the camera width, e.g. CamW = 12 gives -3 to 3; y
		// is one unit below camScript.CamLow as read at this moment.
		Vector3 position = new Vector3(Random.Range(-CamW/4, CamW/4), camScript.CamLow - 1f, -0.3f);

		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
	
		// Integer Random.Range excludes its maximum, so this gives 1 to 10 with equal chance. Each
		// pair of cases below differs only in size, gjer1/lart1 versus gjer2/lart2.
		barRandom = Random.Range(1,11);
		switch(barRandom)
		{
			// vanlig tre
		case 1:
			spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
			break;
			// vanlig skjære
		case 2:
			spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
			break;
			// roterende tre
		case 3:
			spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
			// Tilt about z is drawn once at spawn: up to 12 degrees either way here, and up to 15
			// for the larger size in case 4.
			spawnObjectClone.transform.Rotate(Vector3.forward * Random.Range(-12f,12f));
			SpriteRenderer sr2 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr2.sprite = spriteRotate;
			break;
			// roterende skjære
		case 4:
			spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * Random.Range(-15f,15f));
			SpriteRenderer sr3 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr3.sprite = spriteRotate;
			break;
			// falle tre
		case 5:
			// Rigidbody2D is added before fallingPlatform, so it is already on the object when
			// that component is attached.
			spawnObjectClone.AddComponent<Rigidbody2D>();
			spawnObjectClone.AddComponent<fallingPlatform>();
			spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * 0);
			SpriteRenderer sr1 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr1.sprite = spriteFall;
			break;
			// falle skjære
		case 6:
			spawnObjectClone.AddComponent<Rigidbody2D>();
			spawnObjectClone.AddComponent<fallingPlatform>();
			spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * 0);
			SpriteRenderer sr4 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr4.sprite = spriteFall;
			break;
			// moving tre
		case 7:
			spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
			// Cases 7 and 8 attach movingPlatform, cases 9 and 10 movingPlatformLeft; all four
			// show spriteMove.
			spawnObjectClone.AddComponent<movingPlatform>();
			SpriteRenderer sr5 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr5.sprite = spriteMove;
			break;
			// moving skjære
		case 8:
			spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
			spawnObjectClone.AddComponent<movingPlatform>();
			SpriteRenderer sr6 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr6.sprite = spriteMove;
			break;
			//moving left tre
		case 9:
			spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
			spawnObjectClone.AddComponent<movingPlatformLeft>();
			SpriteRenderer sr7 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr7.sprite = spriteMove;
			break;
			//moving left skjære
		case 10:
			spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
			spawnObjectClone.AddComponent<movingPlatformLeft>();
			SpriteRenderer sr8 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr8.sprite = spriteMove;
			break;
		default:
			print("ERROR - No Case");
			break;
		}
			
		// Every portrait clone is removed 30 seconds after it spawns, whatever its variant, which
		// limits how many platforms build up.
		Destroy(spawnObjectClone, 30f);
	}
	
	/// <summary>
	/// Float Random.Range includes both ends, so under ChangeTime's bounds the next gap is 0.5 to 3
	/// seconds.
	/// </summary>
	void SetRandomTime()
	{
		spawnTime = Random.Range(minTime, maxTime);
	}

	/// <summary>
	/// Landscape bounds are 1.5 to 5 seconds; like ChangeTime, this is rewritten on every frame in
	/// Update.
	/// </summary>
	void ChangeTimeLand(){
		maxTimeLand = 5f;
		minTimeLand = 1.5f;
	}
	
	/// <summary>
	/// Landscape version of SpawnObject: same placement and ten variants, but with the
	/// gjer1L/lart1L and gjer2L/lart2L sizes.
	/// </summary>
	void SpawnObjectLand()
	{
		timeLand = 0f;
		
		Vector3 position = new Vector3(Random.Range(-CamW/4, CamW/4), camScript.CamLow - 1f, -0.3f);
		
		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
		
		barRandom = Random.Range(1,11);
		switch(barRandom)
		{
			// vanlig tre
		case 1:
			spawnObjectClone.transform.localScale = new Vector3(gjer1L, lart1L, 0.3f);
			break;
			// vanlig skjære
		case 2:
			spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
			break;
			// roterende tre
		case 3:
			spawnObjectClone.transform.localScale = new Vector3(gjer1L, lart1L, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * Random.Range(-12f,12f));
			SpriteRenderer sr2 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr2.sprite = spriteRotate;
			break;
			// roterende skjære
		case 4:
			spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * Random.Range(-15f,15f));
			SpriteRenderer sr3 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr3.sprite = spriteRotate;
			break;
			// falle tre
		case 5:
			spawnObjectClone.AddComponent<Rigidbody2D>();
			spawnObjectClone.AddComponent<fallingPlatform>();
			spawnObjectClone.transform.localScale = new Vector3(gjer1L, lart1L, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * 0);
			SpriteRenderer sr1 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr1.sprite = spriteFall;
			break;
			// falle skjære
		case 6:
			spawnObjectClone.AddComponent<Rigidbody2D>();
			spawnObjectClone.AddComponent<fallingPlatform>();
			spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
			spawnObjectClone.transform.Rotate(Vector3.forward * 0);
			SpriteRenderer sr4 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr4.sprite = spriteFall;
			break;
			// moving tre
		case 7:
			spawnObjectClone.transform.localScale = new Vector3(gjer1L, lart1L, 0.3f);
			spawnObjectClone.AddComponent<movingPlatform>();
			SpriteRenderer sr5 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr5.sprite = spriteMove;
			break;
			// moving skjære
		case 8:
			spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
			spawnObjectClone.AddComponent<movingPlatform>();
			SpriteRenderer sr6 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr6.sprite = spriteMove;
			break;
			//moving left tre
		case 9:
			spawnObjectClone.transform.localScale = new Vector3(gjer1L, lart1L, 0.3f);
			spawnObjectClone.AddComponent<movingPlatformLeft>();
			SpriteRenderer sr7 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr7.sprite = spriteMove;
			break;
			//moving left skjære
		case 10:
			spawnObjectClone.transform.localScale = new Vector3(gjer2L, lart2L, 0.3f);
			spawnObjectClone.AddComponent<movingPlatformLeft>();
			SpriteRenderer sr8 = spawnObjectClone.GetComponentInChildren<SpriteRenderer>();
			sr8.sprite = spriteMove;
			break;
		default:
			print("ERROR - No Case");
			break;
		}
		
		// Landscape clones last 50 seconds, 20 longer than portrait ones.
		Destroy(spawnObjectClone, 50f);
	}
	
	/// <summary>
	/// Draws the next landscape gap, 1.5 to 5 seconds; ChangeTimeLand must have set the bounds
	/// first, which Start and Update both do.
	/// </summary>
	void SetRandomTimeLand()
	{
		spawnTimeLand = Random.Range(minTimeLand, maxTimeLand);
	}
}
