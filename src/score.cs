/*
 * Tracks one play session's score, lives, continues, tutorial progress and difficulty stage, all
 * driven from Update every frame. Start loads the high score and tutorial step from PlayerPrefs
 * and zeroes the public static counters, which keep their values across scene loads. Update
 * rebuilds the shown score and saves the high score and tstep. While player.hitpoint is 0 or less
 * it runs the death and continue screens, and it moves trainNum and wave forward as numTotal
 * crosses thresholds. This class never raises numTotal, trainGo, huta or con_tinue, so those
 * branches act on values set through the statics from elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class score : MonoBehaviour {
    public Text scoreText;
    public Text zankiText;
    public Text highscoreText;
    public GameObject g_Over;
    public GameObject Over;
    public GameObject warning;
    public GameObject jump01;
    public GameObject jump02;
    public GameObject jump_bt;
    public GameObject desto;
    public GameObject tutorial;
    public GameObject zakodammy;
    public GameObject player_r;
    public GameObject foot_r;
    public GameObject sousapanel;
    public GameObject reborn;
    public GameObject katon;
    public GameObject cover;

    /// <summary>
    /// Raw score, held at or below 9999980 by Update before it is added to point_c.
    /// </summary>
    public static int point;
    /// <summary>
    /// Shown total, recomputed each frame as point + point_c; only this value is compared with
    /// high_point.
    /// </summary>
    public static int point_t;
    /// <summary>
    /// Grows by 1 per continue, so each continue adds one to the shown total.
    /// </summary>
    public static int point_c;
    public static int high_point;
    /// <summary>
    /// Lives shown as "=N". It starts at 9 and drops by 1 per continue. Update forces it to 0 on
    /// every frame with no network.
    /// </summary>
    public static int left = 9 ;
    public static int num;
    public static int numTotal;
    public static int wave;
    /// <summary>
    /// A pending request. When it is above 0, Update turns it into a trainFire value chosen by
    /// trainNum and clears it.
    /// </summary>
    public static int trainGo;
    public static int trainFire;
    /// <summary>
    /// Set to 1 once per difficulty step; nothing in this class clears it again.
    /// </summary>
    public static int change;
    public static int tstep = 6;
    /// <summary>
    /// When this is 1, Start restarts the tutorial at step 6 even if the saved step was 0 or below,
    /// then clears the flag.
    /// </summary>
    public static int tstep_r;
    public static int con_tinue;
    /// <summary>
    /// Counts continues taken. At 9 or more, the death screen offers only g_Over.
    /// </summary>
    public static int ads_num;
    /// <summary>
    /// Read while dead: 1 shows cover, 2 hides cover, g_Over and reborn and shows katon.
    /// </summary>
    public static int huta;
    /// <summary>
    /// Counts passes through the end of wave 15; Start does not reset it.
    /// </summary>
    public static int roop;

    /// <summary>
    /// Index of the next warning step, 0 to 11. The wave-15 loop sends it back to 8 or 0.
    /// </summary>
    private int trainNum;
    /// <summary>
    /// Records which step has already set change, so each step sets change only once.
    /// </summary>
    private int kirikaeNum;
    /// <summary>
    /// Number of wait windows counted since death; Over appears when this reaches 2.
    /// </summary>
    private int mati_count=0;
    private float wave_random;
    /// <summary>
    /// Time.time at which mati_count may next increase.
    /// </summary>
    private float mati=0;
    private float wait = 2f;



    /// <summary>
    /// PlayerPrefs keys for the high score and the tutorial step.
    /// </summary>
    string highscore = "SavedText";
    string setumei = "tstep";


    // Use this for initialization
    void Start () {
        //さいこうとくてん
        high_point = PlayerPrefs.GetInt (highscore, 0);
        // high_point falls back to 0 when the key has never been saved.
        highscoreText.text = high_point.ToString();

        // Shows point_t from before the reset below; Update overwrites it on the next frame.
        scoreText.text = point_t.ToString();

        //チュートリアルステップ読み込み
        tstep = PlayerPrefs.GetInt (setumei, 6);
        // Any saved positive step restarts the tutorial at 6, so a tutorial left partway begins
        // again. Only a saved value of 0 or below keeps the tutorial off.
        if (0 < tstep) {
            tstep = 6;
        }
        // This changes the outcome only when the saved step was 0 or below, since positive steps
        // already became 6.
        if(tstep_r == 1){
            tstep = 6;
            tstep_r = 0;
        }



        //ポイント初期化
        point = 0;
        // Statics survive scene loads, so every session counter must be reset here. roop,
        // con_tinue and tstep_r are left as they are.
        point_t = 0;
        point_c = 0;
        left = 9;
        num = 0;
        numTotal=0;
        wave = 0;
        trainGo = 0;
        trainFire = 0;
        trainNum = 0;
        change = 0;
        kirikaeNum = 0;
        mati_count = 0 ;
        huta = 0;
        ads_num = 0;

        // Over stays hidden until the death timer in Update has counted two windows.
        Over.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

        Debug.Log("フタ= " + huta);

        //ネット接続なし状況
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // Zero lives on screen when offline; the death branch also shows g_Over instead of
            // reborn in this case.
            left = 0;
        }

        //ポイント計算
        if (point >= 9999980)
        {
            point = 9999980; //最高得点9999980で固定
        }
        // Example: point 120 after 2 continues gives point_t 122.
        point_t = point + point_c;
        scoreText.text = point_t.ToString();
        zankiText.text = "=" + left.ToString();

        //ハイポイント保存
        if (point_t >= high_point)
        {
            // The >= test rewrites PlayerPrefs on every frame while the score equals or beats the
            // record, not only when it first passes it.
            high_point = point_t;
            PlayerPrefs.SetInt(highscore, high_point);
            highscoreText.text = high_point.ToString();
        }

        //チュートリアルステップ保存
        PlayerPrefs.SetInt (setumei, tstep);

        // The death branch runs on every frame while hitpoint is 0 or less, so every panel state
        // below is reapplied each frame.
        if(player.hitpoint<=0)
        {
            sousapanel.gameObject.SetActive(false);

            // On the first dead frame Time.time is normally past mati, so mati_count becomes 1 at
            // once. With wait 2, a death at t=10 counts 2 at t=12 and shows Over about two seconds
            // later.
            if(Time.time>mati){
                mati = Time.time + wait;
                mati_count = mati_count + 1;
            }

            if(mati_count>=2){
                Over.gameObject.SetActive(true);
                mati_count = 0;
            }

            // After 9 continues, or with no network, only g_Over is offered. Otherwise reborn is
            // shown unless huta is 2, so reborn appears at death before Over does.
            if(ads_num>=9 | Application.internetReachability == NetworkReachability.NotReachable){
                g_Over.gameObject.SetActive(true);
                reborn.gameObject.SetActive(false);
                katon.gameObject.SetActive(false);
            }else if(huta!=2){
                reborn.gameObject.SetActive(true);
                katon.gameObject.SetActive(false);
            }

            // This runs after the block above, so huta 2 overrides it and hides g_Over and reborn
            // in favour of katon.
            switch(huta){

                case 1:
                    cover.gameObject.SetActive(true);
                    break;

                case 2:
                    cover.gameObject.SetActive(false);
                    g_Over.gameObject.SetActive(false);
                    reborn.gameObject.SetActive(false);
                    katon.gameObject.SetActive(true);
                    break;
            }

            //CONTINUE正常終了した時
            if (con_tinue==1)
            {
                // con_tinue 1 means a continue finished. It spends one use, hides Over and revives
                // the player.
                Over.gameObject.SetActive(false);
                ads_num = ads_num + 1; //広告を見るカウント
                point_c = point_c + 1;
                left = left - 1;
                // The player restarts with hitpoint 1, so the death branch stops on the next
                // frame. The other player statics are set as listed.
                player.hitpoint = 1; //HPを1にして再スタート
                player.humi = 0;
                player.muteki = 1;
                player.shot_button = 0;
                player.jump_button = 0;

                sousapanel.gameObject.SetActive(true);
                player_r.gameObject.SetActive(true);
                foot_r.gameObject.SetActive(true);

                // Clearing con_tinue and huta makes this block run once per continue and stops
                // huta from carrying into the next death.
                con_tinue = 0;
                huta = 0;
            }
        }

            // Nothing here lowers tstep; these checks only show or hide objects. jump01 and jump02
            // are not hidden again here once shown.
            if(tstep == 6){
                tutorial.gameObject.SetActive(true);
                zakodammy.gameObject.SetActive(true);
            }

            // The test is <=2, so the jump button stays visible after the tutorial ends at 0 or
            // below.
            if(tstep<=2){
                 jump_bt.gameObject.SetActive(true);
            }else{
                jump_bt.gameObject.SetActive(false);
            }

            if(tstep == 2){
                jump01.gameObject.SetActive(true);
                desto.gameObject.SetActive(false);
            }

            if(tstep == 1){
                jump02.gameObject.SetActive(true);
            }

            if(tstep<=0){
                tutorial.gameObject.SetActive(false);
                zakodammy.gameObject.SetActive(false);
            }

            // Each case from 1 to 10 uses two thresholds. Past the lower one it sets change once.
            // Past the higher one it shows warning, fires size's sound and animation, and moves to
            // the next case. Example for case 1: numTotal 61 sets change and kirikaeNum=1, and 63
            // then moves to case 2. At most one step happens per frame, so a big jump in numTotal
            // walks through the cases over several frames.
            switch(trainNum){

                case 0:
                    
                    if(numTotal>15){
                        this.warning.gameObject.SetActive(true);
                        // size.Update sees this, plays its sound, sets the warning_size1 trigger
                        // and clears the flag.
                        size.size_tri1=1;
                        trainNum = 1;
                    }
                    break;

                case 1:

                    if(numTotal>60 & kirikaeNum<1){
                        
                        change = 1;
                        kirikaeNum=1;

                    }else if(numTotal>62) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 2;

                    }

                    break;

                case 2:

                    if(numTotal>90 & kirikaeNum<2){

                        change = 1;
                        kirikaeNum=2;
                    
                    }else if(numTotal>92) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 3;

                    }

                    break;

                case 3:

                    if(numTotal>110 & kirikaeNum<3){

                        change = 1;
                        kirikaeNum = 3;
                    
                    }else if(numTotal>114) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 4;

                    }

                    break;

                case 4:

                    if(numTotal>150 & kirikaeNum<4){

                        change = 1;
                        kirikaeNum = 4;
                    
                    }else if(numTotal>151) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 5;

                    }

                break;

                case 5:

                    if(numTotal>200 & kirikaeNum<5){

                        change = 1;
                        kirikaeNum = 5;
                    
                    }else if(numTotal>203) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 6;

                    }
                    
                    break;
                    

                case 6:

                    if(numTotal>250 & kirikaeNum<6){

                        change = 1;
                        kirikaeNum = 6;
                    
                    }else if(numTotal>252) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 7;

                    }

                    break;

                case 7:

                    if(numTotal>310 & kirikaeNum<7){

                        change = 1;
                        kirikaeNum = 7;
                    
                    }else if(numTotal>314) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 8;

                    }

                    break;

                case 8:

                    if(numTotal>330 & kirikaeNum<8){

                        change = 1;
                        kirikaeNum = 8;
                    
                    }else if(numTotal>332) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 9;

                    }

                    break;

                case 9:

                    if(numTotal>400 & kirikaeNum<9){

                        change = 1;
                        kirikaeNum = 9;
                    
                    }else if(numTotal>403) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 10;

                }

                break;

                case 10:

                    if(numTotal>450 & kirikaeNum<10){

                        change = 1;
                        kirikaeNum = 10;
                    
                    }else if(numTotal>452) {

                        this.warning.gameObject.SetActive(true);
                        size.size_tri1 = 1;
                        trainNum = 11;

                    }

                    break;

                // End state with no further warnings; only the wave-15 loop sets trainNum back to
                // 8 or 0.
                case 11:

                    break;
                
            }

            // trainFire depends on the current step, e.g. trainNum 4 gives 4. At trainNum 0 or 11
            // no case clears trainGo, so the request stays pending.
            if (trainGo > 0)
            {

                switch (trainNum)
                {
                    

                    case 0:
                        break;

                    case 1:
                        trainFire = 1;
                        trainGo = 0;
                        break;

                    case 2:
                        trainFire = 2;
                        trainGo = 0;
                        break;

                    case 3:
                        trainFire = 1;
                        trainGo = 0;
                        break;

                    case 4:
                        trainFire = 4;
                        trainGo = 0;
                        break;

                    case 5:
                        trainFire = 3;
                        trainGo = 0;
                        break;

                    case 6:
                        trainFire = 2;
                        trainGo = 0;
                        break;

                    case 7:
                        trainFire = 3;
                        trainGo = 0;
                        break;

                    case 8:
                        trainFire = 4;
                        trainGo = 0;
                        break;

                    case 9:
                        trainFire = 1;
                        trainGo = 0;
                        break;

                    case 10:
                        trainFire = 2;
                        trainGo = 0;
                        break;
                }
                
                
            }

            //waveシステム

            switch(wave)
            {

                // Thresholds rise with wave and only one step is taken per frame, so a numTotal
                // far ahead moves wave up one stage per frame until it catches up.
                case 0:
               
                    if(numTotal>10){

                        wave = 1;
                    
                    }

                    break;

                 case 1:

                    if(numTotal>40){

                        wave = 2;
                    
                    }
                    
                    break;

                 case 2:

                    if(numTotal>70){

                        wave = 3;
                    
                    }
                
                    break;

                 case 3:

                    if (numTotal > 100)
                    {

                        wave = 4;

                    }
                    
                    break;

                 case 4:

                    if(numTotal>110){

                        wave = 5;
                    
                    }

                    break;

                 case 5:

                    if (numTotal > 140)
                    {

                        wave = 6;

                    }

                    break;

                 case 6:

                    if(numTotal>170){

                        wave = 7;
                    
                    }
                
                    break;

                 case 7:

                    if(numTotal>200){

                        wave = 8;
                    
                    }

                    break;

                 case 8:

                    if (numTotal > 210)
                    {

                        wave = 9;

                    }
                    
                    break;

                 case 9:

                    if(numTotal>240){

                        wave = 10;
                    
                    }

                    break;

                 case 10:

                    if(numTotal>270){

                        wave = 11;
                    
                    }
                    
                    break;

                 case 11:

                    if(numTotal>300){

                        wave = 12;
                    
                    }
                    
                    break;

                 case 12:

                    if(numTotal>320){

                        wave = 13;
                    
                    }
                    
                    break;

                 case 13:

                    if(numTotal>380){

                        wave = 14;
                    
                    }
                
                    break;

                 case 14:

                    if(numTotal>440){

                        wave = 15;
                    
                    }
                
                    break;

                 case 15:

                    if(numTotal>500){

                        // At the end of wave 15, a coin flip loops play back to wave 12 or to the
                        // start; roop counts either path.
                        wave_random = Random.value;

                        if(wave_random<0.5){

                            // Restores a consistent mid-game state: numTotal 320 sits at wave 12's
                            // edge, and trainNum 8 with kirikaeNum 7 means step 8 will set change
                            // at 331 and warn at 333.
                            wave = 12;
                            numTotal = 320;
                            trainNum = 8;
                            kirikaeNum = 7;
                            roop = roop + 1;

                        }else{

                            // Restarts the stage and warning progression from the beginning;
                            // score, lives and continues stay as they are.
                            wave = 0;
                            numTotal = 0;
                            trainNum = 0; 
                            kirikaeNum = 0;
                            roop = roop + 1;

                        }
                    
                    }
                
                break;

            }

    }
}
