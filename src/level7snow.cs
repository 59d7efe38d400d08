/*
 * Runs an opening approach. Start disables the controls and HUD components, then after a 3 second
 * wait the object drives toward point at 50 units per second. Once within 10 units it re-enables
 * those components and hides the Mi24heli object.
 */
using UnityEngine;

public class level7snow : MonoBehaviour {
    
	public GameObject point;
	public float pointdis;
	public float speed;
	public float tim;
	// Use this for initialization
	void Start () {
	
		speed = 50;
		tim = 3;
		GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
		GameObject.Find("Score").gameObject.GetComponent<score>().enabled = false;
		GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
		GameObject.Find("Time").gameObject.GetComponent<time>().enabled = false;
		GameObject.Find("Health").gameObject.GetComponent<health>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		pointdis = Vector3.Distance(transform.position, point.transform.position);
		
		if(pointdis >= 10)
		{
			tim -= Time.deltaTime;
			
			if(tim <= 0)
			{
				animation.Play("Roatation+ Wheels");
				transform.LookAt(point.transform.position);
			    transform.position = Vector3.MoveTowards(transform.position, point.transform.position , speed * Time.deltaTime);
			}
		}
		else if(pointdis < 10 )
		{
			tim -= Time.deltaTime;
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled = true;
			GameObject.Find("Time").gameObject.GetComponent<time>().enabled = true;
			GameObject.Find("Health").gameObject.GetComponent<health>().enabled = true;
			GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = true;
			
			// tim is already at or below zero when arrival follows the approach, so Mi24heli is
			// hidden on the first frame within 10 units. If the object starts within 10 units, the
			// 3 second wait applies here instead.
			if(tim<=0)
			{
				GameObject.Find("Mi24heli").SetActive(false);
			}
			
		}
	}
}
