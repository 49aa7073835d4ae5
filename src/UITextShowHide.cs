/*
 * Fades a group of texts together toward a show or hide colour, enabling itself for the fade and
 * disabling itself once done.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextShowHide : MonoBehaviour {
    public Text[] text;
    public Color show;
    public Color hide;
    Color target;
    public float time;

    public bool runOnStart;
    Value V = new Value();
    // Use this for initialization
    void Awake () {
	    if(runOnStart)
        {
            fShow();
        }
        else
        this.enabled = false;
	}
    private void FixedUpdate()
    {
        // text[0] alone decides when to stop and sets the speed in fSetTarget, so every text moves
        // at that rate and the others land with it only from the same starting colour.
        if(text[0].color!=target)
        {
            for(int i=0;i<text.Length;i++)
            text[i].color = V.fMoveTowards(text[i].color,target);
        }
        else
        {
            this.enabled = false;
        }
    }
    public void fShow()
    {
        fSetTarget(show);
    }
    public void fHide()
    {
        fSetTarget(hide);
    }
    void fSetTarget(Color value)
    {
        target = value;
        V.fSetSpeed(text[0].color, target, time);        
        this.enabled = true;
    }
}
