/*
 * Shows LVL.gate.Hints[0] as text, and Awake publishes the instance as gate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Griddle_Button_Menu : MonoBehaviour {
	public static Griddle_Button_Menu gate;
	public Text hints;
	void Awake()
	{
		gate = this;
	}
	public void fHintsCount()
	{
		hints.text = LVL.gate.Hints[0] + string.Empty;
	}
}
