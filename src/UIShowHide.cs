/*
 * Fades one image between its show and hide colours: fShow or fHide sets a target and a speed and
 * enables the component, and FixedUpdate steps the colour until it equals the target, then
 * disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIShowHide : MonoBehaviour {
    public Image image;
    public Color show;
    public Color hide;
    Color target;
    public float time;

    public bool runOnStart;
    Value V = new Value();
    // Use this for initialization
    void Start () {
	    if(runOnStart)
        {
            // Forces the hide colour first, so the fade-in always starts from it.
            image.color = hide;
            fShow();
        }
        else
        this.enabled = false;
	}
    private void FixedUpdate()
    {
        if(image.color!=target)
        {
            image.color = V.fMoveTowards(image.color,target);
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
        V.fSetSpeed(image.color, target, time);        
        this.enabled = true;
    }
}
