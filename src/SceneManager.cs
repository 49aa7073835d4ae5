/*
 * Names the game's scenes and wraps Unity's scene loading so each load records in LVL.gate both
 * the scene being left and the one being entered.
 */
using UnityEngine.SceneManagement;

/// <summary>
/// Разные сцены
/// </summary>
public struct Scenes
{
	public static string loader { get { return "Loader"; } }
	public static string mainMenu { get { return "MainMenu"; } }
	public static string map { get { return "Map"; } }
	public static string level { get { return "Griddle"; } }
	public static string dialogue { get { return "Dialogue"; } }
	public static string miniGame { get { return "MiniGame"; } }
	public static string trophies { get { return "Trophies"; } }
	public static string tutorial { get { return "Tutorial"; } }
}

/// <summary>
/// The class shares its name with Unity's SceneManager, so calls into the engine use the fully
/// qualified name.
/// </summary>
public class SceneManager
{
    public static string fGetActiveSceneName()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }

    public static bool fActiveSceneIs(string key)
    {
        return fGetActiveSceneName() == key;
    }

    public static void fLoadScene(string key)
    {
        // LastScene is read before LoadScene is called, while the active scene is still the one
        // being left.
        LVL.gate.LastScene = fGetActiveSceneName();	// Выгружаемая сцена
        LVL.gate.CurrentLevel = key;				// Загружаемая сцена
        UnityEngine.SceneManagement.SceneManager.LoadScene(key);
    }

    public static void fUnloadScene(string key)
    {
        UnityEngine.SceneManagement.SceneManager.UnloadScene(key);
    }
}
