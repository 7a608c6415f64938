using UnityEngine;

/// <summary>
/// Sits on the game's root object, which stays hidden until the title panel opens it. bom_t is set by
/// the enemies and debris.
/// </summary>
public class mainGame : MonoBehaviour {

	public static int bom_t;

	public void Open()
	{
		this.gameObject.SetActive(true);
	}
}
