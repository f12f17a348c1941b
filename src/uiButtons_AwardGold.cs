using UnityEngine;

public class uiButtons_AwardGold : MonoBehaviour
{
	private void Awake()
	{
		TapjoyAndroid.init("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY", true);
	}

	public void Update()
	{
		// gold_deposited is 0 while pending, 1 on success and 2 on failure. push_once makes sure
		// the button is created only once.
		if (Stuff.gold_deposited == 0 && !this.push_once)
		{
			UIButton uibutton = UIButton.create("button_awardcoins.png", "button_awardcoins.png", 0, 0);
			uibutton.positionFromBottomLeft(0.35f, 0.08f);
			uibutton.centerize();
			uibutton.onTouchDown += this.onTouchUpInside_NextButton;
			this.push_once = true;
		}
		else if (Stuff.gold_deposited == 1 && this.push_once)
		{
			GameObject.Find("Text_EnemyAccuracy").guiText.text = "Gold Coins Awarded!";
			GameObject.Find("Text_GoldAwarded").guiText.text = string.Empty;
			// Zeroing level_awarded_gold after success stops the same gold from being awarded
			// twice.
			Stuff.level_awarded_gold = 0;
		}
		else if (Stuff.gold_deposited == 2 && this.push_once)
		{
			GameObject.Find("Text_EnemyAccuracy").guiText.text = "Error Occured";
			GameObject.Find("Text_GoldAwarded").guiText.text = "Please try again.";
			// On failure the saved amount is put back, so the player can tap again and retry.
			Stuff.level_awarded_gold = this.coin_memory;
		}
	}

	public void onTouchUpInside_NextButton(UIButton sender)
	{
		UIAnimation uianimation = sender.scaleFromTo(0.14f, new Vector3(1f, 1f, 1f), new Vector3(1.4f, 1.4f, 1f), Easing.Sinusoidal.easeOut);
		uianimation.autoreverse = true;
		uianimation.onComplete = this.gonext;
	}

	public void gonext()
	{
		// The amount is copied before level_awarded_gold is cleared, so a failed award can restore
		// it. gold_deposited is pending again until the result arrives, so a failure already shown
		// puts the amount back no more.
		this.coin_memory = Stuff.level_awarded_gold;
		Stuff.level_awarded_gold = 0;
		Stuff.gold_deposited = 0;
		TapjoyAndroid.awardTapPoints(this.coin_memory);
	}

	public bool push_once;

	public int coin_memory;
}
