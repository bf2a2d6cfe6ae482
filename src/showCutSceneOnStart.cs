using UnityEngine;

public class showCutSceneOnStart : MonoBehaviour {

	public GameObject fightAssets;
	public GameObject fadeImage;
	// Use this for initialization
	void Awake () {

		// In Awake, so the fight assets are hidden before any of their Start methods run.
		fightAssets.SetActive (false);
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Tapping ends the cut scene. The fight assets, the fade image and this object's own
	/// deactivation all follow in one call.
	/// </summary>
	public void tapHere(){
		fightAssets.SetActive (true);
		gameObject.SetActive (false);
		fadeImage.SetActive (true);
	}



}
