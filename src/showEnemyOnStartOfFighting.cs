/*
 * In Awake, activates one fighting enemy picked by the "levelName" preference. Levels 1 to 4 and 5
 * to 8 go through the same four enemies in the same order: bald, hulk, spider, gangster.
 */
using UnityEngine;

public class showEnemyOnStartOfFighting : MonoBehaviour {

	public GameObject enemySpider;
	public GameObject enemyBald;
	public GameObject enemyHulk;
	public GameObject gangster_enemy;
	// Use this for initialization
	void Awake () {
		// Running in Awake makes the enemy active before the first Start calls of the scene.
		if (PlayerPrefs.GetString ("levelName") == "1") {
			enemyBald.SetActive (true);

		}

		if (PlayerPrefs.GetString ("levelName") == "2") {
			enemyHulk.SetActive (true);

		}

		if (PlayerPrefs.GetString ("levelName") == "3") {
			enemySpider.SetActive (true);

		}
		if (PlayerPrefs.GetString ("levelName") == "4") {
			gangster_enemy.SetActive (true);

		}


		// Level 5 starts the cycle again with the bald enemy. Any value outside 1 to 8 activates
		// no enemy.
		if (PlayerPrefs.GetString ("levelName") == "5") {
			enemyBald.SetActive (true);

		}

		if (PlayerPrefs.GetString ("levelName") == "6") {
			enemyHulk.SetActive (true);

		}

		if (PlayerPrefs.GetString ("levelName") == "7") {
			enemySpider.SetActive (true);

		}
		if (PlayerPrefs.GetString ("levelName") == "8") {
			gangster_enemy.SetActive (true);

		}



	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
