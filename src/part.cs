using UnityEngine;

public class part : MonoBehaviour {
	public GameObject part1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only colliders tagged "Player" reveal part1. The object is never hidden again here.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Player") {
			part1.SetActive(true);
			}
	}
}
