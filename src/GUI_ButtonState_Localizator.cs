/*
 * Picks one of four localized sprite sets for a button once, at start, from the current language
 * code: de, en, fr and ru map to indexes 0 to 3, and any other code leaves the button as it was.
 */
using UnityEngine;

public class GUI_ButtonState_Localizator : MonoBehaviour {
    public GUI_ButtonState GUIB;
    public Sprite[] normal=new Sprite[4];
    public Sprite[] hover = new Sprite[4];
    public Sprite[] pressed = new Sprite[4];
    public Sprite[] disable = new Sprite[4];
	// Use this for initialization
	void Start () {
        switch (Status.language)
        {
            case "de":
                fSetSprite(0);
                break;
            case "en":
                fSetSprite(1);
                break;
            case "fr":
                fSetSprite(2);
                break;
            case "ru":
                fSetSprite(3);
                break;

        }
	}
    /// <summary>
    /// Index i must be below the length of all four arrays.
    /// </summary>
    void fSetSprite(int i)
    {
        GUIB.buttonImage.sprite = normal[i];
        GUIB.normal = normal[i];
        GUIB.hover = hover[i];
        GUIB.pressed = pressed[i];
        GUIB.disable = disable[i];
    }
}
