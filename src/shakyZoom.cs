/*
 * While enabled, jitters the attached Camera's orthographic size randomly around the size it had
 * when Shake started. OnEnable starts the coroutine, which records that base size and then loops
 * until stopped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using SimpleJSON;

[System.Serializable]
public class shakyZoom : MonoBehaviour
{
    public float ShakyAmount, speed; 
    private float FirstZoom;

    public shakyZoom()
    {
        ShakyAmount = 1f;
        this.speed = 0.5f;
    }
    
    public void OnEnable()
    {
        StartCoroutine("Shake");
    }
    
    // Disabling stops the shake and puts the base size back, so the next run reads it again.
    public void OnDisable()
    {
        StopAllCoroutines();
        GetComponent<Camera>().orthographicSize = FirstZoom;
    }
    
    public IEnumerator Shake() 
    {
        FirstZoom = GetComponent<Camera>().orthographicSize;
        while(true)
        {
            // With base size 5 and ShakyAmount 1, each step picks a size between 4 and 6.
            GetComponent<Camera>().orthographicSize = UnityEngine.Random.Range((FirstZoom - ShakyAmount), (FirstZoom + ShakyAmount));
            // Each step waits a random time of up to speed seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.001f, speed));
        }
    }
}
