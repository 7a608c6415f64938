/*
 * Holds the title-screen buttons: GoMain and credit load their scenes, and tutorial_reborn sets
 * score.tstep_r to 1 before loading main. Update writes the current Screen.orientation back to
 * itself for the four fixed orientations, and any other value matches no case. The GameObject
 * extension sets a layer on an object and then recurses into every child transform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameObjectExtensions
{
	public static void SetLayerRecursively(this GameObject self, int layer)
	{
		self.layer = layer;
		// The recursion is depth-first, so descendants at any depth get the layer.
		foreach (Transform n in self.transform)
			n.gameObject.SetLayerRecursively(layer);
	}	
}

public class TitleManager0 : MonoBehaviour
{
	void Start ()
	{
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
	public void GoMain()
	{
		SceneManager.LoadScene("main");
	}
	public void credit()
	{
		SceneManager.LoadScene("credit");
	}
	public void tutorial_reborn()
	{
		score.tstep_r=1;
		SceneManager.LoadScene("main");
	}
}
