// Replacement for NGUI's UITexture (not NGUI): a widget whose texture shows while it is enabled.
using UnityEngine;

public class UITexture : Behaviour {
}
