using System.Globalization;

public static class Status {
	public static string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
	// This build is the PC one.
	public static bool isMobile = false;
	public static bool OnPause;
}
