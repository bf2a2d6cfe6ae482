/*
 * onFight moves the scene from its bike stage to its fight stage: the bike and extra assets are
 * turned off, and the fight assets, a fade image and an enemy group are turned on.
 */
using UnityEngine;

public class fightingAssetOnforLevel3 : MonoBehaviour {
    public GameObject bikeAssets;
    public GameObject fighAssets;
    public GameObject extraAssets;
    public GameObject fadeImage;
    public GameObject enemiesToBetrue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void onFight()
    {
        bikeAssets.SetActive(false);
        extraAssets.SetActive(false);
        fighAssets.SetActive(true);
        fadeImage.SetActive(true);
        enemiesToBetrue.SetActive(true);
    }
}
