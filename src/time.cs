/*
 * Counts down a time limit chosen by build index (1 to 12) and sets end1.isOver once it runs out.
 * It draws the rounded remaining seconds. While the game is not over it also shows interstitials,
 * the first one at start.
 */
using UnityEngine;

public class time : MonoBehaviour 
{
 	public GUIStyle timeBGR;
	public Rect times;
	
	public float width = 1280f;
	public float height = 800f;
	
	public float ttime;
	public bool check;
	public GameObject interstitial;
	public float timerforad;
	public bool ischecked;
	// Use this for initialization
	void Start () 
	{
		check = true;
		timerforad = 60f;
		if(Application.loadedLevel==1)
		{
			ttime = 160f;
		}
		if(Application.loadedLevel==2)
		{
			ttime = 220f;
		}
		if(Application.loadedLevel==3)
		{
			ttime=300f;
		}
		if(Application.loadedLevel==4)
		{
			ttime=250f;
		}
		if(Application.loadedLevel==5)
		{
			ttime=340f;
		}
		if(Application.loadedLevel==6)
		{
			ttime=300f;
		}
		if(Application.loadedLevel==7)
		{
			ttime=400f;
		}
		if(Application.loadedLevel==8)
		{
			ttime=400f;
		}
		if(Application.loadedLevel==9)
		{
			ttime=430f;
		}
		if(Application.loadedLevel==10)
		{
			ttime=410f;
		}
		if(Application.loadedLevel==11)
		{
			ttime=500f;
		}
		if(Application.loadedLevel==12)
		{
			ttime=500f;
		}
		ischecked = false;
		
		
		if(check==true)
		{
			check=false;
			interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// ttime normally steps from positive to negative, and isOver is set on the next frame. For
		// any other build index ttime stays exactly 0, so time freezes instead.
		if(ttime>0)
		{
			ttime-= Time.deltaTime;
		}else if(ttime==0)
		{	
			Time.timeScale = 0f;
		}else
		{
			end1.isOver = true;
		}
		if(end1.isOver==false)
		{
			timerforad-=Time.deltaTime;
			if(timerforad<=0f)
			{
				if(check==true)
				{
					check=false;
					interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
				}
				// Start's ad leaves check false, so the 60-second mark only re-arms it. Ads then
				// appear at 90 s and every 30 s after that.
				timerforad=30f;
				check=true;
			}
		}
	}
	
	void OnGUI ()
	{
		float globalScaleX = Screen.width / width;
		float globalScaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (globalScaleX, globalScaleY, 1));
		
		GUI.Box(times,"Time ",timeBGR);
		
		// The count is rounded for display, so 0.4 s left shows as 0.
		GUI.Label(times,"Time: " + Mathf.RoundToInt(ttime),timeBGR);
		
	}
}
