// Replacement of the spline asset's cursor mover: the speed at which traffic moves along its path.
using UnityEngine;

namespace BansheeGz.BGSpline.Components {

	public class BGCcCursorChangeLinear : MonoBehaviour {
		public float Speed;
	}
}
