/*
 * Hurt adds the given amount to the HealthController on the object tagged "Player".
 */
using UnityEngine;
[System.Serializable]
public class JinMiniGame : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Hurt (int HurtAmount)
	{
		GameObject.FindGameObjectWithTag("Player").GetComponent<HealthController>().Health+=HurtAmount;
	}
}
