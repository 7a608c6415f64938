/*
 * Each time another class sets size_tri1 to 1, plays the first AudioSource on this object and
 * fires the warning_size1 trigger. size_tri2 fires warning_size2. Each flag is cleared afterwards
 * so it acts once. Del resets warning's counters and hides hontai.
 */
using UnityEngine;

public class size : MonoBehaviour {

    public GameObject hontai;
    public static int size_tri1;
    public static int size_tri2;

    private AudioSource sound01;


	// Use this for initialization
	void Start () {

		//効果音用のスタート
		AudioSource[] audioSources = GetComponents<AudioSource>();
        sound01 = audioSources[0];
	}
	
	// Update is called once per frame
	void Update () {

		if(size_tri1==1){
			sound01.Play();
			GetComponent<Animator>().SetTrigger("warning_size1");
			size_tri1 = 0;
		}

        if (size_tri2 == 1)
        {
            GetComponent<Animator>().SetTrigger("warning_size2");
            size_tri2 = 0;
        }


	}

	void Del(){
		warning.loopCount = 0;
		warning.tri = 0;
		this.hontai.gameObject.SetActive(false);
	}

}
