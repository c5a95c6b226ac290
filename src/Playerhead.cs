using UnityEngine;

/// <summary>
/// The player's head: Q or the button raises and lowers it, A/D or the left and right arrows
/// turn the neck and W/S or the up and down arrows zoom.
/// </summary>
public class Playerhead : MonoBehaviour {

	// true while the head is down over the player's own paper.
	public static bool testing;

	void Start () {
		testing = true;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Q))
			Button ();
		if (Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.LeftArrow)) {
			transform.Rotate (0, -5, 0);
		} else if (Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.RightArrow)) {
			transform.Rotate (0, 5, 0);
		}
		if (Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.UpArrow)) {
			transform.Translate (0, 0, 0.1f);
		} else if (Input.GetKey (KeyCode.S) || Input.GetKey (KeyCode.DownArrow)) {
			transform.Translate (0, 0, -0.1f);
		}
	}
	public void Button () {
		testing = !testing;
		if (testing) {
			transform.Rotate (30, 0, 0);
		} else {
			transform.Rotate (-30, 0, 0);
		}
	}
}
