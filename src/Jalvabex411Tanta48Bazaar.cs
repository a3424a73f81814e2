/*
 * A MonoBehaviour with an empty constructor, Start and Update, so attaching it adds no behaviour.
 */
using System;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Jalvabex411Tanta48Bazaar : MonoBehaviour

{
    public Jalvabex411Tanta48Bazaar() { }
    
    public void Start()
    {

    }

    public void Update()
    {
        
    }
}
