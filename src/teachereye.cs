/*
 * Raises timer while the Player stays in this trigger and mirrors it on a slider; timer is cleared
 * once it stops rising, and reaching the subject's limit loads gameover. The light is lit only
 * while eraser.d is 0.
 */
using UnityEngine;

public class teachereye : MonoBehaviour {

	public float timer;
	public float tim;
	public float a;
	public Light lightn;
	public float ok;
	public UnityEngine.UI.Slider slider;
	public float b;

	void Start () {
		if (title.subject == 1) {
			// ok is the limit in seconds and b scales timer to the slider, keeping ok * b near 1:
			// 10 * 0.1 = 1, 1.5 * 0.66 = 0.99.
			ok = 10;
			b = 0.1f;
		} else if (title.subject == 2) {
			ok = 5;
			b = 0.2f;
		} else if (title.subject == 3) {
			ok = 3;
			b = 0.33f;
		} else if (title.subject == 4) {
			ok = 2;
			b = 0.5f;
		} else if (title.subject == 5) {
			ok = 1.5f;
			b = 0.66f;
		}
		slider.enabled = false;

	}

	void Update () {
		slider.value = timer * b;
		if (timer >= ok) {
			Application.LoadLevel ("gameover");
		}
		// Every half second timer is compared with the snapshot a; no growth since the last check
		// clears timer and disables the slider.
		if (tim > 0.5f) {
			if (a == timer) {
				slider.enabled = false;
				a = 0;
				timer = 0;
				tim = 0;
			} else {
				tim = 0;
				a = timer;
				slider.enabled = true;
			}
		} else {
			tim += Time.deltaTime;
		}
		if(eraser.d == 0){
			lightn.intensity = 8;
		}else {
			lightn.intensity = 0;
		}
	}
	void OnTriggerStay(Collider co){
		if (co.gameObject.tag == "Player" && eraser.d != 2 && eraser.d != 3 && eraser.d != 1) {
			if (!Playerhead.testing) {
				timer += Time.deltaTime;
			} else {
				timer = 0;
			}
		}
	}
}
