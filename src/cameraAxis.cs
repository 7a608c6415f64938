/*
 * While the left mouse button is held, the object spins around world Y at fRotateSpeed degrees per
 * second, 10 by default.
 */
using UnityEngine;

public class cameraAxis : MonoBehaviour
{
	public float fRotateSpeed = 10.0f;
	
	void Update()
	{
		bool mouseDown = Input.GetMouseButton(0);
		if(mouseDown){
		// Time.deltaTime を掛けることによってPCの性能差を吸収
		float fRotate = fRotateSpeed * Time.deltaTime;
		
		// 回転
		transform.Rotate(0, fRotate, 0, Space.World);}
	}
}
