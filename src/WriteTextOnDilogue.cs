/*
 * Shows the objective panel, types the Text component's starting content into it one letter at a
 * time, and hides the panel two seconds after typing nears its end.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class WriteTextOnDilogue : MonoBehaviour {

	public float letterPause = 0.05f;
	
	private string message;
	public  Text textComp;
	private int letterCount;
	
	public int i;
	public bool flag;
	public GameObject objectivePanel;
	
	// Use this for initialization
	void Start () {
	
		objectivePanel.SetActive (true);
		i = 0;
		flag = true;
		message = textComp.text;
		textComp.text = string.Empty;
		letterCount = message.Length;
		StartCoroutine (TypeText());
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// i counts typed letters, so for "Hi!" (length 3) this fires at i == 2, after "Hi" shows;
		// flag keeps the Invoke to one call, and an empty message never reaches -1.
		if (flag == true & i==letterCount-1) {
			flag = false;
			Invoke("okButton",2);
		}
	}
	
	
	private IEnumerator TypeText()
	{
		foreach(char letter in message.ToCharArray())
		{
			textComp.text += letter;
			
			i+=1;
			yield return 0;
			// Each letter waits one frame plus letterPause seconds.
			yield return new WaitForSeconds (letterPause);
		}
	}


	public void okButton()
	{
		objectivePanel.SetActive (false);
	}
	   

}
