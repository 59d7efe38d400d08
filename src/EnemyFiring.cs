/*
 * Whenever the D key is pressed, turns toward the object named Player12, plays a firing animation,
 * and spawns a shell and a muzzle effect at this object's position.
 */
using UnityEngine;

public class EnemyFiring : MonoBehaviour
{
	public GameObject bullet, muzzle;
	public float Timer, totalTime;
	public int speed;

	// Use this for initialization
	void Start ()
	{
		speed = 100;
		Timer = 3f;
		totalTime = 60f;
		bullet = (GameObject)Resources.Load ("_prefabs/shell", typeof(GameObject));
		muzzle = (GameObject)Resources.Load ("_prefabs/Muzzle", typeof(GameObject));
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.D)) {
			gameObject.transform.LookAt (GameObject.Find ("Player12").transform.position);
			animation.CrossFade("Fire_standing",1f);
			GameObject shell = (GameObject)Instantiate (bullet, transform.position, transform.rotation);
			// TransformDirection maps local forward to world space, so the shell travels along the
			// facing just set by LookAt at speed 100.
			shell.rigidbody.velocity = transform.TransformDirection (Vector3.forward * speed);
			Instantiate (muzzle, transform.position, transform.rotation);
		}
	}
}
