/*
 * Touch button that opens the Everyplay view, hidden when replays are off; on start it stops any
 * running recording, and after each press it ignores taps for half a second.
 */
using UnityEngine;

public class everyplay_button_allreplays : MonoBehaviour
{
	public void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
		if (!Stuff.replay_ON)
		{
			this.gui.enabled = false;
		}
		if (Everyplay.IsRecording())
		{
			Everyplay.StopRecording();
		}
	}

	public void Update()
	{
		this.countdown -= Time.deltaTime;
		if (this.countdown <= 0f)
		{
			this.canpush = true;
		}
		int touchCount = Input.touchCount;
		for (int i = 0; i < touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// The enabled check keeps a button hidden in Start from reacting to taps.
			if (this.gui.HitTest(touch.position) && this.canpush && this.gui.enabled)
			{
				this.canpush = false;
				// Taps open again once Update has subtracted 0.5 s of deltaTime and countdown
				// reaches zero.
				this.countdown = 0.5f;
				this.gui.color = Color.white;
				base.audio.Play();
				Everyplay.Show();
			}
		}
	}

	private GUITexture gui;

	private float countdown;

	private bool canpush = true;
}
