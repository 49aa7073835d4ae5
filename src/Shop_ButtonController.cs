/*
 * Shows one chosen shop button after hiding every button in SB.
 */
using UnityEngine;

public class Shop_ButtonController : MonoBehaviour
{
    public Shop_Button[] SB;
    public Color normal;
    public Color hovered;

    public void fHideAll()
    {
        for(int i = 0; i < SB.Length; i++)
        {
            SB[i].fShow(false);
        }
    }

    public void fShow(int i)
    {
        fHideAll();
        SB[i].fShow(true);
    }

}
