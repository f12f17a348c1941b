// Stand-in for the Tapjoy currency plug-in (TapjoyAndroid): a currency service, not rebuilt. It
// keeps its own balance and reports each award's result as soon as the award is asked for.
using System;
using UnityEngine;

public static class TapjoyAndroid
{
	public static event Action awardTapPointsSucceeded;

	/// <summary>
	/// Raised with the reason when an award is refused.
	/// </summary>
	public static event Action<string> awardTapPointsFailed;

	public static int balance;

	public static void init(string appId, string secretKey, bool debug)
	{
		Engine.Report("TapjoyAndroid.init(" + appId + ", " + secretKey + ", " + debug + ")");
	}

	/// <summary>
	/// Adds a positive amount to the balance; zero or less is refused.
	/// </summary>
	public static void awardTapPoints(int amount)
	{
		Engine.Report("TapjoyAndroid.awardTapPoints(" + amount + ")");
		if (amount <= 0)
		{
			if (awardTapPointsFailed != null)
			{
				awardTapPointsFailed("amount must be positive: " + amount);
			}
			return;
		}
		balance += amount;
		if (awardTapPointsSucceeded != null)
		{
			awardTapPointsSucceeded();
		}
	}
}
