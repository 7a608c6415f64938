/*
 * Each frame subtracts 0.08 alpha plus random RGB steps of red 0.0025–0.0525 and green/blue
 * 0.005–0.105. From alpha 1 this goes negative after 13 frames, and the object is then destroyed.
 */
using UnityEngine;

public class hibana_b : MonoBehaviour
{
	Color alpha;

	void Start ()
	{
		alpha = new Color((Random.value+0.05f)/20,(Random.value+0.05f)/10,(Random.value+0.05f)/10,0.08f);
	}

	void Update(){
		//透明度を少しづつ下げていって消す
		if(GetComponent<Renderer>().material.color.a>=0){
			GetComponent<Renderer>().material.color-=alpha;
		}else{
			Destroy(this.gameObject);
		}	}
}
