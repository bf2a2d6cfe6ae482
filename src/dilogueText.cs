/*
 * Fills the three speaker text boxes with that level's dialogue, chosen by the level number stored
 * as a string under "levelName1". cutScene reads that key as an integer to pick its video. The
 * lines are set in Awake, so they are in place before this object's first frame is drawn. Each
 * value from "1" to "10" has its own block, and each block sets all three texts. Any other stored
 * value, including a missing key, leaves the texts as they were set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class dilogueText : MonoBehaviour {
    public Text spiderText;
    public Text superText;
    public Text hulkText;
	// Use this for initialization
	void Awake () {

        // The key is read again for every check. The ten values differ, so at most one block runs.
        if(PlayerPrefs.GetString("levelName1") == "1")
        {
            hulkText.text = "There are some gangsters in our city, who are harrasing the citizen!";
            spiderText.text = "So, What we have to do in this situation? should we have to wait for a miracle?";
            superText.text = "Miracle??? Ofcourse not, We Can ! \n we have to save our city.";
        }

        if (PlayerPrefs.GetString("levelName1") == "2")
        {
            hulkText.text = "Gangster have robbed a bank and now they are planning to deliver it to their boss.";
            spiderText.text = "Bank??? Which Bank???";
            superText.text = "CITY bank! Lets resist them before they leave the city.";
        }

        if (PlayerPrefs.GetString("levelName1") == "3")
        {
            hulkText.text = "They are ready to leave the city, by helicopter.";
            spiderText.text = "Catch them before they leave their place.";
            superText.text = "Make use of bike and try to reach at enemies' place, in time";
        }

        if (PlayerPrefs.GetString("levelName1") == "4")
        {
            hulkText.text = "Gangsters are kidnapping a little girl! ";
            spiderText.text = "They are exceeding their limits.";
            superText.text = "Save the girl from the gangster, before they hurt her.";
        }

        // Levels 5 and later match the counts in fightingEnemyCounter only through the number;
        // that script reads a different key, "levelName".
        if (PlayerPrefs.GetString("levelName1") == "5")
        {
            hulkText.text = "I got a news that robbers are planning to rob a bank.";
            spiderText.text = "From where you got this news?";
            superText.text = "It doesn't metter, we have to kill that enemies. Lets go!";
        }

        if (PlayerPrefs.GetString("levelName1") == "6")
        {
            hulkText.text = "our bad luck that one enemy has robbed a shop.";
            spiderText.text = "so, what to do now?";
            superText.text = "we have to kill that enemy before he leaves the city.";
        }

        if (PlayerPrefs.GetString("levelName1") == "7")
        {
            hulkText.text = "A gentleman got some important documents from the bank.";
            spiderText.text = "so what?";
            superText.text = "gangsters have stopped his way and trying to snatch that breif case.";
        }

        if (PlayerPrefs.GetString("levelName1") == "8")
        {
            hulkText.text = "A criminal is calling his group to fight againt us.";
            spiderText.text = "Really???";
            superText.text = "Lets fight with his group, and save the city.";
        }

        if (PlayerPrefs.GetString("levelName1") == "9")
        {
            hulkText.text = "Our area is now safe from that robbers.";
            spiderText.text = "No way!";
            superText.text = "There are still some robbers in the city, lets fight with them.";
        }

        // String equality compares the whole value, so "10" matches only this block and never the
        // "1" block.
        if (PlayerPrefs.GetString("levelName1") == "10")
        {
            hulkText.text = "Good job! there are only few enemies in our city.";
            spiderText.text = "Lets Fight with them.";
            superText.text = "Lets Go.";
        }
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
