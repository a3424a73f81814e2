using UnityEngine;
/// <summary>
/// Keeps the camera on the object named "Player", Height above it.
/// </summary>
[System.Serializable]
public class CameraFollow : MonoBehaviour
{
	public float Height;
	GameObject Player;
	public void Start ()
	{
		Player=GameObject.Find("Player");
	}
	public void Update ()
	{
		transform.position=new Vector3(Player.transform.position.x,Player.transform.position.y+Height,transform.position.z);
	}
}
