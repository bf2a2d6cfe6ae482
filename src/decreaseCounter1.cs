/*
 * After a four-second delay, watches this character's health; the first time it reaches zero or
 * below, lowers the shared enemy count once and spawns a death sound.
 */
using UnityEngine;

public class decreaseCounter1 : MonoBehaviour {
    public fightingEnemyCounter counterScr;
    public bool flag;
    public GameObject deathSound;
	// Use this for initialization
	void Start () {
        flag = false;

        Invoke("do1", 4);

	}
	
	// Update is called once per frame
	void Update () {
       if (flag == true)
       {
           if (gameObject.GetComponent<Invector.CharacterController.vCharacter>().currentHealth <= 0)
           {
               counterScr.countOfEnemy--;
               Instantiate(deathSound);
               // Clearing the flag stops later frames from counting the same death again.
               flag = false;
           }
       }
	}

    void do1()
    {
        flag = true;
    }
}
