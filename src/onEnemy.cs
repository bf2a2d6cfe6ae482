using UnityEngine;

public class onEnemy : MonoBehaviour {

	public GameObject enemy;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The first player contact spawns the enemy and removes this trigger along with its map
	/// marker.
	/// </summary>
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag=="Player"){
			
			enemy.SetActive (true);
			Destroy (gameObject.GetComponent<MapMarker> ());
			gameObject.SetActive (false);
		}
	}
}
