/*
 * Each frame lowers alpha by a random step fixed at Start, between about 0.048 and 0.143. The
 * object is destroyed once alpha is negative.
 */
using UnityEngine;

public class baku2 : MonoBehaviour
{
	Color alpha;

	void Start ()
	{
		alpha = new Color(0,0,0,(Random.value+0.5f)/10.5f);
	}

	void Update(){
		//透明度を少しづつ下げていって消す
		if(GetComponent<Renderer>().material.color.a>=0){
			GetComponent<Renderer>().material.color-=alpha;
		}else{
			Destroy(this.gameObject);
		}	}
}
