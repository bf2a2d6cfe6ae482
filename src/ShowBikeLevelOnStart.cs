using UnityEngine;

public class ShowBikeLevelOnStart : MonoBehaviour {

	public GameObject bikeAssets;
	public GameObject fightAssets;

	/// <summary>
	/// Runs in Awake so the right asset group is active before other scripts start. Any
	/// "levelName1" not in the list, including a missing key, shows the fight assets.
	/// </summary>
	void Awake () {
	
		if (PlayerPrefs.GetString ("levelName1") == "1" || PlayerPrefs.GetString ("levelName1") == "3"
		    || PlayerPrefs.GetString ("levelName1") == "7" || PlayerPrefs.GetString ("levelName1") == "9") {

			bikeAssets.SetActive(true);
		}else{
			fightAssets.SetActive(true);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
