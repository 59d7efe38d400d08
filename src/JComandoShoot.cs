/*
 * Fires bullets from a muzzle point while JComandoBehavior's static isfiring flag is set, picking
 * bullet speed from the static player distance, with faster bullets at longer range. One timer
 * serves every band: the first shot waits 4 seconds, then shots come once per second. The timer
 * counts down only on frames where some band matches.
 */
using UnityEngine;

public class JComandoShoot : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	// Use this for initialization
	void Start () {
		timer=4f;
		speed = 110;
	}
	
	// Update is called once per frame
	void Update () {
	// Bands are (70,85] speed 75, (60,70] 55, [40,60] 48, (25,40) 25 and (0,25] 10. No two
	// overlap, so at most one fires per frame.
	if(JComandoBehavior.isfiring && JComandoBehavior.distance4>70f && JComandoBehavior.distance4<=85)
		{
			speed=75f;
		timer-=Time.deltaTime;
		if(timer<=0)
		{
			// Instantiating a Rigidbody returns the clone's Rigidbody. The velocity is local +z
			// scaled by speed, converted to world space.
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection( new Vector3(0, 0,speed));
			Instantiate (Muzzle,point.transform.position,transform.rotation);
			
			// For example, at distance 50 the first bullet leaves after 4 s at speed 48, and
			// another follows every second.
			timer=1f;
			
		}
	}
	
		if(JComandoBehavior.distance4>60f && JComandoBehavior.distance4<=70f && JComandoBehavior.isfiring)
		{
			speed=55f;
		timer-=Time.deltaTime;
		if(timer<=0)
		{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection( new Vector3(0, 0,speed));
			Instantiate (Muzzle,point.transform.position,transform.rotation);
			
			timer=1f;
			
		}
	}
		if(JComandoBehavior.distance4>=40f && JComandoBehavior.distance4<=60f && JComandoBehavior.isfiring)
		{
			speed=48f;
		timer-=Time.deltaTime;
		if(timer<=0)
		{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection( new Vector3(0, 0,speed));
			Instantiate (Muzzle,point.transform.position,transform.rotation);
			
			timer=1f;
			
		}
	}
	if(JComandoBehavior.distance4>25f && JComandoBehavior.distance4<40f &&JComandoBehavior.isfiring)
	{
		speed=25f;
		timer-=Time.deltaTime;
		if(timer<=0)
		{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection( new Vector3(0, 0,speed));
			Instantiate (Muzzle,point.transform.position,transform.rotation);
			
			timer=1f;
			
		}
	}
	if( JComandoBehavior.distance4>0 && JComandoBehavior.distance4 <= 25f && JComandoBehavior.isfiring)
	{	
		speed=10f;
		timer-=Time.deltaTime;
		if(timer<=0)
		{
			Rigidbody clone = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection( new Vector3(0, 0,speed));
			Instantiate (Muzzle,point.transform.position,transform.rotation);
			
			timer=1f;
			
		}
	}
	
	}
}
