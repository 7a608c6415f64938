/*
 * Whenever another script sets the static shake field to 1, this object gets one iTween local
 * position shake of 0.06 on x and y, lasting 0.2 seconds.
 */
using UnityEngine;


public class camera_s : MonoBehaviour
{
	public static int shake;
	void Start ()
	{
	}
	
	void Update ()
	{
		if (shake == 1) {//shake変数が1になったら
			float amount = 0.06f;		   //振動の大きさを決める
			iTween.ShakePosition(this.gameObject, iTween.Hash("x", amount,
			                                                  "y", amount,
			                                                  "islocal", true,
			                                                  "time", 0.2f));
					shake = 0;//0に戻して一度だけ動く
		}
	}
}
