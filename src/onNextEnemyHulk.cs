using UnityEngine;
using Invector.CharacterController;

public class onNextEnemyHulk : MonoBehaviour {

	public GameObject enemyHulk;
	public bool flag;
	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (flag == true) {

			// Reacts only to the first death. The Hulk follows 2 s later, and only on level "5".
			if (gameObject.GetComponent<vCharacter> ().currentHealth <= 0) {
				if (PlayerPrefs.GetString ("levelName") == "5") {
					Invoke ("do1", 2f);
				}
				// Cleared on any level so the health check stops running every frame.
				flag = false;
			}

		}
	}
	void do1(){

		enemyHulk.SetActive (true);
	}
}
