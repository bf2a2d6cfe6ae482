/*
 * Stops a spline cursor while a Player or Enemy collider is inside this trigger, and restarts it
 * at speed 5 on exit. The static flag records whether it is moving.
 */
using UnityEngine;

public class stopTheCar : MonoBehaviour {

	public GameObject path;
	/// <summary>
	/// Being static, flag is shared by all instances, and the most recent trigger event on any of
	/// them sets it.
	/// </summary>
	public static bool flag;

	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider obj){
		if (obj.gameObject.tag == "Player" || obj.gameObject.tag == "Enemy") {
			path.gameObject.GetComponent<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear> ().Speed = 0;
			flag = false;

		}

	}
	void OnTriggerExit(Collider obj){
		if (obj.gameObject.tag == "Player" || obj.gameObject.tag == "Enemy") {
			// Leaving sets speed 5 even if another tagged collider is still inside.
			path.gameObject.GetComponent<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear> ().Speed = 5;
			flag = true;

		}

	}
}
