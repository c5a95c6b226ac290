/*
 * Starts each exam period: draws the five answers that write reads, advances title.subject, shows
 * the period's text, then loads mein after 10.5 seconds or a Button press.
 */
using UnityEngine;

public class start : MonoBehaviour {

	public UnityEngine.UI.Text text;
	public float time;
	public static int Answer1;
	public static int Answer2;
	public static int Answer3;
	public static int Answer4;
	public static int Answer5;
	public bool button;


	void Start () {
		button = false;
		// Random.Range with int arguments excludes the maximum, so each answer is 1 to 4.
		Answer1 = Random.Range (1, 5);
		Answer2 = Random.Range (1, 5);
		Answer3 = Random.Range (1, 5);
		Answer4 = Random.Range (1, 5);
		Answer5 = Random.Range (1, 5);

		// Each load of this scene adds one and title.Start resets it to 0, so the first period is
		// 1; values past 5 leave the text as set in the scene.
		title.subject += 1;
		int a = title.subject;
		if (a == 1) {
			text.text = "1限目国語\n試験開始";
		} else if (a == 2) {
			text.text = "2限目数学\n試験開始";
		} else if (a == 3) {
			text.text = "3限目理科\n試験開始";
		} else if (a == 4) {
			text.text = "4限目社会\n試験開始";
		} else if (a == 5) {
			text.text = "5限目英語\n試験開始";
		}
	}

	void Update () {
		time += Time.deltaTime;
		if (time >= 10.5f || button) {
			int b = title.subject;
			if (b == 1) {
				Application.LoadLevel ("mein");
			} else if (b == 2) {
				Application.LoadLevel ("mein");
			} else if (b == 3) {
				Application.LoadLevel ("mein");
			} else if (b == 4) {
				Application.LoadLevel ("mein");
			} else if (b == 5) {
				Application.LoadLevel ("mein");
			}
		}
	}
	public void Button(){
		button = true;
	}
}
