using UnityEngine;
using System.Collections;
/// <summary>
/// Reveals a hidden item after MaxTaps taps, with no pause between taps longer than MaxTime.
/// </summary>
[System.Serializable]
public class HiddenItemTap : MonoBehaviour
{
	public int MaxTaps;
	public float MaxTime;
	public int Taps;
	public float timer;
	public string AnimName;
	bool again;
	bool finished;
	public GameObject ObjectToActive;
	
	public HiddenItemTap()
	{
		MaxTime=1;
	}
	public IEnumerator OnMouseDown()
	{
		if(!finished)
		{
			GetComponent<AudioSource>().Play();
			Taps+=1;
			// Each tap restarts the gap timer.
			timer=0;
			again=true;
			// After waiting 1 second the count is checked again, so an extra tap in that second
			// pushes Taps past MaxTaps and cancels the reveal.
			if(Taps==MaxTaps)
			{
				yield return new WaitForSeconds(1);
				if(Taps==MaxTaps)DoTheTask();
			}
		}
	}
	public void Update ()
	{
		if(Taps!=0 && again)
		{
			timer+=Time.deltaTime;
		}
		// A pause longer than MaxTime resets the count, but not while the full count waits for its reveal.
		if(timer>MaxTime && Taps!=MaxTaps)
		{
			Taps=0;
			timer=0;
			again=false;
		}
	}
	public void DoTheTask ()
	{
		//do whatever when player taps enough times
		if(ObjectToActive)ObjectToActive.SetActive(true);
		GetComponent<Animation>().Play(AnimName);
		// The reveal happens once; later taps are ignored.
		finished=true;
	}
}
