/*
 * Shows the tutorial start text, then loads tutolial after 10.5 seconds or once Button sets the
 * flag.
 */
using UnityEngine;

public class tutolialstart : MonoBehaviour {
	public UnityEngine.UI.Text text;
	public float time;
	public bool button;
	void Start () {
		button = false;
		text.text = "チュートリアル\n試験開始";
	}
	void Update () {
		time += Time.deltaTime;
		if(time >= 10.5f || button){
			Application.LoadLevel("tutolial");
		}
	}
	public void Button(){
		button = true;
	}
}
