/*
 * Reads and edits the profile list kept in the header document, where each child of the root
 * element holds one profile name as its text and a root attribute names the selected profile. The
 * player document is reached separately through fGetNodeOfSelectProfile.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class ProfilerSystems : ProfilerData
{
    public static bool fHasProfiles()
    {
        if (fGetProfileCount() > 0)
        {
            return true;
        }
        return false;
    }

    public static int fGetProfileCount()
    {
        return headerDoc.FirstChild.ChildNodes.Count;
    }

    public static bool fIsExsistProfile(string name)
    {
        XmlNodeList nodeList = headerDoc.FirstChild.ChildNodes;
        for (int i = 0; i < nodeList.Count; i++)
            if (nodeList[i].InnerText == name)
            {
                return true;
            }
        return false;
    }

    /// <summary>
    /// names must have room for every profile, at least fGetProfileCount entries, or the indexing
    /// throws.
    /// </summary>
    public static void fSetProfileNames(ref string[] names)
    {
        XmlNodeList nodeList = headerDoc.FirstChild.ChildNodes;
        for (int i = 0; i < nodeList.Count; i++)
            names[i] = nodeList[i].InnerText;
    }

    public static void fSetSelectProfile(string name)
    {
        selectProfile = name;
        XmlElement element = (XmlElement)headerDoc.FirstChild;
        element.SetAttribute(ProfilerConstants.selectPlayer_AttributeName, name);
        // The header is saved at once here, unlike the in-memory edits made by ProfilerSaver.
        headerDoc.Save(fGetSavePath(ProfilerConstants.fileName));
    }

    public static void fSetSelectProfile()
    {
        if (fHasProfiles())
        {
            // With profiles present the first listed name becomes selected; with none the
            // selection is set to an empty name.
            fSetSelectProfile(headerDoc.FirstChild.FirstChild.InnerText);
        }
        else
        {
            fSetSelectProfile(string.Empty);
        }
    }

    public static XmlNode fGetNodeOfSelectProfile()
    {
        // Returns playerDoc's root whatever selectProfile holds; ProfilerSaver.fSaveFile writes
        // that document to the selected profile's path.
        return playerDoc.FirstChild;
    }

    public static void fDeleteCurrentProfile()
    {
        XmlNodeList list = headerDoc.FirstChild.ChildNodes;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].InnerText == selectProfile)
            {
                // Only the first entry with a matching name is removed; this header change stays
                // in memory until headerDoc is saved again, while the profile file is deleted at
                // once.
                headerDoc.FirstChild.RemoveChild(list[i]);
                break;
            }
        }
        File.Delete(fGetSavePath(selectProfile));
    }
}
