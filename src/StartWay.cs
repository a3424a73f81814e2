/*
 * Same four members as StartKind, under a separate type name.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[System.Serializable]
public enum StartWay { JustStart, Touching, ComeFromLeft, ComeFromRight }
