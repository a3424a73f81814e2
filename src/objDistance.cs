/*
 * Two-value distance choice, with Near as zero and Far as one.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public enum objDistance { Near, Far }
