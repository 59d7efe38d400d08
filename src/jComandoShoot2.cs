/*
 * Fires single bullets for a jComandoBehavior2 soldier, reading that class's static isfiring and
 * distance4 each frame. Five non-overlapping distance bands from 0 to 85 each set a bullet speed,
 * slower the closer the player is, and tick a timer. When the timer reaches zero, one bullet and a
 * muzzle flash spawn at point and the timer reloads to 1 second.
 */
using UnityEngine;

public class jComandoShoot2 : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	/// <summary>
	/// Shared by all bands and frozen when no band matches, so the first shot waits 4 seconds and
	/// later ones come about once a second.
	/// </summary>
	public float timer;
	public Transform target;
	// Use this for initialization
	void Start () {
		timer = 4;
		speed = 105f;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: distance4 = 80 falls in (70, 85], so bullets leave at speed 75 along the
		// shooter's local forward axis.
		if(jComandoBehavior2.isfiring && jComandoBehavior2.distance4 > 70 && jComandoBehavior2.distance4 <= 85)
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
			if(jComandoBehavior2.distance4 > 60 && jComandoBehavior2.distance4 <= 70 && jComandoBehavior2.isfiring)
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
			if(jComandoBehavior2.distance4 >= 40 && jComandoBehavior2.distance4 <= 60 && jComandoBehavior2.isfiring)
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
			// The upper bound is strict here, so 40 itself goes to the [40, 60] band above.
			if(jComandoBehavior2.distance4 > 25 && jComandoBehavior2.distance4 < 40 && jComandoBehavior2.isfiring)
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
			// At exactly 0 or beyond 85, no band matches.
			if(jComandoBehavior2.distance4 > 0 && jComandoBehavior2.distance4 <= 25 && jComandoBehavior2.isfiring)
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
