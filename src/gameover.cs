using UnityEngine;

public class gameover : MonoBehaviour {

	public GameObject test;
	public float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// After 3 seconds the object slides down and spins half a turn.
		time += Time.deltaTime;
		if(time>3){
			if(test.transform.position.z > -3)
			test.transform.Translate(0, -0.1f, 0);
		}
		if(time>3){
			if(test.transform.eulerAngles.z < 180)
			test.transform.Rotate(0, 0, 20);
		}

	}
	public void OnClickButton () {
		Application.LoadLevel ("title");
	}
	public void OnClickButton1(){
		if (title.subject != 5) {
			// Continues to the next period unless this is the last subject or a trial run that has
			// just finished subject 2.
			if(title.otameshi && title.subject != 2 || title.otameshi == false){
				Application.LoadLevel("start");
				eraser.era = 0;
				return;
			}
		} 
		// More than 15 total points leads to the scoreshow scene, otherwise scoreshow2.
		if (title.score1 + title.score2 + title.score3 + title.score4 + title.score5 > 15) {
					Application.LoadLevel ("scoreshow");
			} else {
					Application.LoadLevel ("scoreshow2");
			}
		}
}
