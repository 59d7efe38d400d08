/*
 * Fires twin bullets whenever helibehaviour2's static isfiring1 is true, distance4 is at most 10
 * and distance6 lies in one of five non-overlapping bands. The matching band sets the bullet speed
 * and counts down the shared timer. When the timer reaches zero it spawns two bullet clones and
 * one muzzle flash, then reloads the timer. When no band matches, the timer does not tick and
 * keeps its value.
 */
using UnityEngine;

public class helishoot2 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public GameObject point1;
	/// <summary>
	/// One countdown shared by all five bands, so any remainder carries over into whichever band is
	/// entered next.
	/// </summary>
	public float timer;
		
	void Start () {
		timer = 4;
		// Each band sets speed before it can fire, so no bullet ever uses 225.
		speed = 225f;
	}
	
	void Update () {
			// Band (60, 75] at speed 200. Example: with distance6 = 70 the timer falls from 4, a
			// volley flies on the frame it reaches zero, and the next volley follows 2 seconds
			// later.
			if(helibehaviour2.isfiring1 && helibehaviour2.distance4 <= 10 && helibehaviour2.distance6 > 60 && helibehaviour2.distance6 <= 75)
			{	
				speed = 200;
				timer -= Time.deltaTime;

				if(timer <= 0)
				{
					// This clone spawns at point1 with point1's rotation. Both velocities below
					// are the helicopter's local +Z times speed, so the two bullets fly parallel
					// along the helicopter's forward axis.
					Rigidbody bulletclone1 = Instantiate(bullet,point1.transform.position, point1.transform.rotation) as Rigidbody;
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone1.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					
					// One muzzle flash, at point only, is spawned for the two bullets.
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 2;
				}
			}
			// Band (50, 60] at speed 170, the only band that reloads 3 seconds instead of 2.
			if(helibehaviour2.isfiring1 && helibehaviour2.distance4 <= 10 && helibehaviour2.distance6 > 50 && helibehaviour2.distance6 <= 60 )
			{	
				
				speed = 170;
				timer -= Time.deltaTime;

				if(timer <= 0)
				{
					Rigidbody bulletclone1 = Instantiate(bullet,point1.transform.position, point1.transform.rotation) as Rigidbody;
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone1.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 3;
				}
			}
        if(helibehaviour2.isfiring1 && helibehaviour2.distance4 <= 10 && helibehaviour2.distance6 > 35 && helibehaviour2.distance6 <= 50)
			{	
				speed = 150;
				timer -= Time.deltaTime;

				if(timer <= 0)
				{
					Rigidbody bulletclone1 = Instantiate(bullet,point1.transform.position, point1.transform.rotation) as Rigidbody;
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone1.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 2;
				}
			}
        if(helibehaviour2.isfiring1 && helibehaviour2.distance4 <= 10 && helibehaviour2.distance6 > 20 && helibehaviour2.distance6 <= 35)
			{	
				speed = 120;
				timer -= Time.deltaTime;

				if(timer <= 0)
				{
					Rigidbody bulletclone1 = Instantiate(bullet,point1.transform.position, point1.transform.rotation) as Rigidbody;
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone1.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 2;
				}
			}
        // Band (0, 20] at speed 100; a distance6 of exactly 0 matches no band.
        if(helibehaviour2.isfiring1 && helibehaviour2.distance4 <= 10 && helibehaviour2.distance6 > 0 && helibehaviour2.distance6 <= 20)
			{	
				speed = 100;
				timer -= Time.deltaTime;

				if(timer <= 0)
				{
					Rigidbody bulletclone1 = Instantiate(bullet,point1.transform.position, point1.transform.rotation) as Rigidbody;
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone1.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 2;
				}
			}

	}
}
