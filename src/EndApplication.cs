/*
 * Escape, or a direct call to Quit, shows endDialog and schedules an ad half a second later.
 * QuitEnd exits the app, and QuitBack hides the dialog again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class EndApplication : MonoBehaviour
{
	/// <summary>
	/// Set on the first Escape press so that holding the key does not call Quit every frame. Only
	/// QuitBack clears it.
	/// </summary>
	bool on;
	public GameObject endDialog;

	void Start ()
	{
		endDialog.SetActive (false);

	}


	void  Update (){
		if(Input.GetKey( KeyCode.Escape )&&on==false){
			on=true;
			Quit();//ゲーム終了
		}


	}
	
	// Quitメソッドの定義
	public void Quit(){
		Invoke ("DelayAd", 0.5f);
		endDialog.SetActive (true);
	}
	void DelayAd(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
	public void QuitEnd(){
		Application.Quit();
		Debug.Log ("Application End");
	}
	public void QuitBack(){
		endDialog.SetActive (false);
		on=false;
	}
}
