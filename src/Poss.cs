/*
 * Same three members as Pos but a distinct type, so converting needs a cast.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public enum Poss { Up, Middle, Down }
