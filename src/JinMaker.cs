/*
 * After an initial wait, an endless loop spawns a Jin and, one to three seconds later, a Fog at
 * random positions. The pause between rounds narrows as Update grows the offsets. Each round also
 * nudges the main camera: the background reddens slightly, the audio pitch rises toward 2.2, and
 * the stereo pan follows the new Jin's x.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class JinMaker : MonoBehaviour
{
	public int waitBeforeStart;
	public Transform Jin;
	public Transform Fog;
	public float MaxDelay;
	public float MinDelay;
	public float JinDelayMax;
	public float JinDelayMin;
	public float IcreaseSpeed;
	public Camera MainCamera;
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(waitBeforeStart);
		while(true)
		{
		Vector3 newPos=new Vector3(Random.Range(-1.3f, 1.3f),Random.Range(-0.7f, 0.7f),(Random.Range(-2f, 7f)));
		Vector3 newPos2=new Vector3(Random.Range(-1.5f, 1.5f),Random.Range(-1f, 1f),0);
		if(MainCamera.backgroundColor.r<32/255f)
		{
			Color bgColor=MainCamera.backgroundColor;
			// Each spawn adds 0.001 to the red channel (0 to 1) while red stays below 32 of 255.
			bgColor.r+=0.001f;
			MainCamera.backgroundColor=bgColor;
		}
		if(MainCamera.GetComponent<AudioSource>().pitch<2.2f)MainCamera.GetComponent<AudioSource>().pitch+=0.005f;
		// x ranges from -1.3 to 1.3, giving a pan between -0.65 and 0.65.
		MainCamera.GetComponent<AudioSource>().panStereo=(newPos.x/2);
		Instantiate(Jin, newPos, Quaternion.identity);
		yield return new WaitForSeconds(Random.Range(1f,3f));
		Instantiate(Fog, newPos2, Quaternion.identity);
		yield return new WaitForSeconds(Random.Range(MinDelay - JinDelayMin, MaxDelay - JinDelayMax));
		}
	}
	public void Update ()
	{
		if(MaxDelay-JinDelayMax>0)JinDelayMax+=IcreaseSpeed*Time.deltaTime;
		if(MinDelay-JinDelayMin>0.5f)JinDelayMin+=IcreaseSpeed*Time.deltaTime;
	}}
