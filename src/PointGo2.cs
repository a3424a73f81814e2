using UnityEngine;
/// <summary>
/// The player's tap-to-walk. On a press, click is true for that frame and hit becomes what lies under the
/// tapped point, kept until the next press. The player walks toward the tapped x unless DisableWalking.
/// </summary>
[System.Serializable]
public class PointGo2 : MonoBehaviour
{
	public static RaycastHit2D hit;
	public bool click;
	public bool DisableWalking;
	public float Speed;
	float TargetX;
	public PointGo2()
	{
		Speed=2;
	}
	public void Start ()
	{
		TargetX=transform.position.x;
	}
	public void Update ()
	{
		click=Input.GetMouseButtonDown(0);
		if(click)
		{
			Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			hit=Physics2D.Raycast(point,Vector2.zero);
			TargetX=point.x;
		}
		if(!DisableWalking)
		{
			float step=Speed*Time.deltaTime;
			float dx=TargetX-transform.position.x;
			transform.Translate(new Vector2(dx>0 ? System.Math.Min(dx,step) : System.Math.Max(dx,-step),0));
		}
	}
}
