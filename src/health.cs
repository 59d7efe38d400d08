/*
 * Draws the health backdrop and logo boxes, scaled from a 1280×800 layout, and re-enables the
 * score component on each GUI pass.
 */
using UnityEngine;

public class health : MonoBehaviour 
{

	float width = 1280f;
	float height = 800f;
	
	

	public GUIStyle healthBGtext;
	public Rect healthBGR;
	
	public GUIStyle logoBG;
	public Rect logoBGR;
	
	public bool ischecked;
	
	void Start () 
	{
		ischecked = false;
	}
    
	void Update ()
	{
		
		
	}
	
	void OnGUI ()
	{
		
		
		
		float globalScaleX = Screen.width / width;
		float globalScaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (globalScaleX, globalScaleY, 1));
		
		
		
		// This runs on every OnGUI call, so the score component stays enabled for as long as this
		// one is.
		GameObject.Find("Score").GetComponent<score>().enabled = true;		
		GUI.Box (healthBGR, "" , healthBGtext);
		GUI.Box (logoBGR,"",logoBG);
		
	}
}
