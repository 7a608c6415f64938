/*
 * Sets score.huta to 1, or to 2 when an ad was ready and shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
	public void ShowAd()
	{
		score.huta = 1;
		if (Advertisement.IsReady())
		{
			score.huta = 2;
			Advertisement.Show();
		}
	}
}
