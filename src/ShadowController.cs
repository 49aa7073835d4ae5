/*
 * Darkens or restores a group of UI and sprite objects. ShadowController hands each Shadow a grey
 * with alpha 1, and Shadow multiplies the colours its children had when they were captured, so
 * repeated calls never compound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowController : MonoBehaviour {
    public Shadow[] shadows;
    public void fSetShadowOf(float darkPower)
    {
        for (int i = 0; i < shadows.Length; i++)
        {
            // A darkPower of 0.5 halves red, green and blue and leaves alpha alone; a darkPower of
            // 1 restores the captured colours.
            shadows[i].fShadow(new Color(darkPower, darkPower, darkPower, 1));
        }
    }
}

public class Shadow:MonoBehaviour
{
    public float timeout;
    Image[] img;
    SpriteRenderer[] ren;
    Text[] txt;
    TextMesh[] tMesh;
    Color[] imgCol;
    Color[] renCol;
    Color[] txtCol;
    Color[] tMeshCol;
    private void Awake()
    {
        // A positive timeout delays the colour capture by that many seconds; fShadow depends on
        // the arrays that fStart fills.
        if (timeout > 0)
            Invoke("fStart", timeout);
        else
            fStart();
    }
    void fStart()
    {
        // The true argument also collects inactive children.
        img = GetComponentsInChildren<Image>(true);
        imgCol = new Color[img.Length];
        for (int i = 0; i < img.Length; i++)
            imgCol[i] = img[i].color;
        ren = GetComponentsInChildren<SpriteRenderer>(true);
        renCol = new Color[ren.Length];
        for (int i = 0; i < ren.Length; i++)
            renCol[i] = ren[i].color;
        txt = GetComponentsInChildren<Text>(true);
        txtCol = new Color[txt.Length];
        for (int i = 0; i < txt.Length; i++)
            txtCol[i] = txt[i].color;
        tMesh = GetComponentsInChildren<TextMesh>(true);
        tMeshCol = new Color[tMesh.Length];
        for (int i = 0; i < tMesh.Length; i++)
            tMeshCol[i] = tMesh[i].color;
    }
    public void fShadow(Color darkPower)
    {
        for (int i = 0; i < img.Length; i++)
        {
            // A destroyed Image compares equal to null in Unity, so it is skipped.
            if (img[i] != null)
            {
                img[i].color = imgCol[i] * darkPower;
            }
        }
        for (int i = 0; i < txt.Length; i++)
        {
            txt[i].color = txtCol[i] * darkPower;
        }
        for (int i = 0; i < ren.Length; i++)
        {
            ren[i].color = renCol[i] * darkPower;
        }
        for (int i = 0; i < tMesh.Length; i++)
        {
            tMesh[i].color = tMeshCol[i] * darkPower;
        }
    }
    
}
