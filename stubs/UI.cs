// Stand-in for the engine's UI (UnityEngine.UI): only what the scripts call. Nothing is drawn.
namespace UnityEngine.UI {

public class Image : Behaviour {
	public Sprite sprite;
}

public class Text : Behaviour {
	public string text;
}
}
