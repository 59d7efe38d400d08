/*
 * Draws a pause button scaled from a 1280 by 800 layout; pausing sets time scale to 0 and shows
 * resume and quit, each restoring scale 1, quit before loading MainMenu.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour 
{
	public float width = 1280f;
	public float height = 800f;
	
	public GUIStyle pauseBGR;
	public Rect pause;
	
	public GUIStyle resumeBGR;
	public Rect resume;
	
	public GUIStyle quitBGR;
	public Rect quit;
	
	public bool ispaused;
	
	void OnGUI()
	{
		// On a 1920 by 1200 screen both scales are 1.5.
		float globalScaleX = Screen.width / width;
		float globalScaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (globalScaleX, globalScaleY, 1));
		
		if(ispaused == false)
		{
			if(GUI.Button(pause,"",pauseBGR))
			{
				ispaused = true;
				Time.timeScale = 0f;
			}
		}
		else
		{
			Time.timeScale = 0f;
			if(GUI.Button(resume,"",resumeBGR))
			{
				ispaused = false;
				Time.timeScale = 1f;
			}
			if(GUI.Button(quit,"",quitBGR))
			{
				Time.timeScale = 1f;
				Application.LoadLevel("MainMenu");
			}
		}
	}
}
