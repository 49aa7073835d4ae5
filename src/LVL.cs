/*
 * Holds the player's state on one scene instance that Awake publishes as gate. Awake also sizes
 * the per-level grids, PackAnimation and TrophiesController.usedHints from PackCount and
 * LevelsInPack, so those two must be set before Awake runs. Other arrays, such as Hints and
 * NewLifeConst, are not created here.
 */
using UnityEngine;
using System;

/// <summary>
/// The player's state that the savers write.
/// </summary>
public class LVL : MonoBehaviour {
	public static LVL gate;
	public int Money, Lifes, LifesMax, Mistakes, BoosterAmount, dialogObjectsCount;
	public int PackCount, LevelsInPack, LevelSelect, PackSelect;
	public DateTime NewLife, LastBoosterTime, BoosterLimitTime;
	// Refill delay, chosen by the current life count.
	public TimeSpan[] NewLifeConst;
	public bool tutorialDone, voted, enter;
	public int[] Hints, MiniGame;
	public bool[] Dialogues, PackAnimation;
	public bool[,] LevelBuyed, LevelOpen;
	public int[,] LevelStars;
	public float[,] LevelBestTime;
	public string LastScene, CurrentLevel;
	void Awake()
	{
		gate = this;
		LevelBuyed = new bool[PackCount, LevelsInPack];
		LevelOpen = new bool[PackCount, LevelsInPack];
		LevelStars = new int[PackCount, LevelsInPack];
		LevelBestTime = new float[PackCount, LevelsInPack];
		PackAnimation = new bool[PackCount];
		TrophiesController.usedHints = new int[PackCount, LevelsInPack];
	}
}
