/*
 * Shows the current period's end text, then after 10.5 seconds or a button press loads either the
 * next period or a score scene.
 */
using UnityEngine;

public class timeup : MonoBehaviour {

	public UnityEngine.UI.Text text;
	public float time;
	public bool but;

	void Start () {
		but = false;
		int a = title.subject;
		if (a == 1) {
			text.text = "1限目国語\n試験終了";
		} else if (a == 2) {
			text.text = "2限目数学\n試験終了";
			
		} else if (a == 3) {
			
			text.text = "3限目理科\n試験終了";
		} else if (a == 4) {
			
			text.text = "4限目社会\n試験終了";
		} else if (a == 5) {
			
			text.text = "5限目英語\n試験終了";
		}
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if (time >= 10.5f || but) {
			if (title.subject == 5) {
				if (title.score1 + title.score2 + title.score3 + title.score4 + title.score5 > 15) 
					Application.LoadLevel ("scoreshow");
				else
					Application.LoadLevel ("scoreshow2");
			}else if (title.otameshi) {
				// With otameshi already true this reduces to subject == 2, so trial mode ends
				// after the second period. Its preset 9 points for scores 3 to 5 mean scores 1 and
				// 2 must total over 6 to reach scoreshow.
				if(title.otameshi && title.subject == 2 || title.otameshi == false){
					if (title.score1 + title.score2 + title.score3 + title.score4 + title.score5 > 15) {
						Application.LoadLevel ("scoreshow");
					} else {
						Application.LoadLevel ("scoreshow2");
					}
				}else {
					Application.LoadLevel("start");
				}

			} else {
				Application.LoadLevel("start");
			
			}
		}
		
	}
	public void button(){
		but = true;
	}
}
