using UnityEngine;

/// <summary>
/// Has no behaviour; it only attaches to an object.
/// </summary>
public class backbutton : MonoBehaviour
{
	void Start ()
	{
	}	
	
	// Update is called once per frame
	void Update () {
	}
}
