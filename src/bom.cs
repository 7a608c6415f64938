/*
 * While alpha is at least 0.5, each frame subtracts 0.5. Alpha 1.0 therefore goes to 0.5 and then
 * 0.0, where it stops.
 */
using UnityEngine;

public class bom : MonoBehaviour
{
	Color alpha = new Color(0,0,0,0.5f);
	void Start ()
	{
	}

	void Update(){
		//透明度を少しづつ下げていって消す
		if(GetComponent<Renderer>().material.color.a>=0.5f){
			GetComponent<Renderer>().material.color-=alpha;
		}
	}
	void kill(){
		Destroy (this.gameObject);
	}
}
