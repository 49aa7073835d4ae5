/*
 * Tests check the player's lives timer, the XML save of player state and the profile list, all
 * under a fresh temp folder made by Scene.Player. Saved reads a profile file back so the tests can
 * look at raw attributes. Numbers are stored encrypted, so expected values go through
 * Encrypter.fEncrypt.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
	/// <summary>
	/// A null node returns the root element, which is used for the profile index's select
	/// attribute.
	/// </summary>
	static XmlElement Saved(string profile, string node)
	{
		var doc = new XmlDocument();
		doc.Load(Scene.SavePath(profile));
		return node == null ? doc.DocumentElement : doc.DocumentElement[node];
	}

	[Fact]
	public void LivesCountDownRefillAndDecrement()
	{
		LVL lvl = Scene.Player(l => { l.Lifes = 3; l.NewLife = DateTime.Now.AddMinutes(4).AddSeconds(30.9); });
		var lives = Engine.Load<LifeController>(c => { c.lifes = Scene.Part<Text>(); c.time = Scene.Part<Text>(); c.lifesObject = new GameObject("lifes"); });
		Engine.Run(0.02f);
		Assert.Equal("3", lives.lifes.text);
		// 4 min 30.9 s minus the 0.02 s frame shows as "04:30", so seconds are truncated.
		Assert.Equal("04:30", lives.time.text);

		lvl.NewLife = DateTime.Now.AddSeconds(-1);
		// Once NewLife has passed, a life is added and the next refill is set about 5 min ahead,
		// NewLifeConst[4] in Scene.Player.
		Engine.Run(0.26f);
		Assert.Equal("4", lives.lifes.text);
		Assert.InRange(lvl.NewLife - DateTime.Now, TimeSpan.FromMinutes(4.9), lvl.NewLifeConst[4]);

		lvl.Lifes = 5;
		Engine.Run(0.26f);
		// At the 5-life maximum the timer text is empty.
		Assert.Equal("", lives.time.text);

		lvl.NewLife = DateTime.Now.AddSeconds(-1);
		// Decrementing from 5 lives restarts the refill timer and saves the new count to the
		// default profile at once.
		lives.fDecrementLife();
		Assert.Equal(4, lvl.Lifes);
		Assert.Equal("4", lives.lifes.text);
		Assert.InRange(lvl.NewLife - DateTime.Now, TimeSpan.FromMinutes(4.9), lvl.NewLifeConst[4]);
		Assert.Equal(Encrypter.fEncrypt("4"), Saved(ProfilerConstants.defaultProfile, "shop").GetAttribute("lifes"));
	}

	[Fact]
	public void SaveWritesThePlayerAndHeaderFiles()
	{
		LVL lvl = Scene.Player(l => { l.Money = 1234; l.Dialogues = new[] { true, false }; });
		lvl.LevelStars[1, 2] = 3;
		Options.SoundVolume = 0.25f;
		Options.MusicVolume = 0.75f;
		// One save writes money, stars, dialogues, settings and trophies into separate nodes of
		// the "Player" file.
		ProfilerSaver.fSaveAll();
		XmlElement shop = Saved("Player", "shop");
		Assert.Equal(Encrypter.fEncrypt("1234"), shop.GetAttribute("money"));
		Assert.NotEqual("1234", shop.GetAttribute("money"));
		Assert.True(shop.HasAttribute("hints2"));
		Assert.Equal(Encrypter.fEncrypt("3"), Saved("Player", "levels")["p1_l2"].GetAttribute("stars"));
		Assert.Equal("True", Saved("Player", "dialogues").GetAttribute("dialogue0"));
		// Expected strings use the same float-to-string conversion as the save, so the check holds
		// under any culture.
		Assert.Equal(0.25f + "", Saved("Player", "settings").GetAttribute("sound"));
		Assert.Equal(0.75f + "", Saved("Player", "settings").GetAttribute("music"));
		Assert.Equal("0", Saved("Player", "trophies")["hints"].GetAttribute("p1_l2"));
		Scene.LoadProfiles();
		Assert.Equal(1, ProfilerSystems.fGetProfileCount());
		Assert.Equal(ProfilerConstants.player_NodeName, ProfilerSystems.fGetNodeOfSelectProfile().Name);

		Tutorial_Controller.getPage = 4;
		Tutorial_Controller.getPage2 = 7;
		lvl.LevelSelect = 1;
		// The save, unsave, save sequence ends with tutorialPage 4 and tutorialPage2 0.
		// tutorialPage2 reads 7 only after the further fSaveTutorial below.
		ProfilerSaver.fSaveTutorial();
		ProfilerSaver.fUnsaveTutorial();
		ProfilerSaver.fSaveTutorial();
		ProfilerSaver.fSaveTutorialHint();
		ProfilerSaver.fSaveFile();
		XmlElement levels = Saved("Player", "levels");
		Assert.Equal(new[] { "4", "0", "1" }, new[] { levels.GetAttribute("tutorialPage"), levels.GetAttribute("tutorialPage2"), levels.GetAttribute("tutorialHint") });
		ProfilerSaver.fSaveTutorial();
		ProfilerSaver.fSaveFile();
		Assert.Equal("7", Saved("Player", "levels").GetAttribute("tutorialPage2"));
	}

	[Fact]
	public void ProfilesAreListedSelectedAndDeleted()
	{
		Scene.Player();
		// The index selects Boris, but only Boris has a save file.
		File.WriteAllText(Scene.SavePath(ProfilerConstants.fileName), "<profiles select=\"Boris\"><profile>Anna</profile><profile>Boris</profile></profiles>");
		File.WriteAllText(Scene.SavePath("Boris"), "<player />");
		Scene.LoadProfiles();
		Assert.True(ProfilerSystems.fHasProfiles());
		Assert.Equal(2, ProfilerSystems.fGetProfileCount());
		Assert.True(ProfilerSystems.fIsExsistProfile("Anna"));
		// Profile lookup is case-sensitive.
		Assert.False(ProfilerSystems.fIsExsistProfile("anna"));
		string[] names = new string[2];
		ProfilerSystems.fSetProfileNames(ref names);
		Assert.Equal(new[] { "Anna", "Boris" }, names);

		// Deleting the selected profile removes its file. fSetSelectProfile then writes the
		// remaining name, or an empty select once none are left.
		ProfilerSystems.fDeleteCurrentProfile();
		Assert.False(File.Exists(Scene.SavePath("Boris")));
		Assert.Equal(1, ProfilerSystems.fGetProfileCount());
		ProfilerSystems.fSetSelectProfile();
		Assert.Equal("Anna", Saved(ProfilerConstants.fileName, null).GetAttribute("select"));
		ProfilerSystems.fDeleteCurrentProfile();
		ProfilerSystems.fSetSelectProfile();
		Assert.Equal("", Saved(ProfilerConstants.fileName, null).GetAttribute("select"));
		Assert.False(ProfilerSystems.fHasProfiles());
	}
}
