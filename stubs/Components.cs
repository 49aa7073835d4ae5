// Stand-in for the Unity engine's built-in components and assets. Nothing is drawn or heard: each keeps its state.
namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Component
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}

	/// <summary>There is no sound device: PlayOneShot remembers the clip.</summary>
	public class AudioSource : Component
	{
		public AudioClip lastPlayed;
		public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
	}
}
