public static class Tutorial_Controller {
	// Pages reached in the three tutorials.
	public static int getPage;
	public static int getPage2;
	public static int getPage3;
}
