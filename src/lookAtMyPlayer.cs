using UnityEngine;

public class lookAtMyPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Finds the Player tag twice every frame and logs the distance each frame.
        gameObject.transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
        float Distance = Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, gameObject.transform.position);
        print("Distance to other: " + Distance);
	}
}
