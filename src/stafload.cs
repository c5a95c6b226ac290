using UnityEngine;

public class stafload : MonoBehaviour {

	public UnityEngine.UI.Dropdown answer1;
	public UnityEngine.UI.Dropdown answer2;
	public UnityEngine.UI.Dropdown answer3;
	public UnityEngine.UI.Dropdown answer4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Proceeds only once all four dropdowns are set to index 1.
		if(answer1.value == 1 && answer2.value == 1 && answer3.value == 1 && answer4.value == 1){
			Application.LoadLevel("stafover");
		}
	}
}
