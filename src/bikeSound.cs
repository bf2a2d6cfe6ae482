using UnityEngine;

/// <summary>
/// Turns the bike sound object on or off, for use from UI events.
/// </summary>
public class bikeSound : MonoBehaviour {

	public GameObject soundOfBike;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void onSound()
	{
		soundOfBike.SetActive (true);
	}


	public void offSound()
	{
		soundOfBike.SetActive (false);
	}
}
