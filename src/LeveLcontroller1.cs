/*
 * Polls the Player's x to run a level event. Once the player has passed x 15 (checked each
 * second), returning below x -1 (checked every half second) removes "WireDanger", shows the stone
 * and card, and switches the view to Cam2.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LeveLcontroller1 : MonoBehaviour
{
	GameObject Player;
	public bool chekedDoor1;
	public bool BloodyStonebul;
	public GameObject BloodyStone;
	public GameObject Card;
	public GameObject Cam2;
	
	public IEnumerator Start ()
	{
		Player=GameObject.Find("Player");
		while(chekedDoor1==false)
		{	
			if((Player.transform.position.x>15 && chekedDoor1==false))chekedDoor1=true;
			yield return  new WaitForSeconds (1);
		}
		while(chekedDoor1==true && BloodyStonebul==false)
		{
			if(Player.transform.position.x<-1 && chekedDoor1==true)
			{
				Destroy(GameObject.Find("WireDanger"));
				BloodyStone.SetActive(true);
				Card.SetActive(true);
				BloodyStonebul=true;
				// These lines run before Camera.main is disabled, because a disabled camera is no
				// longer returned by Camera.main.
				Camera.main.GetComponent<TouchPauseMenu>().enabled=false;
				Camera.main.GetComponent<Inventory>().Showing=false;
				Camera.main.enabled=false;
				Cam2.SetActive(true);
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
}
