using UnityEngine;
using System.Collections;

[System.Serializable]
public class Insect : MonoBehaviour
{
	public float Timer;
	public float MoveRange;
	
	public Insect()
	{
		Timer=70;
		MoveRange=0.01f;
	}
	public IEnumerator Start ()
	{
		while(true)
		{
			// Each frame while enabled, the insect jitters by up to MoveRange * Timer units per second. The
			// defaults 0.01 * 70 give 0.7.
			if(enabled)transform.Translate(new Vector2(Random.Range(-MoveRange,MoveRange),Random.Range(-MoveRange,MoveRange)) * Timer * Time.deltaTime);
			yield return null;
		}	
	}
	/// <summary>
	/// The insect moves only while some camera can see it.
	/// </summary>
	public void OnBecameVisible ()
	{
		enabled = true;
	}
	public void OnBecameInvisible ()
	{
		enabled = false;
	}
}
