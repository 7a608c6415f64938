/*
 * Each frame subtracts a random step fixed at Start: 0.005–0.105 per RGB channel and about
 * 0.048–0.143 alpha. The object is destroyed once alpha is negative.
 */
using UnityEngine;

public class baku3 : MonoBehaviour
{
	Color alpha;

	void Start ()
	{
		alpha = new Color((Random.value+0.05f)/10,(Random.value+0.05f)/10,(Random.value+0.05f)/10,(Random.value+0.5f)/10.5f);
	}

	void Update(){
		//透明度を少しづつ下げていって消す
		if(GetComponent<Renderer>().material.color.a>=0){
			GetComponent<Renderer>().material.color-=alpha;
		}else{
			Destroy(this.gameObject);
		}	}
}
