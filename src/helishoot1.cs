/*
 * Fires paired projectiles while helibehaviour1 reports isfiring1 and its distance4 is at most 10,
 * picking speed and reload from the band that distance6 to the player falls in. At most one band
 * matches per frame and it counts down the shared timer. At zero it spawns one Rigidbody bullet at
 * point1 with point1's rotation, one at point with this object's rotation and a Muzzle at point.
 * Bands: (60,75] speed 200, (50,60] 170, (35,50] 150, (20,35] 120, (0,20] 100.
 */
using UnityEngine;

public class helishoot1 : MonoBehaviour
{
	
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	
	public GameObject point;
	public GameObject point1;
	public float timer;
	
		void Start()
		{
		
				// The first volley comes after 4 seconds of firing time; speed 225 never reaches a
				// shot, because every firing branch sets speed first.
				timer = 4;
				speed = 225;
				

		}
	
	// Update is called once per frame
	void Update()
	{
	
	
	// At 0 or beyond 75 units no band matches and timer pauses at its current value rather than
	// resetting.
	if(helibehaviour1.isfiring1 && helibehaviour1.distance4 <=10 && helibehaviour1.distance6 > 60 && helibehaviour1.distance6 <= 75){
			speed = 200;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point1.transform.position,point1.transform.rotation) as Rigidbody;
		Rigidbody bullets1 = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		// Both velocities come from this object's forward axis, so the point1 bullet flies the
		// same way as the other and only starts with point1's rotation.
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		bullets1.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 2;
		}
		}
		if(helibehaviour1.isfiring1  && helibehaviour1.distance4 <= 10 && helibehaviour1.distance6 > 50 && helibehaviour1.distance6 <=60){
			speed = 170;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody  bullets = Instantiate(bullet,point1.transform.position,point1.transform.rotation) as Rigidbody ;
		Rigidbody  bullets1 = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody ;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		bullets1.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		// Only this band reloads in 3 seconds: with the player at 55 units it fires at speed 170
		// every 3 seconds, at 40 units at 150 every 2.
		timer = 3;
		}
		}
		if(helibehaviour1.isfiring1 && helibehaviour1.distance4 <= 10 && helibehaviour1.distance6 > 35 && helibehaviour1.distance6 <=50){
			speed = 150;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point1.transform.position,point1.transform.rotation) as Rigidbody ;
		Rigidbody bullets1 = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody ;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		bullets1.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 2;
		}
		}
		if(helibehaviour1.isfiring1 && helibehaviour1.distance4 <= 10 && helibehaviour1.distance6 > 20 && helibehaviour1.distance6 <=35){
			speed = 120;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point1.transform.position,point1.transform.rotation) as Rigidbody;
		Rigidbody bullets1 = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		bullets1.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 2;
		}
		}
		if( helibehaviour1.isfiring1 && helibehaviour1.distance4 <= 10 && helibehaviour1.distance6 > 0 && helibehaviour1.distance6 <=20){
			speed = 100;
		timer-=Time.deltaTime;
		if(timer <= 0){
		Rigidbody bullets = Instantiate(bullet,point1.transform.position,point1.transform.rotation) as Rigidbody ;
		Rigidbody bullets1 = Instantiate(bullet,point.transform.position,transform.rotation) as Rigidbody ;
		bullets.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		bullets1.velocity = transform.TransformDirection(new Vector3 (0,0,speed));
		Instantiate(Muzzle, point.transform.position, transform.rotation);
		timer = 2;
		}
		
		}
		
		
		
		
	
		
	
	
	}
}
