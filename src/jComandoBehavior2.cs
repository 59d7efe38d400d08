/*
 * Drives an enemy soldier that patrols three waypoints, stops to face and fire at the player
 * within 100 units, and dies once hit. Each Update refreshes the distances and advances the patrol
 * target. It then runs one of the patrol, firing or dying branches, chosen by firstshoot and
 * distance4. The static isfiring and distance4 feed jComandoShoot2; because they are static, they
 * hold whatever the last instance to update wrote.
 */
using UnityEngine;

public class jComandoBehavior2 : MonoBehaviour {

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
     public float distance3;
     public static float distance4;
     public GameObject player;
	public float distance1;
	public float distance2;
     public float firstshoot;
     public static bool isfiring;
     public float speed;
     public float runspeed;
     public int movepoint;
     public bool togglegamescore;
     public GameObject scorer;
	void Start () {
		player = GameObject.Find ("Player");
          firstshoot = 0;
          movepoint = 1;
          speed = 3;
          togglegamescore = true;
          isfiring = false;
          runspeed = 8;
        
	}
     void  HitByBullet ()
     {
         // One hit is enough: any count of 1 or more selects the dying branch.
         firstshoot += 1;
          Debug.Log("Firstshhot is add");
     }

	// Update is called once per frame
	
     void  Update ()
     {
          distance1 = Vector3.Distance (transform.position, point1.transform.position);
         distance2 = Vector3.Distance (transform.position, point2.transform.position);
         distance3 = Vector3.Distance (transform.position, point3.transform.position);
         distance4 = Vector3.Distance (transform.position, player.transform.position);
          
          // Within 6 units of a waypoint the target becomes the next one, cycling 1, 2, 3. If two
          // of these checks pass in one frame, the later one wins.
          if (distance1 < 6)
          {
               movepoint = 2;
          }
          
          if (distance2 < 6)
          {
              movepoint = 3;
          }
          
          if (distance3 < 6)
          {
              movepoint = 1;
          }
          
          if (firstshoot == 0 && distance4 > 100)
          {
	        	isfiring = false;
               if (movepoint == 1)
               {
                   	animation.Play ("Walking");
                   	transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
                   	transform.LookAt (point1.transform.position);
               }

               if (movepoint == 2)
               {
                   	animation.Play ("Walking");
                   	transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
                   	transform.LookAt (point2.transform.position);
               }
               
               if (movepoint == 3)
               {
                   	animation.Play ("Walking");
                   	transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
                   	transform.LookAt (point3.transform.position);
               }
          }
          
          // From 85 to 100 units the soldier aims and plays the firing animation, but
          // jComandoShoot2 only launches bullets at 85 units or less.
          if (firstshoot == 0 && distance4 <= 100)
          {
               isfiring = true;
               transform.LookAt (player.transform.position);
               animation.Play ("Fire_standing");
          }
          
          if (firstshoot >= 1)
          {
               isfiring = false;
               animation.Play ("Daying_on_belt");
               Destroy (gameObject, 1.5f);
               
               // Makes the +100 score and +1 count happen once, even though this branch repeats
               // every frame until the Destroy takes effect.
               if (togglegamescore)
               {
                    Debug.Log("Score is increased");
                    scorer.GetComponent<score>().GameScore += 100;
                    scorer.GetComponent<score>().count += 1;
                    togglegamescore = false;
               }
          }
     }
}
