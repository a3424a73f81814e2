/*
 * After an initial wait, an endless coroutine loop spawns a Ghost, then an OtherObj one to three
 * seconds later, each at a random position. Between rounds it pauses for a random time whose range
 * shrinks as Update grows the two offsets.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GhostMaker : MonoBehaviour
{
	public int waitBeforeStart;
	public Transform Ghost;
	public Transform OtherObj;
	public float MaxDelay;
	public float MinDelay;
	public float GhostDelayMax;
	public float GhostDelayMin;
	public float IcreaseSpeed;
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(waitBeforeStart);
		while(true){
		Vector3 newPos=new Vector3(Random.Range(-1.3f, 1.3f),Random.Range(-0.9f, 0.7f), 0);
		Vector3 newPos2=new Vector3(Random.Range(-1.5f, 1.5f),Random.Range(-1f, 1f), 0);
		Instantiate(Ghost,newPos, Quaternion.identity);
		yield return new WaitForSeconds(Random.Range(1f,3f));
		Instantiate(OtherObj,newPos2, Quaternion.identity);
		yield return new WaitForSeconds(Random.Range(MinDelay - GhostDelayMin, MaxDelay - GhostDelayMax));
		}
	}
	public void Update ()
	{
		// Each offset grows by IcreaseSpeed per second until the upper bound of the pause falls to
		// zero or the lower bound falls to 0.5 s.
		if(MaxDelay-GhostDelayMax>0)GhostDelayMax+=IcreaseSpeed*Time.deltaTime;
		if(MinDelay-GhostDelayMin>0.5f)GhostDelayMin+=IcreaseSpeed*Time.deltaTime;
	}
}
