using UnityEngine;
using Invector.CharacterController;

public class onNextEnemySpider : MonoBehaviour {

	public GameObject enemySpider;
	public bool flag;
	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (flag == true) {

			// Reacts to the first death only. The spider comes 2 s later on level "6".
			if (gameObject.GetComponent<vCharacter> ().currentHealth <= 0) {
				if (PlayerPrefs.GetString ("levelName") == "6") {
					Invoke ("do1", 2f);
				}
				// Cleared on every level after the first death is seen.
				flag = false;
			}

		}
	}
	void do1(){

		enemySpider.SetActive (true);
	}
}
