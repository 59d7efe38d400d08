/*
 * Shows the game-over screen once the static isOver flag is set, which the time class does when
 * its countdown runs out. That screen freezes time, disables the pause, timer, score, health and
 * touch components, and shows an interstitial once. It also offers main-menu and restart buttons.
 */
using UnityEngine;

public class end1 : MonoBehaviour 
{
	public float width = 1280f;
	public float height = 800f;
	
	public GUIStyle backimg1;
	public Rect backimg;
	
	public static bool isOver;
	
	public GUIStyle restartBGR;
	public Rect restart;
	
	public GUIStyle mainBGR;
	public Rect maintext;
	public bool ismain;
	
	public Rect panel;
	public GUIStyle panelBGR;
	
	public GUIStyle over;
	public Rect overR;
	
	bool toggleScore = false;
	
	int once1 =0;
	
	public bool once=true;
public GameObject interstitial;
public Rect scor1;
	public GUIStyle score11;
	public GameObject scoreobject;	
public int totscore=0;
	
	void Awake ()
	{	
		
		isOver = false;
		ismain = false;
	
		toggleScore = false;
		once = true;
	}
	
	void Update()
	{
		// Copied each frame while this component runs, so the final screen can show the score
		// after the score component is disabled.
		totscore = GameObject.Find("Score").GetComponent<score>().GameScore;
		}
	
	void OnGUI()
	{
		// Layout is authored at 1280×800 and scaled to the screen; for example, 1920×1080 scales
		// rects by 1.5 and 1.35.
		float globalScaleX = Screen.width / width;
		float globalScaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (globalScaleX, globalScaleY, 1));
		
			if (isOver == true)
			{
			if(once==true)
			{
				once=false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled=false;
				GameObject.Find ("Time").GetComponent<time> ().enabled = false;
				GameObject.Find ("Score").GetComponent<score>().enabled = false;
				GameObject.Find("Health").GetComponent<health>().enabled = false;
				GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
								
				// Each button sets timeScale back to 1 before loading, so the loaded scene does
				// not start frozen.
				Time.timeScale = 0f;
				
				GUI.Label(backimg,"",backimg1);
				GUI.Box(overR,"",over);
				GUI.Label(scor1, " Score: " + totscore, score11);
				
				Debug.Log ("The score is " + totscore);
				GUI.Box(panel,"",panelBGR);
				
				if(GUI.Button(maintext," ",mainBGR))
				{	
					Time.timeScale = 1f;
					Application.LoadLevel("MainMenu");
					isOver = false;
				}
				
				
				if(GUI.Button(restart,"",restartBGR))
				{	
					Time.timeScale = 1f;
						isOver = false;
						Application.LoadLevel(Application.loadedLevel);
					
				}
			}
				
		}
}
