using UnityEngine;
using Invector.CharacterController;

public class onNextEnemyHulk1 : MonoBehaviour {

	public GameObject enemyHulk;
	public bool flag;

	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (flag == true) {

			// Reacts to the first death only. Spawning happens on level "8" alone.
			if (gameObject.GetComponent<vCharacter> ().currentHealth <= 0) {
				if (PlayerPrefs.GetString ("levelName") == "8") {
					Invoke ("do1", 2f);
				}
				// Cleared whatever the level, so the check stops after the first death.
				flag = false;
			}

		}
	}
	void do1(){

		enemyHulk.SetActive (true);
	}
}
