/*
 * On scene start, queues iTween animations: seven assigned objects each slide one unit left along
 * x after a 1.8-second delay, easing exponentially in and out with no loop. At the same time, w
 * starts rotating about x after 0.2 seconds and keeps swinging back and forth.
 */
using UnityEngine;

public class NEWCODING : MonoBehaviour {
	public GameObject a;
	public GameObject b;
	public GameObject c;
	public GameObject d;
	public GameObject e;
	public GameObject f;
	public GameObject g;
	public GameObject w;
	// Use this for initialization
	void Start () {
		  iTween.MoveBy(b, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		 iTween.MoveBy(c, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		   iTween.MoveBy(d, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		 iTween.MoveBy(e, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		 iTween.MoveBy(f, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		 iTween.MoveBy(g, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		   iTween.MoveBy(a, iTween.Hash("x", -1, "easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		// RotateBy amounts count whole turns, so 5 means five revolutions over 2 seconds, and
		// pingPong then reverses it.
		iTween.RotateBy (w, iTween.Hash ("x", 5, "time", 2, "easeType", "easeInOutQuad", "loopType", "pingPong", "delay", 0.2));
	}
	
	
}
