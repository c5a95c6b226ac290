using UnityEngine;

public class sousa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Returns from the controls screen to the title.
	/// </summary>
	public void OnClickButton1 () {
		Application.LoadLevel ("title");
	}
}
