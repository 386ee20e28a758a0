/*
 * Hides code and uiroot as the scene starts, waits 5.5 seconds, then shows both again and
 * deactivates st, giving a timed pause before the UI appears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class turnon : MonoBehaviour {
	public GameObject code;
	public GameObject uiroot;
	public GameObject st;
	// Use this for initialization
	void Start () {
		
		StartCoroutine ("Frontstop");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	private IEnumerator Frontstop() {
		
		code.SetActive (false);
		uiroot.SetActive (false);
		
		yield return new WaitForSeconds(5.5f);
		code.SetActive (true);
		uiroot.SetActive (true);

		st.SetActive (false);
		StopCoroutine ("Frontstop");
		
	}

}
