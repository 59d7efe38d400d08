/*
 * Draws one back button, scaled from a 1280x800 layout, that loads scene index 0. The men flag set
 * on the click also makes Update request that same load on each later frame until the scene
 * changes.
 */
using UnityEngine;

public class gunguiselection : MonoBehaviour {
		public bool men;
		 public GUIStyle backBGR;
		  public  Rect back;
		public float width = 1280; // This is your game's fixed screen width
		public float height = 800;    
	
	void Start()
	{	
	
	men=false;
	}
	
	void OnGUI(){
	
	float rx = Screen.width / width;
          float ry = Screen.height / height;
            	
            	
            	GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(rx, ry, 1));
            	
				if(GUI.Button(back,"",backBGR)){
					men=true;
					Application.LoadLevel(0);
		
		}
	
	
	}
	
	void Update()
	{	
		if (men){
		Application.LoadLevel(0);
		}
	}
}
