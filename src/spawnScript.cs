/*
 * Builds a fixed set of platforms once at start while spawnClouds.spawnCloudOnOff is false, the
 * mode in which spawnClouds spawns nothing. Start reads ballScript.length and camScript.CamW, then
 * calls SpawnObject for portrait or SpawnObjectLand for landscape. Both place a platform at y =
 * -15 and one two units below -length, then fill the gap by a rule chosen from the length.
 */
using UnityEngine;

public class spawnScript : MonoBehaviour {
	
	public GameObject spawnObject;
	private GameObject spawnObjectClone;
	
	public Sprite spriteFall;
	public Sprite spriteRotate;
	
	public Sprite spriteMove;

	/// <summary>
	/// l and CamW are copied in Start before either spawn method runs; i is the loop offset and
	/// starts at 0.
	/// </summary>
	float l;
	int i;
	float CamH;
	float CamW;

	int barRandom;
	
	// Use this for initialization
	void Start () {
	
		if(spawnClouds.spawnCloudOnOff == false){

			l = ballScript.length;
			i = 0;
			barRandom = 1;

			CamW = camScript.CamW;

			if(Screen.orientation == ScreenOrientation.Portrait){
				SpawnObject();
			}
			if(Screen.orientation == ScreenOrientation.PortraitUpsideDown){
				SpawnObject();
			}
			if(Screen.orientation == ScreenOrientation.LandscapeLeft){
				SpawnObjectLand();
			}
			if(Screen.orientation == ScreenOrientation.LandscapeRight){
				SpawnObjectLand();
			}
		}
	}

	// Update is called once per frame
	void Update () {

	}
	
	void SpawnObjectLand(){
		float gjer3 = 10f;
		float gjer2 = 8f;
		float gjer1 = 6f;
		
		float lart3 = 4.5f;
		float lart2 = 3.6f;
		float lart1 = 2.7f;

		Vector3 position = new Vector3(0f, -15f, -0.5f);
		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
		spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		
		position = new Vector3(0f, -l - 2f, -0.5f);
		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
		spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		
		// Under 40 only two large platforms fill the gap, at y = -21 left of x = -4 and at y = -26
		// right of x = 4. From 40 up to 100 the loop fills it instead, and at 100 or more only the
		// two end platforms exist.
		if(l < 40){
		
			position = new Vector3(Random.Range(-CamW / 4, -4f), -21f, -0.5f);
			spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
			spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
			
			position = new Vector3(Random.Range(4f, CamW / 4), -26f, -0.5f);
			spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
			spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		}
		else if(l < 100) {
			// Places a platform every 5 units down from y = -19 while i < l - 27; with l = 50, i
			// runs 0, 5, 10, 15, 20, five platforms down to y = -39. Even offsets get gjer2/lart2,
			// odd ones gjer1/lart1.
			while(i < l - 27) {
				position = new Vector3(Random.Range(-CamW/4f, CamW/4), -19 - i, -0.3f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				
				if(i % 2 == 0){
					spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
				}
				else {
					spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
				}

				i = i + 5;
			}
		}
	}

	void SpawnObject() {
		
		float gjer3 = 6f;
		float gjer2 = 4f;
		float gjer1 = 2f;
		
		float lart3 = 2.7f;
		float lart2 = 1.8f;
		float lart1 = 0.9f;

		Vector3 position = new Vector3(0f, -15f, -0.5f);
		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
		spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		
		position = new Vector3(0f, -l - 2f, -0.5f);
		spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
		spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		
		// Portrait follows the same three cases as landscape, with the short-level platforms
		// nearer the centre, beyond ±1 instead of ±4, at y = -20 and -24.
		if(l < 40){
			
			// If -CamW/4 is greater than -1, the minimum exceeds the maximum, so the left platform
			// needs a CamW of at least 4 to keep a valid range.
			position = new Vector3(Random.Range(-CamW / 4, -1f), -20f, -0.5f);
			spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
			spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
			
			position = new Vector3(Random.Range(1f, CamW / 4), -24f, -0.5f);
			spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
			spawnObjectClone.transform.localScale = new Vector3(gjer3, lart3, 0.3f);
		}
		else if(l < 100) {
			// Portrait steps 3 units: with l = 50, i runs 0, 3, …, 21, giving eight platforms from
			// y = -19 to -40 whose sizes alternate with the parity of i.
			while(i < l - 27) {
				position = new Vector3(Random.Range(-CamW/4f, CamW/4), -19 - i, -0.3f);
				spawnObjectClone = Instantiate(spawnObject, position, spawnObject.transform.rotation) as GameObject;
				
				if(i % 2 == 0){
					spawnObjectClone.transform.localScale = new Vector3(gjer2, lart2, 0.3f);
				}
				else {
					spawnObjectClone.transform.localScale = new Vector3(gjer1, lart1, 0.3f);
				}

				i = i + 3;
			}
		}
	}

}
