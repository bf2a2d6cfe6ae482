using UnityEngine;
using Invector.CharacterController;

public class onNextEnemyGangster : MonoBehaviour {

	public GameObject enemyGangster;
	public bool flag;
	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (flag == true) {

			// Checked once: after the first death flag stays false, even on levels other than "7".
			if (gameObject.GetComponent<vCharacter> ().currentHealth <= 0) {
				if (PlayerPrefs.GetString ("levelName") == "7") {
					// On level 7 the gangster appears 2 s after this character dies.
					Invoke ("do1", 2f);
				}
				flag = false;
			}

		}

	}

	void do1(){

		enemyGangster.SetActive (true);
	}
}
