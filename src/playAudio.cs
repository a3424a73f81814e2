/*
 * On start, plays the named clip once through AudioController, passing ListenerObject when one is
 * assigned and using the overload without a transform otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[Serializable]
public class playAudio : MonoBehaviour
{
    public String AudioName;
    public Transform ListenerObject;

    public void Start()
    {
        if(!(ListenerObject))
            AudioController.Play(AudioName, 1, 0, 0);
    
        if(ListenerObject)
            AudioController.Play(AudioName, ListenerObject, 1, 0, 0);
    }
}
