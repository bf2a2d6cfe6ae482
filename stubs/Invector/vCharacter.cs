// Replacement of the Invector character controller's health, the one member the scripts read.
using UnityEngine;

namespace Invector.CharacterController {

	public class vCharacter : MonoBehaviour {
		public float currentHealth;
	}
}
