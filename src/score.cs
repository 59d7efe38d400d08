/*
 * Shows the running score and, for build indices 1 to 5, a target counter. When the score reaches
 * 100 points per target for the level, it disables pause, waits out a short countdown and sets the
 * completion state. Completion stores a PlayerPrefs key, freezes time, disables the HUD and input
 * components, and offers main-menu and next-scene buttons. JComandoBehavior raises GameScore and
 * count, and end1 reads GameScore.
 */
using UnityEngine;

public class score : MonoBehaviour 
{
    public float timer;
	public float width = 1280f;
	public float height = 800f;
	
    public GUIStyle scor;
	public Rect scoreR;
	
	/// <summary>
	/// Raised by 100 per killed commando, so 1200 in level 1 means all 12 targets.
	/// </summary>
	public int GameScore;
	
	public Rect comp;
	public GUIStyle compBGR;
	
	
	
	
	
	public bool compe;
	public Rect pscor;
	public GUIStyle pscoreBGR;
	
	public GUIStyle mainBGR;
	public Rect maintext;
	
	
	public GUIStyle nextBGR;
	public Rect next;
	
	
	
	public bool isnext;
	
	public float tim;
	
	public int count;
	
	public GUIStyle countBGR;
	public Rect counter;
	
	public GUIStyle countBGR2;
	public Rect counter2;
	
	public GUIStyle Gamebgr;
	public Rect gamepanel;
	public bool once;

	void Start () 
    {
		timer = 5f;
		once = true;
		this.GameScore = 0;
		compe = false;
		count = 0;
		// Delay between reaching the level's score and showing the completion panel.
		tim = 4.8f;
		
	}

	void Update()
	{
		
		
	}

	void OnGUI()
	{		
		
		float globalScaleX = Screen.width / width;
		float globalScaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (globalScaleX, globalScaleY, 1));
		
		
		GUI.Box (scoreR , "Score:" + GameScore , scor);
		
		
		
		// Threshold is 100 times the target count: level 1 needs 1200, level 2 1400, level 3 1500,
		// level 4 1600 and level 5 1700.
		if(Application.loadedLevel==1)
		{
			GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count) + "/12",countBGR);
			if(GameScore>=1200)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				
				// Decremented by the frame's deltaTime on each OnGUI call, which can happen more
				// than once per frame.
				tim -= Time.deltaTime;
				
				if(tim<=0)
				{
				 compe = true;
					// Keys "l1" through "l5" get values 1 through 5. Once time is frozen, tim
					// stays at or below 0, so the key is written again on every pass.
					PlayerPrefs.SetInt("l1",1);
				}
			}
		}
		
		
		
		
		
		
		
		if(Application.loadedLevel==2)
		{
			GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count) + "/14",countBGR);
			if(GameScore>=1400)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
					
					tim -= Time.deltaTime;
					if(tim<=0)
					{
					compe = true;
					PlayerPrefs.SetInt("l2",2);
				}
			}
		}
		
		if(Application.loadedLevel==3)
		{
			GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count) + "/15",countBGR);
			if(GameScore>=1500)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
					
					tim -= Time.deltaTime;
					
					if(tim<=0)
					{
						compe = true;
						PlayerPrefs.SetInt("l3",3);
					}
				}
			}

		if(Application.loadedLevel==4)
		{
			GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count) + "/16",countBGR);
			if(GameScore>=1600)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
					
					tim -= Time.deltaTime;
					
					if(tim<=0)
					{
						compe = true;
					PlayerPrefs.SetInt("l4",4);
					}
				}
			}

		if(Application.loadedLevel==5)
		{
			GUI.Box(counter,"Targets  "+Mathf.RoundToInt(count) + "/17",countBGR);
			if(GameScore>=1700)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
					
					tim -= Time.deltaTime;
					if(tim<=0)
					{
						compe = true;
					PlayerPrefs.SetInt("l5",5);
					}
				}
			}

		if(compe == true)
		{	
			// Completion freezes time; the main-menu button restores timeScale to 1 before
			// loading.
			Time.timeScale = 0f;
			
			
				GameObject.Find ("Pause & Quit").GetComponent<PauseGame> ().enabled = false;
				GameObject.Find ("Health").GetComponent<health> ().enabled = false;
				GameObject.Find ("CF-FPP").GetComponent<TouchController> ().enabled = false;
				GameObject.Find ("Time").GetComponent<time> ().enabled = false;
			
			
			// The return value is ignored, so this only draws a panel.
			GUI.Button(comp,"",compBGR);
			
			GUI.Box(gamepanel,"",Gamebgr);
			
			GUI.Box(pscor,"Your score is : " + GameScore ,pscoreBGR);
			GUI.Box (counter2,"",countBGR2);
				if(GUI.Button(maintext,"",mainBGR))
				{
					Time.timeScale = 1f;
					Application.LoadLevel("MainMenu");
				}
			
				// Next leads to levels2 through levels5 in turn; from level 5 it returns to
				// MainMenu.
				if(Application.loadedLevel==1)
				{
					if(GUI.Button(next,"",nextBGR))
					{	
						Application.LoadLevel("levels2");
					}
				}
				
				if(Application.loadedLevel==2)
				{
					if(GUI.Button(next,"",nextBGR))
					{	
						Application.LoadLevel("levels3");
					}
				}
				
				if(Application.loadedLevel==3)
				{
					if(GUI.Button(next,"",nextBGR))
					{	
						Application.LoadLevel("levels4");
					}
				}
				
				if(Application.loadedLevel==4)
				{
					if(GUI.Button(next,"",nextBGR))
					{	
						Application.LoadLevel("levels5");
					}
				}
				
				if(Application.loadedLevel==5)
				{
					if(GUI.Button(next,"",nextBGR))
					{	
						Application.LoadLevel("MainMenu");
					}
				}
		}
		
	}
}
