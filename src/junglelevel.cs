/*
 * Draws the jungle level-select screen in OnGUI, scaled from a 1280 by 800 layout. It shows back
 * and jungle buttons plus level buttons that appear only once PlayerPrefs marks them unlocked;
 * locked levels show a texture instead.
 */
using UnityEngine;

public class junglelevel : MonoBehaviour {
    public GUIStyle backimgbgr;
    public Rect backimg;
    public GUIStyle panelbgr;
    public Rect panel;
    public GUIStyle level1bgr;
    public Rect level1;
    public GUIStyle leve21bgr;
    public Rect level2;
    public GUIStyle level2bgrlock;
    public Rect level2lock;
    public GUIStyle level3bgrlock;
    public Rect level3lock;
    public GUIStyle jungleStyele;
    public Rect jungleR;
    public GUIStyle backStyele;
    public Rect backR;
    public Texture2D leveltex2;
    public Rect levelr2;
    public Texture2D leveltex3;
    public Rect levelr3;
    public float width = 1280;
   public float height = 800;

	// Use this for initialization
	void Start () {
	
	}
	
    void OnGUI()
    {
        // Example: a 1920 by 1200 screen gives ratiox 1.5 and ratioy 1.5, so every Rect authored
        // for 1280 by 800 is stretched to fit.
        float ratiox = Screen.width / width;
        float ratioy = Screen.height / height;
        
        GUI.matrix=Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(ratiox,ratioy,1));
        GUI.Box(backimg, string.Empty, backimgbgr);
        GUI.Box(panel, string.Empty, panelbgr);
        
        if (GUI.Button(backR, string.Empty, backStyele))
        {
            Application.LoadLevel(14);
        }
        if (GUI.Button(jungleR, string.Empty, jungleStyele))
        {
            Application.LoadLevel(1);
        }

        // GetInt returns 0 for a missing key, so on a fresh install both levels stay locked.
        // Level2 needs l1 equal to 1 and Level3 needs l2 equal to 2.
        if (PlayerPrefs.GetInt("l1")==1)
        {
            if (GUI.Button(level1, string.Empty, level1bgr))
           {
            Application.LoadLevel("Level2");
           }
        }
        else
        {
            GUI.DrawTexture(levelr2, leveltex2);
        }
        if (PlayerPrefs.GetInt("l2")==2)
      {
        if (GUI.Button(level2, string.Empty, leve21bgr))
        {
            Application.LoadLevel("Level3");
        }
      }
      else
      {
          GUI.DrawTexture(levelr3, leveltex3);
      }
    
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
