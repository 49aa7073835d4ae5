/*
 * Keeps the lives counter and the countdown to the next life up to date, polling every 0.25 s from
 * the first frame. Each tick shows the time left while lives are below the maximum, adds a life
 * once the deadline passes and schedules the next deadline; changes are saved through
 * ProfilerSaver.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LifeController : MonoBehaviour {
    public Text lifes;
    public Text time;
    public GameObject lifesObject;
    public bool updatingLifes = false;

    private const float UPDATE_TIMEOUT = 0.25f;    
    string s;
    const int HOURS_REMOVE_INDEX = 3;
    const int MILISECONDS_REMOVE_INDEX = 5;
    // Start is called before the first frame update
    void Start()
    {
        lifesObject.gameObject.SetActive(false);
        InvokeRepeating("fUpdateLifes", 0, UPDATE_TIMEOUT);
    }
    
    
    
  
    public void fShowLifes()
    {
        lifes.text = "" + LVL.gate.Lifes;
    }
    private void fUpdateLifes()
    {
        if (LVL.gate.Lifes < LVL.gate.LifesMax)
        {
            // The TimeSpan prints as "hh:mm:ss.fffffff". Dropping 3 characters and keeping 5
            // leaves "mm:ss", so "00:04:37.1234567" becomes "04:37". A passed deadline shows "00:00".
            s = "" + (LVL.gate.NewLife > DateTime.Now ? LVL.gate.NewLife - DateTime.Now : TimeSpan.Zero);
            s = s.Remove(0, HOURS_REMOVE_INDEX);
            time.text = s.Remove(MILISECONDS_REMOVE_INDEX);
        }
        else time.text = "";
        fShowLifes();
        fCheckTimeOfNewLife();
    }
    private void fCheckTimeOfNewLife()
    {
        // At most one life is added per tick; fSetTimeOfNewLife then sees the old, passed deadline
        // and starts the next one from now.
        if(DateTime.Now>=LVL.gate.NewLife&&LVL.gate.Lifes<LVL.gate.LifesMax)
        {
            LVL.gate.Lifes++;
            fShowLifes();
        }
        fSetTimeOfNewLife();
    }
    public void fDecrementLife()
    {
        LVL.gate.Lifes--;
        fSetTimeOfNewLife();
        fShowLifes();
        ProfilerSaver.fSaveShop();
        ProfilerSaver.fSaveFile();
    }
    private void fSetTimeOfNewLife()
    {
        // A countdown still running is never reset here. For example, with a maximum of 5, full
        // lives and a passed deadline, losing one life sets NewLife to now plus NewLifeConst[4].
        if (DateTime.Now >= LVL.gate.NewLife && LVL.gate.Lifes < LVL.gate.LifesMax)
            {
            LVL.gate.NewLife = DateTime.Now.Add(LVL.gate.NewLifeConst[LVL.gate.Lifes]);
            ProfilerSaver.fSaveShop();
            ProfilerSaver.fSaveFile();
        }
    }
}
