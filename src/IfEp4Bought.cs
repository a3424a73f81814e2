/*
 * After TimeToGoNextLevel seconds, loads LevelToGo if "BoughtEp4" is 1, or the shop scene if it is
 * 0 or missing. Any other stored value loads nothing.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class IfEp4Bought : MonoBehaviour
{
	public float TimeToGoNextLevel;
	public string LevelToGo;
	public string LevelToShop;
	
	public IEnumerator Start ()
	{
		if(PlayerPrefs.HasKey("BoughtEp4"))
		{
			if(PlayerPrefs.GetInt("BoughtEp4")==1)
			{
				yield return new WaitForSeconds(TimeToGoNextLevel);
				Application.LoadLevel(LevelToGo);
			}
			if(PlayerPrefs.GetInt("BoughtEp4")==0)
			{
				yield return new WaitForSeconds(TimeToGoNextLevel);
				Application.LoadLevel(LevelToShop);
			}
		}
		else
		{
			yield return new WaitForSeconds(TimeToGoNextLevel);
			Application.LoadLevel(LevelToShop);
		}
	}
}
