/*
 * Chooses the magic circle that belongs to the stored player character. Each call to createMagic
 * shows that circle for two seconds and takes one from the shared magic count.
 */
using UnityEngine;
using UnityEngine.UI;

public class doMagic : MonoBehaviour {
    public GameObject CircleSpider;
    public GameObject CircleSuper;
    public GameObject CircleHulk;
    public GameObject magicCircle;
    public countOfMagic scr;

    void Awake()
    {
        // If the stored name matches none of the three, magicCircle keeps the object assigned in
        // the scene.
        if (PlayerPrefs.GetString("player") == "New Spiderman")
        {
            magicCircle = CircleSpider;
        }

        if (PlayerPrefs.GetString("player") == "New Superman")
        {
            magicCircle = CircleSuper;
        }

        if (PlayerPrefs.GetString("player") == "New Hulk")
        {
            magicCircle = CircleHulk;
        }
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void createMagic()
    {
        magicCircle.SetActive(true);
        scr.totalMagic -= 1;
        // The delay uses scaled game time, so the circle stays up longer while time is slowed.
        Invoke("do1", 2);
    }

    void do1()
    {
        magicCircle.SetActive(false);
    }
}
