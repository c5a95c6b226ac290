/*
 * Drives one animated object that spawns a word prefab at the next of five places every 15 to 29
 * seconds, five times in all. It uses start's stored answer with a chance set by the subject and a
 * random pick otherwise. Two countdowns switch the Animator float sst among 0, 1 and 2, and
 * eraser.d can hold it at 2 when tonari is set.
 */
using UnityEngine;

public class write : MonoBehaviour {

	public Transform place1;
	public Transform place2;
	public Transform place3;
	public Transform place4;
	public Transform place5;
	public GameObject wordA;
	public GameObject wordB;
	public GameObject wordC;
	public GameObject wordD;

	/// <summary>
	/// pbb is out of 10: it is compared against a draw from 1 to 10.
	/// </summary>
	public int pbb;
	/// <summary>
	/// wate counts down to the next item; time holds sst at 1 for 3 seconds after an item; nobi
	/// counts down to sst 2, which then lasts nobit seconds.
	/// </summary>
	public float wate;
	public int answering;
	public float time;
	public float nobi;
	public float nobit;

	Animator anim;

	public bool tonari;
	void Start () {

		answering = 1;
		// Int arguments make Random.Range exclude the maximum: 15 to 29 and 10 to 24, stored as
		// floats.
		wate = Random.Range(15,30);
		nobi = Random.Range(10, 25);
		anim = GetComponent<Animator>();
		anim.SetFloat("sst", 0);
		nobit = 4;

		int a = title.subject;
		if(a == 1){
			// Subject 1 gives pbb 9, a 9 in 10 chance of the stored answer, and subject 5 gives 5
			// in 10. Any other subject leaves pbb 0, which never passes.
			pbb = 9;
		}else if(a == 2){
			pbb = 8;
		}else if(a == 3){
			pbb = 7;
		}else if(a == 4){
			pbb = 6;
		}else if(a == 5){
			pbb = 5;
		}
		
			
	}
	void Update () {
		// && binds tighter than ||, so sst goes to 2 when nobi has run out, or when tonari is set
		// and eraser.d is 2 or 3; nobi stops counting meanwhile.
		if(nobi < 0 || (eraser.d == 2 || eraser.d == 3) && tonari){
			anim.SetFloat ("sst", 2);
			nobit -= Time.deltaTime;
		}else {
			nobi -= Time.deltaTime;
		}
		if(nobit < 0){
			// Reads as not (tonari and eraser.d is 2 or 3), so with tonari set sst stays at 2
			// until eraser.d leaves 2 and 3.
			if(eraser.d != 2 && eraser.d != 3  && tonari || tonari == false){
				nobi = Random.Range(20, 40);
				nobit = 4;
				anim.SetFloat("sst", 0);
			}
		}
		// Ends the 3-second sst 1 phase, with the same eraser.d exception as above.
		if(time <= 0 && nobi > 0){
			if(eraser.d != 2 && eraser.d != 3 && tonari || tonari== false)
			anim.SetFloat ("sst", 0);
		}

		if(wate>=0){
			wate -= Time.deltaTime;
			time -= Time.deltaTime;
			if(time <= 0){
				time = 0;
				// While waiting, nobi drops here as well as above, so between items it runs down
				// at twice real time.
				nobi -= Time.deltaTime;
			}
		}else if(answering<6){
			anim.SetFloat("sst", 1);
			time = 3;
			int testins = answering;
			if(testins == 1){
				// With pbb 7, draws 1 to 7 place the stored answer and 8 to 10 fall through to the
				// random pick.
				if(pbb >= Random.Range(1,11)){
					int Ansi = start.Answer1;
					if(Ansi == 1){
						Instantiate(wordA, place1.position, place1.rotation);
					}else if(Ansi == 2){
						Instantiate(wordB, place1.position, place1.rotation);
					}else if(Ansi == 3){
						Instantiate(wordC, place1.position, place1.rotation);
					}else if(Ansi == 4){
						Instantiate(wordD, place1.position, place1.rotation);
					}
				}else {
					// The random pick is 1 to 5; 5 spawns nothing and leaves the place empty,
					// while 1 to 4 may still match the stored answer.
					int AnsRa1 = Random.Range(1, 6);
					if(AnsRa1 == 1){
						Instantiate (wordA, place1.position, place1.rotation);
					}else if(AnsRa1 == 2){
						Instantiate (wordB, place1.position, place1.rotation);
					}else if(AnsRa1 == 3){
						Instantiate (wordC, place1.position, place1.rotation);
					}else if(AnsRa1 == 4){
						Instantiate (wordD, place1.position, place1.rotation);
					}else if(AnsRa1 == 5){
					}
				}
				
				wate = Random.Range(15, 30);
				answering = 2;
			}else if(testins == 2){
				if(pbb >= Random.Range(1,11)){
					int Ansi2 = start.Answer2;
					if(Ansi2 == 1){
						Instantiate(wordA, place2.position, place2.rotation);
					}else if(Ansi2 == 2){
						Instantiate(wordB, place2.position, place2.rotation);
					}else if(Ansi2 == 3){
						Instantiate(wordC, place2.position, place2.rotation);
					}else if(Ansi2 == 4){
						Instantiate(wordD, place2.position, place2.rotation);
					}
				}else {
					int AnsRa2 = Random.Range(1, 6);
					if(AnsRa2 == 1){
						Instantiate (wordA, place2.position, place2.rotation);
					}else if(AnsRa2 == 2){
						Instantiate (wordB, place2.position, place2.rotation);
					}else if(AnsRa2 == 3){
						Instantiate (wordC, place2.position, place2.rotation);
					}else if(AnsRa2 == 4){
						Instantiate (wordD, place2.position, place2.rotation);
					}else if(AnsRa2 == 5){
					}
				}
				
				wate = Random.Range(15, 30);
				answering = 3;
			}else if(testins == 3){
				if(pbb >= Random.Range(1,11)){
					int Ansi3 = start.Answer3;
					if(Ansi3 == 1){
						Instantiate(wordA, place3.position, place3.rotation);
					}else if(Ansi3 == 2){
						Instantiate(wordB, place3.position, place3.rotation);
					}else if(Ansi3 == 3){
						Instantiate(wordC, place3.position, place3.rotation);
					}else if(Ansi3 == 4){
						Instantiate(wordD, place3.position, place3.rotation);
					}
				}else {
					int AnsRa3 = Random.Range(1, 6);
					if(AnsRa3 == 1){
						Instantiate (wordA, place3.position, place3.rotation);
					}else if(AnsRa3 == 2){
						Instantiate (wordB, place3.position, place3.rotation);
					}else if(AnsRa3 == 3){
						Instantiate (wordC, place3.position, place3.rotation);
					}else if(AnsRa3 == 4){
						Instantiate (wordD, place3.position, place3.rotation);
					}else if(AnsRa3 == 5){
					}
				}
				wate = Random.Range(15, 30);
				answering = 4;
			}else if(testins == 4){
				if(pbb >= Random.Range(1,11)){
					int Ansi4 = start.Answer4;
					if(Ansi4 == 1){
						Instantiate(wordA, place4.position, place4.rotation);
					}else if(Ansi4 == 2){
						Instantiate(wordB, place4.position, place4.rotation);
					}else if(Ansi4 == 3){
						Instantiate(wordC, place4.position, place4.rotation);
					}else if(Ansi4 == 4){
						Instantiate(wordD, place4.position, place4.rotation);
					}
				}else {
					int AnsRa4 = Random.Range(1, 6);
					if(AnsRa4 == 1){
						Instantiate (wordA, place4.position, place4.rotation);
					}else if(AnsRa4 == 2){
						Instantiate (wordB, place4.position, place4.rotation);
					}else if(AnsRa4 == 3){
						Instantiate (wordC, place4.position, place4.rotation);
					}else if(AnsRa4 == 4){
						Instantiate (wordD, place4.position, place4.rotation);
					}else if(AnsRa4 == 5){
					}
				}
				wate = Random.Range(15, 30);
				answering = 5;
			}else if(testins == 5){
				if(pbb >= Random.Range(1,11)){
					int Ansi5 = start.Answer5;
					if(Ansi5 == 1){
						Instantiate(wordA, place5.position, place5.rotation);
					}else if(Ansi5 == 2){
						Instantiate(wordB, place5.position, place5.rotation);
					}else if(Ansi5 == 3){
						Instantiate(wordC, place5.position, place5.rotation);
					}else if(Ansi5 == 4){
						Instantiate(wordD, place5.position, place5.rotation);
					}
				}else {
					int AnsRa5 = Random.Range(1, 6);
					if(AnsRa5 == 1){
						Instantiate (wordA, place5.position, place5.rotation);
					}else if(AnsRa5 == 2){
						Instantiate (wordB, place5.position, place5.rotation);
					}else if(AnsRa5 == 3){
						Instantiate (wordC, place5.position, place5.rotation);
					}else if(AnsRa5 == 4){
						Instantiate (wordD, place5.position, place5.rotation);
					}else if(AnsRa5 == 5){
					}
				}
				answering = 6;
			}
			// The fifth item does not reset wate, so it is still negative here; 100 sends Update
			// back into the countdown branch, letting time reach 0 and sst return to 0, while
			// answering 6 blocks further items.
			if(answering == 6 && wate < 0){
				wate = 100;
			}
		}
	}
}
