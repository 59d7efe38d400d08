/*
 * Fires single bullets tied to JComandoBehavior's static isfiring and distance4, with the same
 * banded speeds and 1 second reload as jComandoShoot2. Each frame at most one band matches. That
 * band sets speed, counts down the shared timer and, at zero, spawns one bullet and a muzzle flash
 * at point.
 */
using UnityEngine;

public class jComandoSoot4 : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	public Transform target;
	// Use this for initialization
	void Start () {
		// The first shot comes 4 seconds after the first matching frame; the timer only falls
		// while a band matches.
		timer = 4;
		speed = 85f;
	}
	
	// Update is called once per frame
	void Update () {
		// Band (70, 85] at speed 75. Example: with timer 0.01 and a frame delta of 0.02, the timer
		// goes to -0.01, a bullet fires and the timer becomes 1, so the overshoot is dropped
		// rather than carried.
		if(JComandoBehavior.isfiring && JComandoBehavior.distance4 > 70 && JComandoBehavior.distance4 <= 85)
			{
				speed = 75;
				timer -= Time.deltaTime;
				
				if(timer <= 0)
				{
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1;
				}
			}
			if(JComandoBehavior.distance4 > 60 && JComandoBehavior.distance4 <= 70 && JComandoBehavior.isfiring)
			{
				speed = 55;
				timer -= Time.deltaTime;
				if(timer <= 0)
				{
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1;
				}
			}
			// Both ends are inclusive, so exactly 40 and 60 land here rather than in the
			// neighbouring bands.
			if(JComandoBehavior.distance4 >= 40 && JComandoBehavior.distance4 <= 60 && JComandoBehavior.isfiring)
			{
				speed = 48;
				timer -= Time.deltaTime;
				if(timer <= 0)
				{
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1;
				}
			}
			if(JComandoBehavior.distance4 > 25 && JComandoBehavior.distance4 < 40 && JComandoBehavior.isfiring)
			{
				speed = 25;
				timer -= Time.deltaTime;
				if(timer <= 0)
				{
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1;
				}
			}
			// Band (0, 25] gives the slowest bullets, at speed 10.
			if(JComandoBehavior.distance4 > 0 && JComandoBehavior.distance4 <= 25 && JComandoBehavior.isfiring)
			{
				speed = 10;
				timer -= Time.deltaTime;
				if(timer <= 0)
				{
					Rigidbody bulletclone = Instantiate(bullet,point.transform.position, transform.rotation) as Rigidbody;
					bulletclone.velocity = transform.TransformDirection(new Vector3(0,0,speed));
					Instantiate(Muzzle,point.transform.position,transform.rotation);
					timer = 1;
				}
			}

	}
}
