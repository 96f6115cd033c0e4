using UnityEngine;

public class movingPlatformLeft : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
      // Moves left at 4 units per second, mirroring movingPlatform, so both platforms scroll at
      // equal speed.
      transform.Translate(new Vector2(Time.deltaTime*-4, 0), Space.Self);
      float y = transform.position.y;
      // Past the left edge it jumps just beyond the right edge, keeping its height, so it wraps
      // around.
      if(transform.position.x < -camScript.CamW/4 - 1.5){
        transform.position = new Vector3((camScript.CamW/4)+1.5f, y, 0);
      }
    }
}
