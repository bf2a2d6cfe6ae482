// Stand-in of Unity's UI components (UnityEngine.UI): each keeps the values set on it.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
		public float fillAmount = 1;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
