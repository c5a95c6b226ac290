using UnityEngine;

/// <summary>
/// The player's erasers: with the head down, E or the button drops one, and d steps every two
/// seconds from 1 (it falls) to 2 (the teacher walks over) and 3 (picks it up and goes back)
/// back to 0.
/// </summary>
public class eraser : MonoBehaviour {

	public static int d;
	public static int era;
	public UnityEngine.UI.Text text;
	public float time;

	void Start () {
		d = 0;
		era = 0;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.E))
			OnClickButton ();
		if (d != 0) {
			time += Time.deltaTime;
			if (time >= 2) {
				time = 0;
				d += 1;
				if (d == 4)
					d = 0;
			}
		}
		text.text = "" + (3 - era);
	}
	// Three erasers can be thrown in a period.
	public void OnClickButton () {
		if (Playerhead.testing && d == 0 && era < 3) {
			d = 1;
			era += 1;
		}
	}
}
