using UnityEngine;

public class offEnemyOnStart : MonoBehaviour {

	public GameObject enemiesObject;
	// Use this for initialization
	void Start () {
		// Hides the enemies as the scene starts, so another script must activate them later.
		enemiesObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
