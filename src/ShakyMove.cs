using UnityEngine;
/// <summary>
/// Shakes the object around where it started by up to ShakyAmount each frame, as shakyZoom shakes the
/// zoom.
/// </summary>
[System.Serializable]
public class ShakyMove : MonoBehaviour
{
	public float ShakyAmount;
	Vector3 FirstPos;
	public void Start ()
	{
		FirstPos=transform.position;
	}
	public void Update ()
	{
		transform.position=FirstPos+new Vector3(Random.Range(-ShakyAmount,ShakyAmount),Random.Range(-ShakyAmount,ShakyAmount),0);
	}
}
