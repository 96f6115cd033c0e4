using UnityEngine;

public class movingPlatform : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
      // Moves right at 4 units per second scaled by frame time, so speed is the same at any frame
      // rate.
      transform.Translate(new Vector2(Time.deltaTime*4, 0), Space.Self);
      float y = transform.position.y;
      if(transform.position.x > camScript.CamW/4 + 1.5){
        // Past the right edge it reappears off the left edge, keeping its height; z is reset to 0.
        transform.position = new Vector3((-camScript.CamW/4)-1.5f, y, 0);
      }
    }
}
