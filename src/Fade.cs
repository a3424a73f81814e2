/*
 * Serializable two-value choice between a fade in and a fade out.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public enum Fade { In, Out }
