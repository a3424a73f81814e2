/*
 * Switches scene objects on or off when a timer started in Start reaches each list entry's tick
 * count. Each frame Update handles every entry whose time has come, whose object is set and whose
 * flag is still false, then sets that flag so the entry fires only once.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class active
{//Actually  its time to active
	public int TimeToActive;
	public GameObject ObjToActive;
	public bool once;
}
[System.Serializable]
public class deactive
{//Actually  its time to Deactive
	public int TimeToDeactive;
	public GameObject ObjToDeactive;
	public bool onci;
}
[System.Serializable]
public class AnimActiveDeactive : MonoBehaviour
{
	public int Timer;
	int i;
	int j;
	public List<active> ObjectsToActivate= new List<active>();
	public List<deactive> ObjectsToDeactivate= new List<deactive>();
	float startTime;
	public void Start ()
	{
		startTime = Time.time;
	}
	public void Update ()
	{
		// Timer counts whole thirds of a second since Start, truncated: after 2.5 s it is (int)7.5
		// = 7, so an entry with TimeToActive 7 fires then.
		Timer=(int)((Time.time - startTime)*3);
		for(i = 0; i < ObjectsToActivate.Count; i++)
		{
		if(Timer>=ObjectsToActivate[i].TimeToActive && ObjectsToActivate[i].ObjToActive && ObjectsToActivate[i].once==false)
			{
				ObjectsToActivate[i].ObjToActive.active=true;
				ObjectsToActivate[i].once=true;
			}
		}
		for(j = 0; j < ObjectsToDeactivate.Count; j++)
		{
		if(Timer>=ObjectsToDeactivate[j].TimeToDeactive && ObjectsToDeactivate[j].onci==false && ObjectsToDeactivate[j].ObjToDeactive)
			{
				ObjectsToDeactivate[j].ObjToDeactive.active=false;
				ObjectsToDeactivate[j].onci=true;
			}
		}
	}
}
