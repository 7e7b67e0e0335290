/*
 * Keeps one persistent instance that runs a single registered callback when Escape is pressed. An
 * open tutorial swallows the key, and an on-screen pop-up is dismissed instead of the callback
 * being run. Callers replace or clear the callback through the two setters.
 */
using UnityEngine;
using System;

public class BackButtonManager : MonoBehaviour {
    public static BackButtonManager instance;

    System.Action functionToCall;

    void Awake()
    {//reference setup singleton
        if (instance == null)
        {//if this is the first instance in the scene
            instance = this;
            DontDestroyOnLoad(this);
            // Update, and with it the Escape handling, does not run until the component is enabled
            // again.
            enabled = false;
        }
        else if(instance != this)
        {
            Destroy(gameObject);
        }
    }
    
    public void SetButtonFunction(System.Action function)
    {
        functionToCall = function;
    }
    
    public void ResetButtonFunction()
    {
        functionToCall = null;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (InterfaceTutorial.instance != null && InterfaceTutorial.instance.showingTutorial)
                return;
            
            bool callFunction = true;
            if (PopUpManager.instance != null && PopUpManager.instance.onScreen)
            {
                callFunction = false;
                PopUpManager.instance.Dismiss();
            }
            
            if (callFunction && functionToCall != null)
                functionToCall ();
        }
    }

}
