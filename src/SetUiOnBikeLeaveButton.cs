using UnityEngine;

/// <summary>
/// Switches a bike level over to its fight part when the rider leaves the bike.
/// </summary>
public class SetUiOnBikeLeaveButton : MonoBehaviour {

	//....... Level Uis .......
	public GameObject level1UI;
	public GameObject level3UI;
	public GameObject level7UI;
	public GameObject level9UI;
	//................................

	//....... Bike Level Or Fight Level Ui
	public GameObject bikeAssets;
	public GameObject fighAssets;
	//................................

	//....... Extra assets in the level..... 
	public GameObject extraAssets1;
	public GameObject extraAssets3;
	public GameObject extraAssets7;
	public GameObject extraAssets9;
	//................................

	//....... fade Image In the level ....
	public GameObject fadeImage1;
	public GameObject fadeImage3;
	public GameObject fadeImage7;
	public GameObject fadeImage9;
	//................................

	//....... enemies to be true in the level ....
	public GameObject enemiesToBetrue1;
	public GameObject enemiesToBetrue3;
	public GameObject enemiesToBetrue7;
	public GameObject enemiesToBetrue9;
	//................................

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//......... this function is called to setup the ui on the time of leaving bke wala call
	public void do1(){

		bikeAssets.SetActive (false);
		fighAssets.SetActive (true);
		
		// The four fields for the matching level must be assigned, since they are used without a
		// null check.
		if (PlayerPrefs.GetString ("levelName1") == "1") {
			
			level1UI.SetActive (true);
			enemiesToBetrue1.SetActive(true);
			fadeImage1.SetActive(true);
			extraAssets1.SetActive(false);
			print("1 wala kam ho gya hai");
		}
		if (PlayerPrefs.GetString ("levelName1") == "3") {
			
			level3UI.SetActive (true);
			enemiesToBetrue3.SetActive(true);
			fadeImage3.SetActive(true);
			extraAssets3.SetActive(false);
			print("3 wala kam ho gya hai");
		}
		if (PlayerPrefs.GetString ("levelName1") == "7") {
			
			level7UI.SetActive (true);
			enemiesToBetrue7.SetActive(true);
			fadeImage7.SetActive(true);
			extraAssets7.SetActive(false);
			print("7 wala kam ho gya hai");
		}
		if (PlayerPrefs.GetString ("levelName1") == "9") {
			
			level9UI.SetActive (true);
			enemiesToBetrue9.SetActive(true);
			fadeImage9.SetActive(true);
			extraAssets9.SetActive(false);
			print("9 wala kam ho gya hai");
		}
		
	}



}
