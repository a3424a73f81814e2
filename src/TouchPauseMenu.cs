using UnityEngine;
/// <summary>
/// The on-screen pause button: a tap pauses the game, another resumes it.
/// </summary>
[System.Serializable]
public class TouchPauseMenu : MonoBehaviour
{
	public Texture PauseIcon;
	bool paused;
	public void OnGUI ()
	{
		GUIUtility.ScaleAroundPivot(new Vector2(Screen.width/800.0f,Screen.height/480.0f), Vector2.zero);
		if(GUI.Button(new Rect(10,10,64,64),PauseIcon,string.Empty))
		{
			paused=!paused;
			Time.timeScale=paused ? 0 : 1;
		}
	}
}
