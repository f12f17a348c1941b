/*
 * Lists three video zone kinds, with None as the default value.
 */
using UnityEngine;
	
	public enum ADCVideoZoneType {
		None,
		Interstitial,
		V4VC
	}
