public static class TrophiesController {
	// The one trophy counted so far: hints bought.
	public static Trophy[] trophies = new Trophy[] { new Trophy() };
	// Hints used, by pack and level.
	public static int[,] usedHints;
	public static void fAddHints(int n)
	{
		trophies[0].amount += n;
	}
}
