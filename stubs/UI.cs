// Stand-in for Unity's UI package (namespace UnityEngine.UI): the slider and text that the levels set.
namespace UnityEngine.UI {

	public class Slider : Component {
		public float value;
	}

	public class Text : Component {
		public string text;
	}
}
