/*
 * Loads the profile XML documents into static fields once, from the static constructor, before the
 * class's static fields are first used. fLoad reads the header file if it exists and takes the
 * selected profile's name from the root's select attribute. It then loads that profile's file or
 * builds an empty one in memory, and nothing here writes to disk. Building a new profile reads
 * LVL.gate, so LVL must already be awake by then.
 */
using UnityEngine;
using System.IO;
using System.Xml;

/// <summary>
/// The loaded profile files, shared by ProfilerSaver and ProfilerSystems. Loaded on first use: a missing header
/// gets one default profile, and a profile with no file yet gets every node the savers fill.
/// </summary>
public class ProfilerData {
	protected static XmlDocument headerDoc, playerDoc;
	protected static string selectProfile, path;
	static ProfilerData()
	{
		fLoad();
	}
	static void fLoad()
	{
		// path ends in a slash, so fGetSavePath just appends the name: the header lives at
		// Profiles/profiles.xml.
		path = Application.persistentDataPath + "/Profiles/";
		headerDoc = new XmlDocument();
		if (File.Exists(fGetSavePath(ProfilerConstants.fileName)))
			headerDoc.Load(fGetSavePath(ProfilerConstants.fileName));
		else
		{
			XmlElement header = fAddNode(headerDoc, headerDoc, ProfilerConstants.header_NodeName);
			fAddNode(headerDoc, header, ProfilerConstants.profile_NodeName).InnerText = ProfilerConstants.defaultProfile;
			header.SetAttribute(ProfilerConstants.selectPlayer_AttributeName, ProfilerConstants.defaultProfile);
		}
		selectProfile = ((XmlElement)headerDoc.FirstChild).GetAttribute(ProfilerConstants.selectPlayer_AttributeName);
		playerDoc = new XmlDocument();
		if (File.Exists(fGetSavePath(selectProfile)))
			playerDoc.Load(fGetSavePath(selectProfile));
		else
			fNewProfile();
	}
	static void fNewProfile()
	{
		XmlElement root = fAddNode(playerDoc, playerDoc, ProfilerConstants.player_NodeName);
		fAddNode(playerDoc, root, ProfilerConstants.shop_NodeName);
		fAddNode(playerDoc, root, ProfilerConstants.settings_NodeName);
		fAddNode(playerDoc, root, ProfilerConstants.minigame_NodeName);
		fAddNode(playerDoc, root, ProfilerConstants.dialogues_NodeName);
		XmlElement trophies = fAddNode(playerDoc, root, ProfilerConstants.trophies_NodeName);
		fAddNode(playerDoc, trophies, ProfilerConstants.trophies_Count_NodeName);
		fAddNode(playerDoc, trophies, ProfilerConstants.trophies_Showed_NodeName);
		fAddNode(playerDoc, trophies, ProfilerConstants.trophies_Hints_NodeName);
		XmlElement levels = fAddNode(playerDoc, root, ProfilerConstants.levels_NodeName);
		// Adds one empty node per level. With 2 packs of 3 levels, this adds p0_l0 through p1_l2,
		// six in all.
		for (int i = 0; i < LVL.gate.PackCount; i++)
			for (int j = 0; j < LVL.gate.LevelsInPack; j++)
				fAddNode(playerDoc, levels, ProfilerConstants.levels_packHeader + i + ProfilerConstants.levels_levelHeader + j);
	}
	static XmlElement fAddNode(XmlDocument doc, XmlNode parent, string name)
	{
		// The appended node is cast back to an element so callers can set attributes or add
		// children to it.
		return (XmlElement)parent.AppendChild(doc.CreateElement(name));
	}
	protected static string fGetSavePath(string name)
	{
		return path + name + ".xml";
	}
}
