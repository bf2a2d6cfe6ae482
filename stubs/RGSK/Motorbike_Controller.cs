// Replacements of the racing kit's bike controller and on-screen button: the speed the bike
// reaches and whether the touch holds the button, which a run plays.
using UnityEngine;

namespace RGSK {

	public class Motorbike_Controller : MonoBehaviour {
		public float currentSpeed;
	}

	public class UIButton : MonoBehaviour {
		public bool buttonPressed;
	}
}
