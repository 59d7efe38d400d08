/*
 * When AnimateHit is invoked, marks the enemy's AI memory as "isDead", plays a death animation and
 * removes the object two seconds later.
 */
using UnityEngine;
using RAIN.Core;

public class EnemyDamage : MonoBehaviour
{
	AIRig agent;
	bool isHit, isDead;

	int Health;
	// Use this for initialization
	void Start ()
	{
		agent = gameObject.GetComponentInChildren<AIRig> ();
		isHit = false;
		isDead = false;
		Health = 100;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isHit) {
			Destroy (gameObject, 2.0f);
		}
		
	}
	
	/// <summary>
	/// Fetches the rig again if Start has not run yet, so the memory write below has a target.
	/// </summary>
	void AnimateHit ()
	{
		if (agent == null) {
			agent = gameObject.GetComponentInChildren<AIRig> ();
		}
		agent.AI.WorkingMemory.SetItem<bool> ("isDead", true);
		animation.CrossFade ("Daying_on_back", 0.01f);
		isHit = true;
	}
}
