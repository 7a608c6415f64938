/*
 * Button callbacks for the main scene. Some of them reload a scene and first restore time scale to
 * 1, because pause sets it to 0. The ninja_* handlers only write the static input codes that
 * player's Update reads and clears on its next frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reset : MonoBehaviour {
	public GameObject sousa;
	public GameObject pause_menu;
	public GameObject gameover_menu;

	public void Restart(){
		// At or above 9999980 points, point_c is set to 10, but only while it is still 0.
		if (score.point >= 9999980 & score.point_c == 0) {
			score.point_c = 10;
		}
		
		gameover_menu.gameObject.SetActive (false);
		
		Time.timeScale = 1;
		
		SceneManager.LoadScene ("main");
	}

	public void con_tinue(){
		gameover_menu.gameObject.SetActive (false);
		// Only raises a flag in score, which acts on it; the scene is not reloaded.
		score.con_tinue = 1; 
	}
	
	public void back_title(){
		if (score.point >= 9999980 & score.point_c == 0) {
			score.point_c = 10;
		}
		Time.timeScale = 1;
		
		SceneManager.LoadScene("title");
	}

	public void ninja_jump(){
        player.jump_button = 1;
	}

	public void ninja_shot0(){
		// Codes 10 to 13 map to player facings 0 to 3.
		player.shot_button = 10;
	}

	public void ninja_shot1(){
		player.shot_button = 11;
	}

	public void ninja_shot2(){
		player.shot_button = 12;
	}

	public void ninja_shot3(){
		player.shot_button = 13;
	}

	/// <summary>
	/// Freezes time-scaled motion and swaps the control overlay for the pause menu; pause_re undoes
	/// both.
	/// </summary>
	public void pause(){
        Time.timeScale = 0;
		sousa.gameObject.SetActive (false);
		pause_menu.gameObject.SetActive (true);
	}

	
	public void pause_re(){
        Time.timeScale = 1;
		sousa.gameObject.SetActive (true);
		pause_menu.gameObject.SetActive (false);
	}
}
