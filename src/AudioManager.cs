/*
 * Plays sounds by key. Awake sets gate, and the enum value indexes clips.
 */
using UnityEngine;

public enum AudioKeys { items }

public class AudioManager : MonoBehaviour {
	public static AudioManager gate;
	public AudioSource source;
	// One clip per AudioKeys value.
	public AudioClip[] clips;
	void Awake()
	{
		gate = this;
	}
	public void fPlaySound(AudioKeys key)
	{
		source.PlayOneShot(clips[(int)key]);
	}
}
