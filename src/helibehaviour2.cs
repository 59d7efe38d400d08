/*
 * Patrols the waypoint loop until the first hit, but only in scene indices 4 and 5, then flies to
 * point4 and holds there facing player with its own static isfiring1 set. Hits arrive through
 * HitByBullet, and at twelve the object stops firing, plays "Land Gear DOWN", is destroyed after
 * two seconds and awards 100 points once. Its static distance4, distance6 and isfiring1 are
 * separate from those in helibehaviour1.
 */
using UnityEngine;

public class helibehaviour2 : MonoBehaviour
{
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject pointt;
	public float distance3;
	/// <summary>
	/// Static, so all instances share one value, overwritten each frame by whichever instance
	/// updates.
	/// </summary>
	public static  float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float distance5;
	public static float  distance6;
	public float firstshoot;
	public static  bool  isfiring1;
	/// <summary>
	/// Blend rate for the attack-phase rotation Lerps; Start sets it to 14.
	/// </summary>
	float turnspeed;
	
	public float speed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject point;
	public float timessss;
		void Start()
		{

		 // Every MoveTowards step uses 5 units per second, against 12 in helibehaviour1.
		 speed = 5;
		player = GameObject.Find("Player");
		firstshoot=0;
		movepoint = 1;
		scorer = GameObject.Find("Score");
		isfiring1 =false;
		timessss = 7;
		togglegamescore=true;
		turnspeed = 14f;

		}
		
		void HitByBullet()
		{
		firstshoot++;
		Instantiate(bullet,point.transform.position,transform.rotation);
		}

		void Update()
		{
			
		if(Application.loadedLevel==4 || Application.loadedLevel ==5){
		 distance1 = Vector3.Distance(transform.position, point1.transform.position);
		
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		
		distance3 = Vector3.Distance(transform.position, point3.transform.position);

		
		distance4 = Vector3.Distance(transform.position, point4.transform.position);
			
		distance5 = Vector3.Distance(transform.position, point5.transform.position);
	
		distance6 = Vector3.Distance(transform.position, player.transform.position);
	
		// Same loop as helibehaviour1: point1, point2, point3, point5, each switch made on
		// arriving within 3 units.
		if (distance1<3)
			movepoint = 2; 
			
		if (distance2<3)
			movepoint= 3;
			
		if (distance3<3)
			movepoint= 4;	
			
		
		if (distance5<3)
			movepoint = 1;
	
		if(firstshoot==0){
		if(movepoint == 1)
			{
				animation.Play("Roatation+ Wheels");
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position,speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
		
		if(movepoint == 2)
			{
				animation.Play("Roatation+ Wheels");
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position,speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);
				
			}
			
		if(movepoint ==3)
			{
				animation.Play("Roatation+ Wheels");
				transform.position = Vector3.MoveTowards(transform.position, point3.transform.position,speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);
				
			}
		
		if(movepoint == 4 )
			{
				animation.Play("Roatation+ Wheels");
				transform.position = Vector3.MoveTowards(transform.position,point5.transform.position,speed * Time.deltaTime);
				transform.LookAt(point5.transform.position);
				
			}
				
		
		}
		
		else if(firstshoot >=1 && firstshoot <=12)
			{
			
			// Runs for 1 to 12 hits inclusive; at exactly 12 it can set isfiring1 here and the
			// block below clears it in the same frame.
			if(distance4 > 10){
				animation.Play("Roatation+ Wheels");
				// LookAt replaces this Lerp toward point4's rotation in the same frame.
				transform.rotation = Quaternion.Lerp(transform.rotation,point4.transform.rotation,turnspeed * Time.deltaTime);
				
				transform.position = Vector3.MoveTowards(transform.position, point4.transform.position,speed * Time.deltaTime);
				transform.LookAt(point4.transform.position);
				
			}
				if(distance4 <= 10)
			{
		
				animation.Play("Roatation+ Wheels");
				isfiring1 = true;
				transform.rotation = Quaternion.Lerp(transform.rotation,player.transform.rotation,turnspeed * Time.deltaTime);
				transform.LookAt(player.transform.position);
				
				
			}
		
		
			}
		
		
		// togglegamescore limits the bullet1 spawn, 100-point award and count increment to one
		// frame, though Destroy is requested again each frame of the two-second delay.
		if(firstshoot>=12) 
		{
				isfiring1 = false;
				animation.Play("Land Gear DOWN");
				
			
			Destroy(gameObject,2);
				if(togglegamescore)
				{
				Instantiate(bullet1,point.transform.position,transform.rotation);
				Debug.Log ("Score is increased");
				
				scorer.GetComponent<score>().GameScore +=100;
				 scorer.GetComponent<score>().count ++;
				
				
				
				togglegamescore =false;
				
				}
		
		}
		
		}
		
		
		
	}
	
}
