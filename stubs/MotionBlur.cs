// Stand-in for the camera's motion blur image effect: a renderer's part, so it only holds its amount.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount;
}
