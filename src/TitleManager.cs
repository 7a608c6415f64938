/*
 * Title screen panel that shows itself on Open, slides up out of view and then deactivates on
 * Close, and passes control to the main game when clicked.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour {

    public mainGame main;
    
	public TitleManager () {
	
	}
    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {

        // スライドして出ていく
        iTween.MoveTo(this.gameObject, iTween.Hash(
                  "y", 6f, "islocal", true, "time", 0.8f,
                  "oncomplete", "OnCompleteClose", "easetype", iTween.EaseType.easeInQuad));
    }

    /// <summary>
    /// iTween calls this by name through "oncomplete" once the 0.8-second slide ends, so renaming
    /// it stops the panel from being hidden.
    /// </summary>
    private void OnCompleteClose()
    {
        this.gameObject.SetActive(false);
    }

    public void OnClickMainGame()
    {
        // ゲームシーンへ移動
        Close();
        // Runs at once, so the game opens while the title is still sliding away.
        main.Open();
    }
}
