/*
 * Shows a mission briefing that pauses the game and disables the HUD and control components until
 * the player presses the okay button. After that, Update restores normal time and re-enables them.
 */
using UnityEngine;

public class leveldescription : MonoBehaviour 
{
	
	public int GameScore;
    public Rect des;
    public GUIStyle desBGR;
    
   
    public float timer;
    public Rect okay;
    public GUIStyle okayBGR;
    public bool isokay;
    public float width = 1280;
   public float height = 800;
	// Use this for initialization
	void Start () 
	{
		timer = 10;
	}

    void OnGUI()
    {
        if (isokay==false)
        {
            float ratiox = Screen.width / width;
            float ratioy = Screen.height / height;
        
            GUI.matrix=Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(ratiox,ratioy,1));
            // Repeated on every OnGUI call while the briefing is open, so the listed components
            // stay disabled.
            GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
            GameObject.Find("Health").GetComponent<health>().enabled=false;
            GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
            GameObject.Find("Score").GetComponent<score>().enabled=false;
            GameObject.Find("Time").GetComponent<time>().enabled=false;
            
            GUI.Box(des, "In this Mission You have you Enter in Enemy Baseand \nkill atleast 4 enemies soliders and 3 vehicles \nin order to unlock \nother missions", desBGR);
            // Setting timeScale to 0 freezes time-based movement, but OnGUI and Update still run,
            // so the button can be pressed and the restore code in Update still executes.
            Time.timeScale = 0;
            if(GUI.Button(okay,string.Empty, okayBGR))
            {
                isokay=true;
            }
                
                
           
        }
    }
	
	// Update is called once per frame
	void Update () 
	{
        // Runs every frame once isokay is true, so timeScale stays 1 and the components stay
        // enabled after the briefing closes.
        if (isokay || timer <= 0)
        {
            Time.timeScale=1;
            GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = true;
            GameObject.Find("Health").GetComponent<health>().enabled=true;
            GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=true;
            GameObject.Find("Score").GetComponent<score>().enabled=true;
            GameObject.Find("Time").GetComponent<time>().enabled=true;
        }
    
	}
}
