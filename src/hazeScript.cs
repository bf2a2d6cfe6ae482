/*
 * Five seconds after waking, switches off the haze object that belongs to the stored player
 * character. Each character has its own delayed method; an unmatched name schedules nothing.
 */
using UnityEngine;

public class hazeScript : MonoBehaviour {
    public GameObject spiderHaze;
    public GameObject superHaze;
    public GameObject hulkHaze;
    private Transform newPos;
    void Awake()
    {
        if (PlayerPrefs.GetString("player") == "New Spiderman")
        {
            // The delay counts scaled game time, so it stretches while time is slowed.
            Invoke("do1", 5);
        }

        if (PlayerPrefs.GetString("player") == "New Superman")
        {
            Invoke("do2", 5);
        }

        if (PlayerPrefs.GetString("player") == "New Hulk")
        {
            Invoke("do3", 5);
        }

    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void do1()
    {
        spiderHaze.SetActive(false);
    }

    void do2()
    {
        superHaze.SetActive(false);
    }

    void do3()
    {
        hulkHaze.SetActive(false);
    }
}
