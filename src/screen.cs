/*
 * Each frame reads Screen.orientation and, for the four fixed orientations, assigns the same value
 * back. AutoRotation and Unknown match no case and are left unchanged.
 */
using UnityEngine;

public class screen : MonoBehaviour
{
	void Start () {
	}	

	// Update is called once per frame
	void Update () {
		//画面の向きの受け取り
		switch (Screen.orientation) {
		case ScreenOrientation.LandscapeLeft:
			//LandscapeLeft
			Screen.orientation = ScreenOrientation.LandscapeLeft;
			break;
		case ScreenOrientation.LandscapeRight:
			//LandscapeRight
			Screen.orientation = ScreenOrientation.LandscapeRight;
			break;
		case ScreenOrientation.Portrait:
			//Portrait
			Screen.orientation = ScreenOrientation.Portrait;
			break;
		case ScreenOrientation.PortraitUpsideDown:
			Screen.orientation = ScreenOrientation.PortraitUpsideDown;
			break;
		}
	}
}
