/*
 * When the object wakes, sets the power bar's portrait to the stored player character's sprite.
 * The names match the ones used by doMagic and hazeScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class imageOnPowerBar : MonoBehaviour {
    public Sprite spiderImage;
    public Sprite superImage;
    public Sprite hulkImage;
    public GameObject realImage;
    void Awake()
    {
        if (PlayerPrefs.GetString("player") == "New Spiderman")
        {
            realImage.GetComponent<Image>().sprite = spiderImage;
        }

        if (PlayerPrefs.GetString("player") == "New Superman")
        {
            realImage.GetComponent<Image>().sprite = superImage;
        }

        if (PlayerPrefs.GetString("player") == "New Hulk")
        {
            // If none of the three names match, realImage keeps its sprite from the scene.
            realImage.GetComponent<Image>().sprite = hulkImage;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
