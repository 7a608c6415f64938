using UnityEngine;

/// <summary>
/// Plays the first AudioSource on this object, and can also hide the object.
/// </summary>
public class title_voice : MonoBehaviour {
    private AudioSource sound01;

    // Use this for initialization
    void Start () {
        //配列にAudioSourceの情報を格納する
        AudioSource[] audioSources = gameObject.GetComponents<AudioSource>();
        //01と番号を振ったので、音ファイルに対応するAudioSouceRrferenceは0番目に格納されている
        sound01 = audioSources[0];
    }

    // Update is called once per frame
    void Update () {

    }

    private void Voice()
    {
        this.sound01.Play();  // サウンドを再生     
    }
    private void del()
    {
        this.gameObject.SetActive(false);
    }
}
