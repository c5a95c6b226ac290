/*
 * Holds the static scores, period counter and trial flag that the other scenes share, resets them
 * whenever this scene starts, and routes its buttons to scenes.
 */
using UnityEngine;

public class title : MonoBehaviour {

	public static int score1;
	public static int score2;
	public static int score3;
	public static int score4;
	public static int score5;
	public static int subject;
	public static bool otameshi;
	
	// Use this for initialization
	void Start () {
		score1 = 0;
		score2 = 0;
		score3 = 0;
		score4 = 0;
		score5 = 0;
		subject = 0;
		otameshi = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClickButton () {
		Application.LoadLevel ("start");
	}
	public void OnClickButton1 () {
		Application.LoadLevel ("sousa");
	}
	public void OnClickButton2 () {
		Application.LoadLevel ("story");
	}
	public void OnClickButton3 () {
		Application.LoadLevel ("tutorialstart");
	}
	public void OnClickButton4 () {
		// Trial mode presets scores 3 to 5 at 3 each; timeup ends it after period 2, so only two
		// periods are played.
		score3 = 3;
		score4 = 3;
		score5 = 3;
		otameshi = true;
		Application.LoadLevel ("start");
	}
	public void OnClickButton5 () {
		Application.Quit ();
	}
}
