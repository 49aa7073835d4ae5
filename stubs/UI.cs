// Stand-in for Unity's UI, event system, scene manager and TextMesh Pro: state only, no drawing or real scenes.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>Keeps the active scene's name; there are no scene files to load.</summary>
	public static class SceneManager
	{
		static string active = "";
		public static Scene GetActiveScene() { return new Scene { name = active }; }
		public static void LoadScene(string sceneName) { active = sceneName; }
		public static void UnloadScene(string sceneName) { if (active == sceneName) active = ""; }
	}
}

namespace TMPro
{
	public class TextMeshPro : Component
	{
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}
}
