/*
 * Writes the game's current state into the selected profile's XML document and saves it to disk.
 * Each fSave method takes a section element under the root of playerDoc and sets attributes on it
 * from LVL.gate, Options, TrophiesController or Tutorial_Controller, mostly passing values through
 * Encrypter.fEncrypt first. These writes only change the in-memory documents, so fSaveFile has to
 * be called afterwards to persist both playerDoc and the header document. fSaveAll runs every
 * section writer except the tutorial ones and ends with fSaveFile.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using System;

public class ProfilerSaver : ProfilerData
{
    /// <summary>
    /// Only the last step's place matters: the section writers edit playerDoc in memory, and
    /// fSaveFile at the end is what puts those edits on disk.
    /// </summary>
    public static void fSaveAll() // сохранение всего
    {
        fSaveShop();
        fSaveOptions();
        fSaveDialogues();
        fSaveMiniGame();
        fSaveTrophies();
        fSaveLevels();
        fSaveNoConsumable();
        fSaveBooster();
        fSaveFile();
    }

    // Сохранение файла
    public static void fSaveFile()
    {
        // The profile document goes to a path built from selectProfile and the header goes to the
        // fixed file name; on any exception the directory at path is created and both saves are
        // tried once more, so a second failure reaches the caller.
        try
        {
            playerDoc.Save(fGetSavePath(selectProfile));
            headerDoc.Save(
                fGetSavePath(ProfilerConstants.fileName));
        }
        catch (Exception ex)
        {
            Debug.LogError("Error load=" + ex.Message + "|OnMethod="
                + ex.TargetSite);
            // Если не существует директории
            Directory.CreateDirectory(path);
            playerDoc.Save(fGetSavePath(selectProfile));
            headerDoc.Save(
                fGetSavePath(ProfilerConstants.fileName));
        }
    }

    // Сохранение магазина
    public static void fSaveShop()
    {
        // The string indexer returns the first child element with that name, or null when there is
        // none, so each section element must already exist in the profile document.
        XmlElement shop = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.shop_NodeName];
        // Appending string.Empty turns each value into its text form, so a bool becomes True or
        // False, before it is encrypted.
        shop.SetAttribute(ProfilerConstants.shop_Money_AttributeName, Encrypter.fEncrypt(LVL.gate.Money + string.Empty));
        shop.SetAttribute(ProfilerConstants.shop_Lifes_AttributeName, Encrypter.fEncrypt(LVL.gate.Lifes + string.Empty));
        shop.SetAttribute(ProfilerConstants.shop_Mistakes_AttributeName, Encrypter.fEncrypt(LVL.gate.Mistakes + string.Empty));
        shop.SetAttribute(ProfilerConstants.shop_NewLife_AttributeName, Encrypter.fEncrypt(LVL.gate.NewLife + string.Empty));

        shop.SetAttribute(ProfilerConstants.shop_Tutorial_AttributeName, Encrypter.fEncrypt(LVL.gate.tutorialDone + string.Empty));

        // The same booster time attribute is also written onto the levels element by fSaveBooster.
        shop.SetAttribute(ProfilerConstants.shop_Booster_Time_AttributeName, Encrypter.fEncrypt(LVL.gate.BoosterLimitTime.ToString() + string.Empty));

        // One attribute per hint slot, named by the header plus the index, so Hints[2] is stored
        // under the header followed by 2.
        for (int i = 0; i < LVL.gate.Hints.Length; i++)
            shop.SetAttribute(ProfilerConstants.shop_Hints_AttributeName + i, Encrypter.fEncrypt(LVL.gate.Hints[i] + string.Empty));

    }

    // Сохранение Options
    public static void fSaveOptions()
    {
        XmlElement options = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.settings_NodeName];

        // Settings values are stored as plain text, unlike the shop values.
        options.SetAttribute(ProfilerConstants.settings_Sound_AttributeName, Options.SoundVolume + string.Empty);
        options.SetAttribute(ProfilerConstants.settings_Music_AttributeName, Options.MusicVolume + string.Empty);
        options.SetAttribute(ProfilerConstants.settings_Screen_AttributeName, Options.FullScreen + string.Empty);
        options.SetAttribute(ProfilerConstants.settings_Cursor_AttributeName, Options.GameCursor + string.Empty);
        options.SetAttribute(ProfilerConstants.settings_ClodSaveEnabled_AttributeName, Options.CloudSave + string.Empty);
    }

    public static void fSaveNoConsumable()
    {
        // These values share the settings element with the options and are written without
        // encryption.
        XmlElement options = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.settings_NodeName];

        options.SetAttribute(ProfilerConstants.vote_AttributeName, LVL.gate.voted.ToString() + string.Empty);
        options.SetAttribute(ProfilerConstants.enter_AttributeName, LVL.gate.enter.ToString() + string.Empty);

        options.SetAttribute(ProfilerConstants.dialogObjects_AttributeName, LVL.gate.dialogObjectsCount.ToString() + string.Empty);
    }

    // Сохранение Мини игра
    public static void fSaveMiniGame()
    {
        XmlElement minigame = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.minigame_NodeName];

        // One encrypted attribute per mini game entry, named by the header plus the entry's index.
        for (int i = 0; i < LVL.gate.MiniGame.Length; i++)
            minigame.SetAttribute(ProfilerConstants.minigame_AttributeName + i, Encrypter.fEncrypt(LVL.gate.MiniGame[i] + string.Empty));
    }

    // Сохранение Диалогов
    public static void fSaveDialogues()
    {
        XmlElement dialogues = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.dialogues_NodeName];

        for (int i = 0; i < LVL.gate.Dialogues.Length; i++)
            dialogues.SetAttribute(ProfilerConstants.dialogues_AttributeName + i, LVL.gate.Dialogues[i] + string.Empty);						// Не шифруется
    }

    // Сохранение Трофи
    public static void fSaveTrophies()
    {
        // Three child elements of the trophies node are looked up; count and shown flags are keyed
        // by trophy index, hint usage by pack and level.
        XmlElement trophies_count = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.trophies_NodeName][ProfilerConstants.trophies_Count_NodeName];
        XmlElement trophies_showced = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.trophies_NodeName][ProfilerConstants.trophies_Showed_NodeName];
        XmlElement trophies_hints = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.trophies_NodeName][ProfilerConstants.trophies_Hints_NodeName];
        for (int i = 0; i < TrophiesController.trophies.Length; i++)
        {
            // Количество требуемого
            trophies_count.SetAttribute(ProfilerConstants.trophies_AttributeName + i, Encrypter.fEncrypt(TrophiesController.trophies[i].amount + string.Empty));
            // Показано
            trophies_showced.SetAttribute(ProfilerConstants.trophies_AttributeName + i, Encrypter.fEncrypt(TrophiesController.trophies[i].showed + string.Empty));
        }
        // Хинты
        for (int i = 0; i < LVL.gate.PackCount; i++)
        {
            for (int j = 0; j < LVL.gate.LevelsInPack; j++)
            {
                // Attribute names combine pack and level, so pack 1, level 3 gives p1_l3; values
                // are not encrypted, and usedHints must be at least PackCount by LevelsInPack.
                trophies_hints.SetAttribute("p" + i + "_l" + j, TrophiesController.usedHints[i, j] + string.Empty);
            }
        }
    }

    // Сохранения Бустера
    public static void fSaveBooster()
    {
        // Booster values live on the levels element rather than in the shop section; the free
        // booster time and count are stored unencrypted.
        XmlElement level = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.levels_NodeName];

        // Время бесплатного бустера
        level.SetAttribute(ProfilerConstants.levels_FreeBosster_Time_AttributeName, LVL.gate.LastBoosterTime.ToString() + string.Empty);
        // Количество бустеров
        level.SetAttribute(ProfilerConstants.levels_Booster_Count_AttributeName, LVL.gate.BoosterAmount.ToString() + string.Empty);
        // Таймер бустера
        level.SetAttribute(ProfilerConstants.shop_Booster_Time_AttributeName, Encrypter.fEncrypt(LVL.gate.BoosterLimitTime.ToString() + string.Empty));
    }

    // Сохранение Уровней
    public static void fSaveLevels()
    {
        XmlElement parentNode = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.levels_NodeName];
        // level first points at the levels element itself for the selection and animation
        // attributes, then is reassigned to each level's child in the loop below.
        XmlElement level = parentNode;

        // Сохранение выборов
        level.SetAttribute(ProfilerConstants.levels_levelSelect, LVL.gate.LevelSelect + string.Empty);
        level.SetAttribute(ProfilerConstants.levels_packSelect, LVL.gate.PackSelect + string.Empty);

        // PackAnimation must hold at least PackCount entries.
        for (int i = 0; i < LVL.gate.PackCount; i++)
            level.SetAttribute(ProfilerConstants.pack_Animation_AttributeName + i, LVL.gate.PackAnimation[i].ToString());

        // Сохранение проиндешных уровней
        for (int i = 0; i < LVL.gate.PackCount; i++)
        {
            for (int j = 0; j < LVL.gate.LevelsInPack; j++)
            {
                // Each level keeps its own child element, found by pack and level header; the
                // element must exist or the lookup gives null.
                level = parentNode[ProfilerConstants.levels_packHeader + i + ProfilerConstants.levels_levelHeader + j];

                level.SetAttribute(ProfilerConstants.levels_Buy_AttributeName, Encrypter.fEncrypt(LVL.gate.LevelBuyed[i, j] + string.Empty));	// Куплен
                level.SetAttribute(ProfilerConstants.levels_Status_AttributeName, Encrypter.fEncrypt(LVL.gate.LevelOpen[i, j] + string.Empty));	// Открыт
                level.SetAttribute(ProfilerConstants.levels_Stars_AttributeName, Encrypter.fEncrypt(LVL.gate.LevelStars[i, j] + string.Empty));	// Звезды
                level.SetAttribute(ProfilerConstants.levels_BestTime_AttributeName, Encrypter.fEncrypt(LVL.gate.LevelBestTime[i, j] + string.Empty));	// Время
            }
        }
    }

    // Сохранение Обучения
    private static bool saveTutorial = true;
    /// <summary>
    /// While saveTutorial is true the three page values from Tutorial_Controller are stored; after
    /// fUnsaveTutorial the next call instead resets to 0 only the page tied to the selected pack
    /// and level, so pack 0, level 1 resets tutorialPage2 and any other selection writes nothing.
    /// The flag then returns to true, so the reset covers one call only.
    /// </summary>
    public static void fSaveTutorial()
    {
        XmlElement level = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.levels_NodeName];

        if (saveTutorial)
        {
            level.SetAttribute(ProfilerConstants.levels_tutorialPage, Tutorial_Controller.getPage + string.Empty);
            level.SetAttribute(ProfilerConstants.levels_tutorialPage2, Tutorial_Controller.getPage2 + string.Empty);
            level.SetAttribute(ProfilerConstants.levels_tutorialPage3, Tutorial_Controller.getPage3 + string.Empty);
        }
        else
        {
            if (LVL.gate.PackSelect == 0 && LVL.gate.LevelSelect == 0)
                level.SetAttribute(ProfilerConstants.levels_tutorialPage, "0");
            if (LVL.gate.PackSelect == 0 && LVL.gate.LevelSelect == 1)
                level.SetAttribute(ProfilerConstants.levels_tutorialPage2, "0");
            if (LVL.gate.PackSelect == 1 && LVL.gate.LevelSelect == 0)
                level.SetAttribute(ProfilerConstants.levels_tutorialPage3, "0");
        }

        saveTutorial = true;
    }

    /// <summary>
    /// Switches the next fSaveTutorial call to its reset branch.
    /// </summary>
    public static void fUnsaveTutorial()
    {
        saveTutorial = false;
    }

    // Сохранение хинта Обучения
    public static void fSaveTutorialHint()
    {
        XmlElement level = ProfilerSystems.fGetNodeOfSelectProfile()[ProfilerConstants.levels_NodeName];

        // Stores 1 in the tutorial hint attribute; like the other writers this needs fSaveFile to
        // reach disk.
        level.SetAttribute(ProfilerConstants.levels_tutorialHint, "1");
    }
}
