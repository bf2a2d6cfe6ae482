/*
 * Turns on the cut-scene video for the level stored under "levelName1". After ten seconds it shows
 * the dialogue canvas and the other scripts, and switches itself off.
 */
using UnityEngine;

public class cutScene : MonoBehaviour {
    public GameObject[] video;
    public GameObject dilogueCanvas;
    public GameObject allScripts;
    void Awake()
    {
        // The stored string must parse as an integer from 1 up to the array's length; for example,
        // level "1" selects video[0].
        int index = int.Parse(PlayerPrefs.GetString("levelName1")) - 1;
        video[index].SetActive(true);
    }

	// Use this for initialization
	void Start () {
        Invoke("do1", 10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void do1()
    {
        dilogueCanvas.SetActive(true);
        allScripts.SetActive(true);
        gameObject.SetActive(false);
    }
}
