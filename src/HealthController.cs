/*
 * Turns Health, which grows as damage, into camera effects: below 100 blur and shake scale with
 * it, and above 100 the game-over object shows and the JinMaker object is disabled.
 */
using UnityEngine;
[System.Serializable]
public class HealthController : MonoBehaviour
{
	public float Health;
	public int JinKilled;
	public int GhostKilled;
	public GameObject GameOver;
	public GameObject JinMaker;
	public Camera MainCamera;
	public void Start ()
	{
	}
	public void Update ()
	{
		if(Health<100)
		{
			MainCamera.GetComponent<MotionBlur>().blurAmount=Health/200;
			MainCamera.GetComponent<ShakyMove>().ShakyAmount=Health/1500;
		}
		if(Health>100)
		{
			MainCamera.GetComponent<ShakyMove>().ShakyAmount=0.01f;
			GameOver.SetActive(true);
			JinMaker.SetActive(false);
		}
	}
}
