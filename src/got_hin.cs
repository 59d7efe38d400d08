/*
 * Counts hits delivered through GotHit, and on the third hit in PlayerPrefs "Mode" 1 or 2 it marks
 * the object dead, plays "die" and destroys it after 2.2 seconds.
 */
using UnityEngine;

public class got_hin : MonoBehaviour
{
	public bool isdead;
	public int bulletNumb;
	public GameObject enemy;
	public float distBTPlayer;
	public GameObject Player;

		void Start()
		{
		
				bulletNumb = 0;
				isdead = false;
				
		Player = GameObject.FindGameObjectWithTag("Player");
		
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		}
	
	void Update()
	{
		
	}

	
	 public void GotHit(){
	
		bulletNumb++;
		
		if(PlayerPrefs.GetInt("Mode")==1){
		// Equality, not >=, so only the exact third hit triggers death and later hits do nothing
		// more.
		if(bulletNumb == 3){
		isdead = true;
		animation.CrossFade("die",0.1f);
		Destroy(gameObject,2.2f);
		}
		}else if(PlayerPrefs.GetInt("Mode")==2){
		if(bulletNumb == 3){
		isdead = true;
		animation.CrossFade("die",0.1f);
		Destroy(gameObject,2.2f);
		}
		}

				
		
	}

}
