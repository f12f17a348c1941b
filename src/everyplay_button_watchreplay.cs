/*
 * Touch button that opens the Everyplay sharing dialog, hidden when replays are off or the device
 * can't record, with a half-second lockout between presses.
 */
using UnityEngine;

public class everyplay_button_watchreplay : MonoBehaviour
{
	public void Start()
	{
		this.gui = (GUITexture)base.GetComponent(typeof(GUITexture));
		if (!Stuff.replay_ON || !Everyplay.IsSupported() || !Everyplay.IsRecordingSupported())
		{
			this.gui.enabled = false;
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
			// Several touches in one frame can hit the button, but the first clears canpush, so
			// only one opens the dialog.
			if (this.gui.HitTest(touch.position) && this.canpush && this.gui.enabled)
			{
				this.canpush = false;
				this.countdown = 0.5f;
				this.gui.color = Color.white;
				base.audio.Play();
				Everyplay.ShowSharingModal();
			}
		}
	}

	private GUITexture gui;

	private float countdown;

	private bool canpush = true;
}
