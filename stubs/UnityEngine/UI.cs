// Stand-in for the Unity engine's UI (not the engine itself): the members the scripts call.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}

	public class Dropdown : Behaviour {
		public int value;
	}

	public class Slider : Behaviour {
		public float value;
	}
}
