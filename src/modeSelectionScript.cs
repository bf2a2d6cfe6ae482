/*
 * Mode-selection screen. storyMode and fightingMode save "Story" or "Fight" under the "Mode" key
 * and open character selection. back returns to the main menu. Every handler plays a click sound
 * and hides this screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class modeSelectionScript : MonoBehaviour {
    public GameObject characterCanvas;
    public GameObject menuCanvas;
    public GameObject clickSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void storyMode()
    {
        PlayerPrefs.SetString("Mode", "Story");
        characterCanvas.SetActive(true);
        Instantiate(clickSound);
        // Deactivating last lets the click sound and the next canvas start first.
        gameObject.SetActive(false);
    }

    public void fightingMode()
    {
        PlayerPrefs.SetString("Mode", "Fight");
        characterCanvas.SetActive(true);
        Instantiate(clickSound);
        gameObject.SetActive(false);
    }

    public void back()
    {
        Instantiate(clickSound);
        menuCanvas.SetActive(true);
        gameObject.SetActive(false);
    }
}
