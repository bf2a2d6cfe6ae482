using UnityEngine;

public class checkHealthForPlayer : MonoBehaviour {
    public myGameStats1 statScript;
    public bool flag;
	// Use this for initialization
	void Start () {
        // Disabled in the scene; onHealthScript enables it after the start-up grace period.
        flag = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (flag == true)
        {
            if (gameObject.GetComponent<Invector.CharacterController.vCharacter>().currentHealth <= 0)
            {
                statScript.failWork();
                // Clearing the flag starts the fail flow only once.
                flag = false;
            }
        }
	}
}
