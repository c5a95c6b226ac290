using UnityEngine;

/// <summary>
/// The player's answer sheet: index 0 of each dropdown is blank and 1 to 4 are the answers. When
/// the 150 s period runs out, the answers equal to start.Answer1 to Answer5 are the period's score.
/// </summary>
public class answer : MonoBehaviour {

	public UnityEngine.UI.Dropdown answer1;
	public UnityEngine.UI.Dropdown answer2;
	public UnityEngine.UI.Dropdown answer3;
	public UnityEngine.UI.Dropdown answer4;
	public UnityEngine.UI.Dropdown answer5;
	public float time;
	public int score;

	void Update () {
		time += Time.deltaTime;
		if (time >= 150) {
			score = 0;
			if (answer1.value == start.Answer1)
				score++;
			if (answer2.value == start.Answer2)
				score++;
			if (answer3.value == start.Answer3)
				score++;
			if (answer4.value == start.Answer4)
				score++;
			if (answer5.value == start.Answer5)
				score++;
			int a = title.subject;
			if (a == 1) {
				title.score1 = score;
			} else if (a == 2) {
				title.score2 = score;
			} else if (a == 3) {
				title.score3 = score;
			} else if (a == 4) {
				title.score4 = score;
			} else if (a == 5) {
				title.score5 = score;
			}
			Application.LoadLevel ("timeup");
		}
	}
}
