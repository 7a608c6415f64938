using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads "main" as soon as this object starts.
/// </summary>
public class reset2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//リセット機能
			SceneManager.LoadScene("main");
	}

}
