/*
 * Adds boosters to LVL.gate.BoosterAmount, and Awake publishes the instance as gate.
 */
using UnityEngine;

public class Booster : MonoBehaviour {
	public static Booster gate;
	void Awake()
	{
		gate = this;
	}
	public void fAddBooster(int n)
	{
		LVL.gate.BoosterAmount += n;
	}
}
