/*
 * Touch button that opens the game's Facebook page at most once per scene, since pushed_once never
 * resets here, and hides itself while a MOGA controller is connected; Start also resets
 * Stuff.gold_deposited to 0.
 */
using UnityEngine;

public class facebook_button : MonoBehaviour
{
	public void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
		Stuff.gold_deposited = 0;
	}

	public void Update()
	{
		if (Stuff.MOGA_connected && this.gui.enabled)
		{
			this.gui.enabled = false;
		}
		int touchCount = Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (this.gui.HitTest(touch.position) && !this.pushed_once)
			{
				this.pushed_once = true;
				Application.OpenURL("http://m.facebook.com/examplegamepage/");
			}
		}
	}

	private GUITexture gui;

	private bool pushed_once;
}
