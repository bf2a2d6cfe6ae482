using UnityEngine;

public class crackOnJump : MonoBehaviour {

	
	public GameObject player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Shows the player's last child 1.2 seconds after the call, then hides it 1 second later. Each
	/// call queues another pair.
	/// </summary>
	public void doCrack()
	{
		Invoke ("do1", 1.2f);
	}

	void do1()
	{

		// Relies on the crack effect being the player's last child.
		player.transform.GetChild (player.transform.childCount - 1).gameObject.SetActive (true);
		Invoke ("do2", 1F);
	}

	void do2()
	{
		player.transform.GetChild (player.transform.childCount - 1).gameObject.SetActive (false);
	}
	
}
