using UnityEngine;

/// <summary>
/// Holds the platform still until the ball lands on it, then lets it fall.
/// </summary>
public class fallingPlatform : MonoBehaviour {

	Rigidbody2D rb;

	// Awake runs as the component is added, so the platform never drops before it is landed on.
	void Awake () {
		rb = GetComponent<Rigidbody2D>();
		rb.isKinematic = true;
	}

	void OnCollisionEnter2D (Collision2D col) {
		rb.isKinematic = false;
	}
}
