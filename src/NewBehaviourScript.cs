/*
 * Wires one NGUI click handler to two buttons; only a click on the object named playBtn does
 * anything, activating play1Btn.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	
	// Use this for initialization
	public GameObject playBtn;
	public GameObject play1Btn;
	void Start () {
		UIEventListener.Get (playBtn).onClick += onBtnClick;
		UIEventListener.Get (play1Btn).onClick += onBtnClick;
	}
	void onBtnClick(GameObject Obj)
	{
	switch (Obj.gameObject.name) {
		
		
		case "playBtn":
		play1Btn.SetActive(true);
			
			break;
			
		}
	}
}
