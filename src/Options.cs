/// <summary>
/// Static settings, which start at zero and false until something assigns them.
/// </summary>
public static class Options {
	public static float MusicVolume;
	public static float SoundVolume;
	public static bool FullScreen;
	public static bool GameCursor;
	public static bool CloudSave;
}
