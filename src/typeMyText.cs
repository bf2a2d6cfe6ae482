/*
 * Types a dialogue line one letter at a time. When done, it moves on based on the object's name:
 * Hulk leads to the spider box, Spider to the super box, and Super ends the chain through
 * startDilogue.do3. The text comes from the Text component at Start. The coroutine advances i, and
 * Update watches i to detect the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class typeMyText : MonoBehaviour {

	public float letterPause;
	string message;
	public Text textComp;
	int letterCount;

	public int i;
	public bool flag;
	public GameObject hulkDialgue;
	public GameObject superDialgue;
	public GameObject spiderDialgue;
	public startDilogue scr;
	// Use this for initialization
	void Awake () {
		
	}


	void Start () {
		i = 0;
		flag = true;
		// The text set in the scene is saved and cleared, so typing starts from an empty box.
		message = textComp.text;
		textComp.text = string.Empty;
		letterCount = message.Length;



		StartCoroutine (TypeText ());
	}
	
	// Update is called once per frame
	void Update () {
		if (flag == true) {
			// i equals letterCount - 1 after the next-to-last letter, and the 1.5 s delay lets the
			// last letter appear. With empty text this is -1, which i never equals.
			if (i == letterCount - 1) {
				if (gameObject.name == "Hulk") {
					gameObject.GetComponent<AudioSource> ().enabled = false;
					// Clearing flag makes the hand-off fire only once per object.
					flag = false;
					print ("Hulk Work");
					Invoke ("do1", 1.5f);

				}

				if (gameObject.name == "Spider") {
					
					flag = false;
					print ("SPider Work");
					Invoke ("do2", 1.5f);

				}

				if (gameObject.name == "Super") {
					
					gameObject.GetComponent<AudioSource> ().enabled = false;
					flag = false;
					print ("Super Work");
					Invoke ("do3", 1.5f);

				}

			}
		}
	
	}


	IEnumerator TypeText ()
	{
		foreach (char letter in message.ToCharArray()){
			textComp.text += letter;
			i++;
			// Each letter waits one frame and then 0.02 s of scaled time, so typing stops while
			// the time scale is 0.
			yield return 0;
			yield return new WaitForSeconds (0.02f);

		}

	}

	void do1(){
		
		spiderDialgue.SetActive (true);
		gameObject.SetActive (false);
	}
	void do2(){
		
		superDialgue.SetActive (true);
		gameObject.GetComponent<AudioSource> ().enabled = false;
		gameObject.SetActive (false);
	}
	void do3(){
		
		scr.do3 ();
		gameObject.SetActive (false);
	}
}
