/*
 * Walks a commando around three points in a loop and stops to face and fire at the player once
 * within 70 units. After one hit it dies and credits the score object once. It publishes its
 * player distance and firing state in static fields that JComandoShoot reads, so with several
 * commandos the one updated last each frame decides those values.
 */
using UnityEngine;

public class JComandoBehavior : MonoBehaviour
{
	public GameObject point1, point2, point3;
	public float distance3;
	public static float distance4;
	public GameObject player;
	public float distance1;
	public float distance2;
	public float speed;
	public int movepoint;
	public float firstshoot;
	public bool togglegamescore;
	public GameObject scorer;
	public static bool isfiring;
	public float runspeed;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find("Player");
		firstshoot=0;
		movepoint = 1;
		speed = 3f;
		togglegamescore=true;
		isfiring = false;
		runspeed = 8f;
	}
	
	/// <summary>
	/// Each hit adds one; Update treats any count of 1 or more as death.
	/// </summary>
	private void HitByBullet()
	{
		firstshoot++;
		Debug.Log("Firstshhot is add");
	}
	
	// Update is called once per frame
	void Update ()
	{
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,point3.transform.position);
		distance4 = Vector3.Distance(transform.position,player.transform.position);
		
		// Coming within 6 units of a point advances the target 1→2→3→1. The checks run in order,
		// so if two points are in range the later one wins.
		if(distance1<6f)
		{
			movepoint=2;
		}
		if(distance2<6f)
		{
			movepoint=3;
		}
		if(distance3<6f)
		{
			movepoint=1;
		}
		
		
		// Patrols only while unhit and farther than 70 units; at exactly 70 the firing branch
		// below applies.
		if(firstshoot==0&& distance4>70f)
		{	
		isfiring=false;
			if(movepoint==1)
			{
				animation.Play("Walking");
				
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position,speed*Time.deltaTime);
				
				transform.LookAt(point1.transform.position);
				
			}
			
			if(movepoint==2)
			{
				animation.Play("Walking");
				
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position,speed*Time.deltaTime);
				
				transform.LookAt(point2.transform.position);
			}
			
			if(movepoint==3)
			{
				animation.Play("Walking");
				
				transform.position = Vector3.MoveTowards(transform.position, point3.transform.position,speed*Time.deltaTime);
				
				transform.LookAt(point3.transform.position);
			}
		}
		if(firstshoot==0 && distance4<=70f)
		{
			isfiring=true;
			transform.LookAt(player.transform.position);
			
			animation.Play("Fire_standing");
		}
		if(firstshoot>=1f)
		{
		isfiring = false;
			animation.Play("Daying_on_belt");
			Destroy(gameObject,1.5f);
			// Death keeps this branch running every frame until the delayed Destroy. The toggle
			// makes sure the 100 points and the target count are added once.
			if(togglegamescore)
			{
				
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore += 100;
				
				scorer.GetComponent<score>().count++;
				togglegamescore = false;
			}
		}
	}
}
