/*
 * Shows a help popup while an object tagged "players" is inside this 2D trigger, plus the full
 * help when the "helpbought" preference is 1, and hides the popup on exit. DisableWalking and
 * EnableWalking flip the player's PointGo2 flag; EnableWalking also sets listener volume to 1.
 */
using UnityEngine;
[System.Serializable]
public class Helper : MonoBehaviour
{
	public GameObject Player;
	public GameObject MainPanel;
	public GameObject FullHelp;
	public GameObject PopUp;
	bool once;
	public void Awake()
	{
		if(PlayerPrefs.HasKey("helpbought") && PlayerPrefs.GetInt("helpbought")==1)
		{
			FullHelp.SetActive(true);
		}
		// The condition is false only in the editor outside play mode, so the marker sprite is
		// hidden whenever the game runs.
		if(!Application.isEditor || Application.isPlaying)GetComponent<SpriteRenderer>().enabled = false;
	}
	public void DisableWalking()
	{
		Player.GetComponent<PointGo2>().DisableWalking=true;
	}
	public void EnableWalking()
	{
		Player.GetComponent<PointGo2>().DisableWalking=false;
		AudioListener.volume=1;
	}
	public void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="players")
		{
			PopUp.SetActive(true);
			if(PlayerPrefs.HasKey("helpbought") && PlayerPrefs.GetInt("helpbought")==1)
			{
				FullHelp.SetActive(true);
			}
		}	
	}
	public void OnTriggerExit2D(Collider2D coll)
	{
		if(coll.gameObject.tag=="players")
		{
			PopUp.SetActive(false);
		}
	}
	public void EnableHelpPanel()
	{
		PopUp.SetActive(true);
	}
}
