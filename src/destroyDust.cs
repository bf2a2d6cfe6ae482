using UnityEngine;

public class destroyDust : MonoBehaviour {
    public float time;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        if (gameObject.activeInHierarchy == true)
        {
            // This runs every frame while active, so a new one second hide is scheduled each
            // frame.
            Invoke("do1",1);
        }
	}

    void do1()
    {
        gameObject.SetActive(false);
    }
}
