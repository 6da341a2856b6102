// Stand-in for Unity's UI components (UnityEngine.UI), not the engine: each is a component on a
// GameObject with a rectTransform and a colour; nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public readonly RectTransform rectTransform = new RectTransform();
		public Color color = Color.black;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic { }
}
