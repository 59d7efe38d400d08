/*
 * Shows one of three assigned objects to match the static flags set by guncamera, after hiding all
 * three at Start. The flags are checked in the order gun1, gun2, gun3, and when none is set the
 * objects keep their current state.
 */
using UnityEngine;

public class gundisable : MonoBehaviour {
	
	public GameObject dunone;
	public GameObject duntwo;
	public GameObject dunthree;
	// Use this for initialization
	void Start () {
		dunone.SetActive(false);
		duntwo.SetActive(false);
		dunthree.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	if(guncamera.gun1){
	      dunone.SetActive(true);
		  duntwo.SetActive(false);
		  dunthree.SetActive(false);
	    }else if(guncamera.gun2){
	       dunone.SetActive(false);
		  duntwo.SetActive(true);
		  dunthree.SetActive(false);
	
	    }else if(guncamera.gun3){
	       dunone.SetActive(false);
		  duntwo.SetActive(false);
		  dunthree.SetActive(true);
	
	    }
	
	}
}
