/*
 * Plays the attached AudioSource each time chek is set true, then clears the flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class playSound : MonoBehaviour
{
    public bool chek;
    bool once;

    public void Update()
    {
        // once blocks a play on the next frame, so a chek set right after a play waits one frame.
        if (chek && !once)
        {
            this.GetComponent<AudioSource>().Play();
            chek = false;
            once = true;
        }
        else
            once = false;
    }
}
