/*
 * Drives a weapon selection screen. OnGUI draws buttons laid out for 1280x800, and the two counter
 * buttons step gunnumber up or down. Update shows the model that matches gunnumber and sets the
 * static gun1, gun2 and gun3 flags that gundisable reads. It also orbits this transform around gun
 * at 20 degrees per second.
 */
using UnityEngine;

public class guncamera : MonoBehaviour {

		public GameObject dunone;
		public GameObject duntwo;
		public GameObject dunthree;
		public GameObject dunfour;
		public GUIStyle countBGR;
		public  Rect counter;
		public int gunnumber;
		public GUIStyle countBGR1;
		public  Rect counter1;
		public GUIStyle equipBGR;
		public  Rect equip;
		public GUIStyle rangeBGR;
		public  Rect range;
		public GUIStyle rangeBGR1;
		public  Rect range1;
		public GUIStyle rangeBGR2;
		public  Rect range2;
		public GUIStyle powerBGR;
		public  Rect power;
		public GUIStyle playbgr;
		public  Rect play;
		public bool men;
		public  static bool  gun1;
		 public  static bool  gun2;
		public  static bool  gun3;
		public GUIStyle backBGR;
		public  Rect back;
		public float width = 1280; // This is your game's fixed screen width
		public float height = 800;    
	public Transform gun;
void Start()
{	

		gun1=false;
		gun2=false;
		gun3=false;
		
		gunnumber =0;
		// GameObject.Find only returns active objects, so these four models must be active when
		// Start runs, or the SetActive calls below hit null.
		dunone = GameObject.Find("pistol_model");
		duntwo = GameObject.Find("M4_model");
		dunthree = GameObject.Find("shotgun_model");
		dunfour = GameObject.Find("M4A1 Sopmod");
		
		dunone.SetActive(false);
		duntwo.SetActive(false);
		dunthree.SetActive(false);
		dunfour.SetActive(true);
		

}
	
	void OnGUI(){
		
		// Scale factors map the fixed 1280x800 design rects onto the real screen: on 1920x1080, rx
		// = 1.5 and ry = 1.35, so a Rect at x = 100 draws at 150 pixels.
		float rx = Screen.width / width;
            	float ry = Screen.height / height;
            	
            	
            	GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(rx, ry, 1));
            	
        if(GUI.Button(play,"",playbgr)){
			Application.LoadLevel(14);
		
		}
		 GUI.Box(power,"",powerBGR);
		if( GUI.Button(equip, "",equipBGR)){
		}
		if(GUI.Button(back,"",backBGR)){
			Application.LoadLevel(0);
		
		}
		if( GUI.Button(counter, "",countBGR)){
		  gunnumber++;
		}
		 if( GUI.Button(counter1, "",countBGR1)){
		   
		  gunnumber--;
		}
		
		// Index 3 and negative values reuse range1, and 4 or more is wrapped back to 0 here in the
		// same frame the click happened.
		if(gunnumber==0){
		 GUI.Box(range,"",rangeBGR);
		
		}else if(gunnumber==1){
		
		 GUI.Box(range1,"",rangeBGR1);
		}else if(gunnumber==2){
		
		 GUI.Box(range2,"",rangeBGR2);
		}else if(gunnumber==3){
		 GUI.Box(range1,"",rangeBGR1);
		
		}else if(gunnumber>=4 ){
		 gunnumber=0;
		GUI.Box(range,"",rangeBGR);
		
		
		}
		else if(gunnumber<0){
		
		
		GUI.Box(range1,"",rangeBGR1);
		}
		
		
		
	}
	
	
	
	
	 void Update()
	{	
	
	transform.RotateAround (gun.position, Vector3.up, 20 * Time.deltaTime);
		// Every flag is cleared each frame before one is set, so at most one is true; index 3
		// (dunfour) also reports gun2.
		gun1=gun2=gun3=false;
		if(gunnumber==0){
		duntwo.SetActive(false);
		dunthree.SetActive(false);
		dunfour.SetActive(false);
		dunone.SetActive(true);
		gun1=true;
		}
		else if (gunnumber==1){
		
		duntwo.SetActive(true);
		dunthree.SetActive(false);
		dunfour.SetActive(false);
		dunone.SetActive(false);
		gun2=true;
		}
		
		else if (gunnumber==2){
		
		duntwo.SetActive(false);
		dunthree.SetActive(true);
		dunfour.SetActive(false);
		dunone.SetActive(false);
		gun3=true;
		}
		
		else if (gunnumber==3){
		
		duntwo.SetActive(false);
		dunthree.SetActive(false);
		dunfour.SetActive(true);
		dunone.SetActive(false);
		gun2=true;
		}
		else if(gunnumber>=4){
		
		// The wrap only corrects the index; models keep last frame's state until the next Update,
		// where 0 shows dunone and 3 shows dunfour.
		gunnumber=0;
		gun1=true;
		}
		else if(gunnumber<0){
		
		gunnumber=3;
		gun2=true;
		}
		
	
	
		
		
		
	
	
	
	
	}
	
}
