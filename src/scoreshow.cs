/*
 * Shows title's five scores, their sum and sum / 5, and on a button press picks the next scene by
 * that sum.
 */
using UnityEngine;

public class scoreshow : MonoBehaviour {

	public TextMesh text1;
	public TextMesh text2;
	public TextMesh text3;
	public TextMesh text4;
	public TextMesh text5;
	public TextMesh text6;
	public TextMesh text7;
	public int all;
	public int heikin;

	void Start () {
		// Each score is appended to the mesh's existing text, which stays in front as a label.
		text1.text = text1.text + title.score1;
		text2.text = text2.text + title.score2;
		text3.text = text3.text + title.score3;
		text4.text = text4.text + title.score4;
		text5.text = text5.text + title.score5;
		all = title.score1 + title.score2 + title.score3 + title.score4 + title.score5;
		// Integer division truncates: a sum of 17 gives 3.
		heikin = all / 5;
		text6.text = text6.text + all;
		text7.text = text7.text + heikin;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClickButton(){
		// A sum of 16 or more loads stafload; 15 or less goes back to title.
		if (title.score1 + title.score2 + title.score3 + title.score4 + title.score5 > 15) {
			Application.LoadLevel("stafload");
		}else{
			Application.LoadLevel("title");
		}

	}
}
