// Replacement for NGUI's UIEventListener (not NGUI): the OnClick message that the UI camera sends
// (here the example) reaches the onClick delegate with the clicked object.
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	void OnClick () {
		if (onClick != null)
			onClick (gameObject);
	}

	/// <summary>The listener on go, added if it has none.</summary>
	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		return listener != null ? listener : go.AddComponent<UIEventListener> ();
	}
}
