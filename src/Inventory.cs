/*
 * Keeps the on-screen item bar. Every half second the Start coroutine checks whether PointGo2's
 * static hit is set and adding was raised. If so, it adds an entry named after the hit collider,
 * taking the icon and the description for the stored language from that object's Objects
 * component. OnGUI draws the slots from right to left and shows a clicked item's description for
 * six seconds. It clears that text on player clicks and removes the selected slot when removing is
 * set and there is a hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PersianFix;

[System.Serializable]
public class itemClass
{
	public string itemName;
	public Texture itemIcon;
	public string itemDesc;
}
[System.Serializable]
public class Inventory : MonoBehaviour {
	public List<itemClass> item = new List<itemClass>();
	public Texture SelectedItem;
	bool Guibul;
	float timer;
	private string Text;
	public string NeedName;
	float selectedOffset;
	int slotNum;
	public GUIStyle MySkin;
	public bool adding;
	public bool removing;
	public bool selected;
	GameObject Player;
	public bool Showing=true; 
	public System.Collections.IEnumerator Start()
	{
		Player=GameObject.Find("Player");
		while(true)
		{
			if(PointGo2.hit && adding)
			{
				itemClass itemToAdd=new itemClass();
				item.Add(itemToAdd);
				itemToAdd.itemName=PointGo2.hit.collider.name;
				if(PlayerPrefs.GetString("lang")=="fa")itemToAdd.itemDesc=GameObject.Find(PointGo2.hit.collider.name).GetComponent<Objects>().itemDescription[0].itemDesc;
				if(PlayerPrefs.GetString("lang")=="eng")itemToAdd.itemDesc=GameObject.Find(PointGo2.hit.collider.name).GetComponent<Objects>().itemDescription[0].itemDescEng;
				if(PlayerPrefs.GetString("lang")=="ch")itemToAdd.itemDesc=GameObject.Find(PointGo2.hit.collider.name).GetComponent<Objects>().itemDescription[0].itemDescCh;
	
				itemToAdd.itemIcon=GameObject.Find(PointGo2.hit.collider.name).GetComponent<Objects>().itemIcon;
				adding=false;
			}
			yield return new WaitForSeconds(0.5f);
		}	
	}
	public void OnGUI()
	{
		if(Showing)
		{
			GUI.depth=-800;
			// Layout is written for an 800 by 480 screen and scaled to the real one.
			GUIUtility.ScaleAroundPivot(new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
			float s=0;
			for(int i=0;i<item.Count;i++)
			{
				// Slots step 78 units left from the right edge: item 0 sits at x 722, item 1 at
				// 644.
				s-=78;
				if(GUI.Button(new Rect(800+s,410,64,64),item[i].itemIcon,string.Empty))
				{ 
					selected=true;
					if(PlayerPrefs.GetString("lang")=="fa")Text=Persian.Fix(item[i].itemDesc,99);
					if(PlayerPrefs.GetString("lang")=="eng")Text=item[i].itemDesc;
					if(PlayerPrefs.GetString("lang")=="ch")Text=item[i].itemDesc;
					NeedName=item[i].itemName;
					slotNum=i;
					timer=0;
					// Places the highlight box over the clicked slot, at 722 minus i*78.
					selectedOffset=i*78;
				}
			}
			if(Text!=string.Empty)
			{
				// OnGUI runs for several events a frame; skipping the layout pass counts the time once.
				if(Event.current.type!=EventType.Layout)timer+=Time.deltaTime;
				if(timer>6)
				{
					Text=string.Empty;
					timer=0;
				}
			}
			GUI.Label(new Rect(735,369,50,50),Text,MySkin);
			
			if(selected)
			{
				if(timer!=0)GUI.Box(new Rect(722-selectedOffset,410,64,64),SelectedItem,string.Empty);
				if(timer==0)selected=false;
			}
			if(Player && Player.GetComponent<PointGo2>().click)
			{
				if(PointGo2.hit.collider==null)
				{
					Text=string.Empty;
					timer=0;
					selected=false;
				}
				if(PointGo2.hit.collider!=null)Text=string.Empty;
			}
			if(PointGo2.hit && removing)
			{
				// slotNum holds the last clicked slot, so that item is the one removed.
				item.RemoveAt(slotNum);
				Text=string.Empty;
				selected=false;
				removing=false;
			}
		}
	}
}
