/*
 * Five named layers, with GetIt first, so Default has underlying value one.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public enum Layers { GetIt, Default, Background, Middle, ForGround }
