/*
 * Runs a scripted tutorial as a step counter: each step sets its message, shows or hides its hint
 * images, and advances either on an Enter release or when a game condition holds; step 23 returns
 * to the title scene.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	/// <summary>
	/// Starts at 1 and only ever grows, by at most one step per frame, since the else-if chain runs
	/// a single branch.
	/// </summary>
	public int states;
	public UnityEngine.UI.Text text;
	public UnityEngine.UI.Image image1;
	public UnityEngine.UI.Image image2;
	public UnityEngine.UI.Image image3;
	public UnityEngine.UI.Image image4;
	public UnityEngine.UI.Image image5;
	public UnityEngine.UI.Image image6;
	public UnityEngine.UI.Dropdown answer1;

	// Use this for initialization
	void Start () {
		// All six images start hidden. image1 is turned on only at step 5, image2 at 6, image3 at
		// 14, image4 at 18 and image5 at 19; a neighbouring step turns each off again.
		image1.enabled = false;
		image2.enabled = false;
		image3.enabled = false;
		image4.enabled = false;
		image5.enabled = false;
		image6.enabled = false;
		states = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyUp is true only on the release frame, so one Enter press moves exactly one step.
		int a = states;
		if (a == 1) {
			text.text = "チュートリアルへようこそ(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states++;
		} else if (a == 2) {
			text.text = "このチュートリアルでは基本的な操作方法が学べます(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states++;
		} else if (a == 3) {
			text.text = "詳しい説明は操作説明をみてください(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states++;
		} else if (a == 4) {
			text.text = "まず、最初は顔の上げ下げについてです。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states++;
			image1.enabled = false;
				
		} else if (a == 5) {
			text.text = "このボタンまたはQを押すと顔をあげたり下げたりできます。(顔を上げる)";
			image1.enabled = true;
			image2.enabled = false;
			// Advances when Playerhead.testing turns false, not on Enter.
			if (!Playerhead.testing)
				states++;
		} else if (a == 6) {
			text.text = "このボタンまたはAWDS\uFE0Eまたは十字キーで首を回わしたりズームが出来ます(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			// Hides the image that step 5 showed; without this it would stay visible until step 11
			// hides it.
			image1.enabled = false;
			image2.enabled = true;
		} else if (a == 7) {
			text.text = "左の人の答えをカンニングし、頭を下げて一番上に答えを入力してください。(答えを入力する)";
			image2.enabled = false;
			// Advances once the dropdown's value is 1.
			if (answer1.value == 1)
				states += 1;
		} else if (a == 8) {
			text.text = "正解です(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states  += 1;
		} else if (a == 9) {
			text.text = "このような感じでカンニングをします(Enter)";
			image6.enabled = false;
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
		} else if (a == 10) {
			text.text = "次に顔をあげて先生をみてください。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image6.enabled = false;
		} else if (a == 11) {
			text.text = "先生の前に赤い光っている部分があるのがわかりますか?(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image1.enabled = false;
		} else if (a == 12) {
			text.text = "これは先生の視認範囲です。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
		} else if (a == 13) {
			text.text = "視認範囲の中に自分が入っているときに顔をあげていると、(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image3.enabled = false;
		} else if (a == 14) {
			text.text = "この疑惑メーターが上昇します。（チュートリアルでは上昇しません）(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image3.enabled = true;
		} else if (a == 15) {
			text.text = "疑惑メーターがいっぱいになるとカンニングが発覚し、０点となるので(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image3.enabled = false;
		} else if (a == 16) {
			text.text = "視認範囲に入った時は急いで顔を下げましょう。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
		} else if (a == 17) {
			text.text = "次は消しゴムを説明します(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image4.enabled = false;
		} else if (a == 18) {
			text.text = "ここの消しゴムの残数がある場合、消しゴムを投げることができます。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image4.enabled = true;
			image5.enabled = false;
		} else if (a == 19) {
			text.text = "顔を下げてからこのボタンまたはEを押して消しゴムを投げてみてください。(消しゴムを落とす)";
			image4.enabled = false;
			image5.enabled = true;
			// Advances as soon as eraser.d leaves 0.
			if (eraser.d != 0)
				states += 1;
		} else if (a == 20) {
			text.text = "消しゴムを落とすと先生がきて、拾ってくれます。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;
			image5.enabled = false;

		} else if (a == 21) {
			text.text = "その間は視認範囲が消えてカンニングのチャンスです(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;

		} else if (a == 22) {
			text.text = "以上でチュートリアルを終了します。ゲーム本編では16点以上を目指して頑張ってください。(Enter)";
			if (Input.GetKeyUp (KeyCode.Return))
				states += 1;

		} else if (a == 23) {
			// Reached by Enter on step 22, so title loads on the following frame.
			Application.LoadLevel("title");
		}
	}
}
