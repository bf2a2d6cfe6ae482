/*
 * Holds how many enemies remain for the level stored under "levelName" and calls completeWork on
 * the stats script once the count hits zero. decreaseCounter1 lowers the count as each enemy dies.
 */
using UnityEngine;

public class fightingEnemyCounter : MonoBehaviour {
    public int countOfEnemy;
    public bool flag;
    public myGameStats1 statScript;
    void Awake()
    {
        flag = true;
        
        // Levels 1 to 4 need one kill and levels 5 to 8 need two. Any other value keeps the count
        // set in the scene.
        if (PlayerPrefs.GetString("levelName") == "1")
        {
            countOfEnemy = 1;
        }

        if (PlayerPrefs.GetString("levelName") == "2")
        {
            countOfEnemy = 1;
        }

        if (PlayerPrefs.GetString("levelName") == "3")
        {
            countOfEnemy = 1;
        }

        if (PlayerPrefs.GetString("levelName") == "4")
        {
            countOfEnemy = 1;
        }

        if (PlayerPrefs.GetString("levelName") == "5")
        {
            countOfEnemy = 2;
        }

        if (PlayerPrefs.GetString("levelName") == "6")
        {
            countOfEnemy = 2;
        }

        if (PlayerPrefs.GetString("levelName") == "7")
        {
            countOfEnemy = 2;
        }

        if (PlayerPrefs.GetString("levelName") == "8")
        {
            countOfEnemy = 2;
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (countOfEnemy == 0)
        {
            // flag is set true in Awake and never changed in this class, so completeWork runs on
            // every frame while the count stays at zero.
            if(flag == true)
            {
                statScript.completeWork();
            }
        }
	}
}
