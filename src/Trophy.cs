/// <summary>
/// One trophy's progress: an amount and whether it was shown.
/// </summary>
[System.Serializable]
public class Trophy {
	public int amount;
	public bool showed;
}
