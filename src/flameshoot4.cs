/*
 * Fires Rigidbody projectiles from point on a repeating countdown while
 * jComandoBehaviour3.isfiring is set, picking the launch speed from the band that
 * jComandoBehaviour3.distance4 falls in. The five bands do not overlap, so each Update runs at
 * most one of them. That band counts timer down, and when it reaches zero it spawns a bullet and a
 * Muzzle object and restarts the countdown at one second.
 */
using UnityEngine;

public class flameshoot4 : MonoBehaviour
{

	public float speed;
	
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	
	public GameObject point;
	public float timer;

		void Start()
		{
				// The first shot comes after two seconds of firing time; every later reset uses 1,
				// so only the first interval is longer.
				timer = 2.0f;
				speed = 50;
		}
	
	void Update(){
	
	// Farther bands launch faster: distance4 = 80 gives speed 75, distance4 = 30 gives 25. At 0 or
	// below, or above 90, no band matches and timer stops counting.
	if(jComandoBehaviour3.isfiring && jComandoBehaviour3.distance4 > 70 && jComandoBehaviour3.distance4 <= 90){
			speed = 75;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		// The local +Z vector scaled by speed is turned into world space, so shots travel along
		// this object's forward axis, not toward player.
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 1;
		}
		}
		if(jComandoBehaviour3.distance4 > 60 && jComandoBehaviour3.distance4 <= 70 && jComandoBehaviour3.isfiring){
			speed = 55;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 1;
		}
		}
		if(jComandoBehaviour3.distance4 >= 40 && jComandoBehaviour3.distance4 <= 60 && jComandoBehaviour3.isfiring){
			speed = 48;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 1;
		}
		}
		if(jComandoBehaviour3.distance4 > 25 && jComandoBehaviour3.distance4 < 40 && jComandoBehaviour3.isfiring){
			speed = 25;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 1;
		}
		}
		if(jComandoBehaviour3.distance4 > 0 && jComandoBehaviour3.distance4 <= 25 && jComandoBehaviour3.isfiring){
			speed = 10;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 1;
		}
		}
		
		// This branch does nothing, so timer keeps its partial countdown and firing resumes from
		// it when isfiring turns true again.
		if(!jComandoBehaviour3.isfiring){
		
		
		}
		
		
		
	}
}
