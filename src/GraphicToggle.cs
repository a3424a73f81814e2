/*
 * Three public handlers that only log which graphics level was chosen.
 */
using UnityEngine;
[System.Serializable]
public class GraphicToggle : MonoBehaviour
{
	
	public void Low()
	{
		Debug.Log("low");
	}
	public void Mid()
	{
		Debug.Log("Mid");
	}	
	public void High()
	{
		Debug.Log("high");
	}
}
