/// <summary>
/// Node and attribute names of the profile files.
/// </summary>
public static class ProfilerConstants {
	// The header file lists the profiles and names the selected one.
	public const string fileName = "profiles";
	/// <summary>
	/// Root element name of the header document. It is the same text as fileName, which names the
	/// header file itself.
	/// </summary>
	public const string header_NodeName = "profiles";
	/// <summary>
	/// The header root holds one such child per profile, and its inner text is the profile name.
	/// </summary>
	public const string profile_NodeName = "profile";
	/// <summary>
	/// Used when no header file exists: it becomes both the only profile and the selected one, so
	/// its file is Player.xml.
	/// </summary>
	public const string defaultProfile = "Player";
	/// <summary>
	/// An attribute on the header root that names the selected profile, whose file name is that
	/// value plus .xml.
	/// </summary>
	public const string selectPlayer_AttributeName = "select";
	/// <summary>
	/// Root element of each profile file.
	/// </summary>
	public const string player_NodeName = "player";

	/// <summary>
	/// fNewProfile creates this node, and the settings, minigame, dialogues, trophies and levels
	/// nodes, directly under the player root, each one empty.
	/// </summary>
	public const string shop_NodeName = "shop";
	public const string shop_Money_AttributeName = "money";
	public const string shop_Lifes_AttributeName = "lifes";
	public const string shop_Mistakes_AttributeName = "mistakes";
	public const string shop_NewLife_AttributeName = "newLife";
	public const string shop_Tutorial_AttributeName = "tutorial";
	public const string shop_Booster_Time_AttributeName = "boosterTime";
	public const string shop_Hints_AttributeName = "hints";

	public const string settings_NodeName = "settings";
	public const string settings_Sound_AttributeName = "sound";
	public const string settings_Music_AttributeName = "music";
	public const string settings_Screen_AttributeName = "fullScreen";
	public const string settings_Cursor_AttributeName = "cursor";
	public const string settings_ClodSaveEnabled_AttributeName = "cloudSave";
	public const string vote_AttributeName = "voted";
	public const string enter_AttributeName = "enter";
	public const string dialogObjects_AttributeName = "dialogObjects";

	public const string minigame_NodeName = "minigame";
	public const string minigame_AttributeName = "game";
	public const string dialogues_NodeName = "dialogues";
	public const string dialogues_AttributeName = "dialogue";

	/// <summary>
	/// fNewProfile creates this node with three children: count, showed and hints.
	/// </summary>
	public const string trophies_NodeName = "trophies";
	public const string trophies_Count_NodeName = "count";
	public const string trophies_Showed_NodeName = "showed";
	public const string trophies_Hints_NodeName = "hints";
	public const string trophies_AttributeName = "trophy";

	public const string levels_NodeName = "levels";
	/// <summary>
	/// A level node is named p, the pack index, _l and the level index, so pack 1, level 2 gives
	/// p1_l2.
	/// </summary>
	public const string levels_packHeader = "p";
	public const string levels_levelHeader = "_l";
	public const string levels_levelSelect = "levelSelect";
	public const string levels_packSelect = "packSelect";
	public const string pack_Animation_AttributeName = "packAnimation";
	public const string levels_Buy_AttributeName = "buy";
	public const string levels_Status_AttributeName = "open";
	public const string levels_Stars_AttributeName = "stars";
	public const string levels_BestTime_AttributeName = "bestTime";
	public const string levels_FreeBosster_Time_AttributeName = "freeBoosterTime";
	public const string levels_Booster_Count_AttributeName = "boosters";
	public const string levels_tutorialPage = "tutorialPage";
	public const string levels_tutorialPage2 = "tutorialPage2";
	public const string levels_tutorialPage3 = "tutorialPage3";
	public const string levels_tutorialHint = "tutorialHint";
}
