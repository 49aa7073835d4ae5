/*
 * Holds the game paused while this window is enabled, setting the flag again every fixed step, and
 * clears it when the window is disabled or destroyed.
 */
using UnityEngine;

public class Window : MonoBehaviour {

	void OnEnable()
	{
		Status.OnPause = true;
	}
	void OnDisable()
	{
		Status.OnPause = false;
	}
	void FixedUpdate()
	{
		Status.OnPause = true;
	}
	void OnDestroy()
	{
		Status.OnPause = false;
	}
	public void Destroy()
	{		
		Destroy(this.gameObject);
	}
}
