using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class itemDescriptionClass
{
	public string itemDesc;
	public string itemDescEng;
	public string itemDescCh;
}
/// <summary>
/// A pickup's data: its Persian, English and Chinese descriptions and its icon, read by Inventory.
/// </summary>
[System.Serializable]
public class Objects : MonoBehaviour
{
	public List<itemDescriptionClass> itemDescription = new List<itemDescriptionClass>();
	public Texture itemIcon;
}
