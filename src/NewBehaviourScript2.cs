/*
 * Holds one inspector-assigned GameObject reference and defines no behaviour.
 */
using UnityEngine;

public class NewBehaviourScript2 : MonoBehaviour {
	public GameObject po;
	
}
