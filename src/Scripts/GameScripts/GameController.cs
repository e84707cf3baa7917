/*
 * Runs one gameplay scene's HUD and flow through Unity's immediate-mode GUI. Start resets shared
 * static state and builds the button rectangles as fractions of the screen size. Update eases the
 * camera zoom from the archer's animation, toggles pause on escape, counts practice hits and
 * schedules the fail state. OnGUI draws the HUD, pause, mission-complete and level-failed panels.
 * State is shared through public statics here and on controller, FireButton and MainMenu, and
 * through PlayerPrefs string keys. Panels freeze play with Time.timeScale 0, and their buttons set
 * it back to 1.
 */
using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour
{

    public AnimationClip dieAnim;
    /// <summary>
    /// Guards both fail checks in Update, so levelfailfunc is scheduled only once. Only Start and
    /// the level-failed panel buttons set it back to true.
    /// </summary>
    public bool Once;
    /// <summary>
    /// Set to false in Start and to true by okbuttonfunc.
    /// </summary>
    public bool isbutton;
    /// <summary>
    /// Static gate for the HUD block in OnGUI. Start and every restart button set it to true.
    /// </summary>
    public static bool isGUI;

    public float intForTex;
    /// <summary>
    /// Start sets this to true, and the first GUI call that draws the mission-complete panel clears
    /// it.
    /// </summary>
    public bool levelComplete;
    public controller control;

    public static bool isSecondLevel;
    public static bool levelFailed;
    public static bool iscrossbars;
    /// <summary>
    /// Flipped every 0.5 s of scaled time by the blinking/blinkingg pair while
    /// FireButton.Playerhealth is 2 or less.
    /// </summary>
    public static bool blink;
    /// <summary>
    /// Makes Update start the blink loop only once. Only Start sets it back to true.
    /// </summary>
    public static bool blinkcontrol;



    /// <summary>
    /// Static hit count that survives scene loads. Update adds one per 'yes' under the practice
    /// key, and restarts reset it to 0.
    /// </summary>
    public static int arrowHitted;
    /// <summary>
    /// Static count of arrows left, starting at 10. The HUD shows hits out of 10 minus this: 3 left
    /// with 5 hits reads "5/7".
    /// </summary>
    public static int totalArrows;
    int aa;
    /// <summary>
    /// Copies of the screen size taken in Start.
    /// </summary>
    public int w, h;
    public Texture practiceText;
    public Texture healthBackTex;
    public Texture joystickTex;
    public Texture timerTexture;
    public Texture stagsTexture;
    public Texture CoinsTexture;
    public Texture XpTexture;
    private int[] lapTimes;
    private Texture targetPointer;

    /// <summary>
    /// Screen size captured once in Start. Every layout rectangle and panel position is a fraction
    /// of these, so a resolution change after Start does not move the GUI.
    /// </summary>
    float SW;
    float SH;
    public GUISkin guiSkin;
    public Texture texPause;
    /// <summary>
    /// Filled from Resources in loadResources rather than through the Inspector.
    /// </summary>
    private Texture texResume;
    private Texture texRestart;
    private Texture texMenu;
    public Texture texBG;
    public Texture pausetex;
    public Texture textpause;
    public Texture textAreacleared;
    public Texture textlevelfailed;
    public Texture gameOver;
    public Texture TimeOver;
    public Texture missionCom;
    public Texture missionComLast;



    /// <summary>
    /// Static pause flag. The escape key in Update and the pause button in OnGUI both set it, so
    /// either route draws the same pause panel.
    /// </summary>
    public static bool isPause;
    /// <summary>
    /// Health bar textures. loadResources reloads both by name, replacing any Inspector value.
    /// </summary>
    public Texture clockBG;
    public Texture clockFG;
    public Texture levelClearTex;
    public Texture comingsoon;
    public Texture snipper;
    public Texture texSnipper;
    public Texture FireTexture;
    public Texture FireTextureHover;
    public Texture CoinTexture;
    public Texture CongratsText;
    public Texture practiceFailText;
    public Texture practiceCompleteText;
    public Texture moreLevelComingText;
    public Texture playNext50Text;
    public Texture playNext100Text;
    public Texture playNextMVText;
    public float currentHealth;
    /// <summary>
    /// Static totals that the HUD shows when MainMenu.otherbuttons is true. Start resets both to 0.
    /// </summary>
    public static int coinsTotal;
    public static int XpTotal;
    /// <summary>
    /// Health bar geometry derived from screen height in Start. For SH 720 this gives width 324,
    /// height 57, x 576 and y 36, since the int casts truncate 57.6 to 57.
    /// </summary>
    int btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight;

    /// <summary>
    /// OnGUI ignores a sniper toggle while Time.time is at or below this value. It is only read
    /// here.
    /// </summary>
    public int timeReload;
    public bool isDeathAds, LevelClearAds;
    /// <summary>
    /// The constructor and Start both set this to true. The pause panel clears it on its first
    /// pass, and resume, restart and menu set it again.
    /// </summary>
    public bool isPauseAds;

    /// <summary>
    /// Start and the panels call SetActive on joystick, touchpad and fireButton, and OnGUI on
    /// roundTex, without checks, so all four must be assigned.
    /// </summary>
    public GameObject joystick, touchpad, roundTex, fireButton;
    public GameObject level;
    public static bool stage1, stage2, stage3, stage4, stage5;
    /// <summary>
    /// Static sniper flag. While shooting it sends the camera toward a field of view of 20, and it
    /// stops OnGUI from re-enabling the joystick and round texture. Reaching checkpoint 5 forces it
    /// on.
    /// </summary>
    public static bool isSnipper;

    public GameObject playerRagdoll;

    public static int score;
    /// <summary>
    /// Loaded from PlayerPrefs "bestScore" in Start. An end panel writes it back only when score is
    /// higher.
    /// </summary>
    int bestScore;
    public static bool playerDeath;
    public static bool onDeath;
    public static bool missionComplete;

    public AudioClip buttonClick;

    string textTime;
    int minutes, seconds, fraction;

    /// <summary>
    /// Each control has a Normal and a Hover variant built in Start. HoverControl copies one of
    /// them into the live rectangle on every OnGUI call, so the live rectangles are empty until
    /// that first call.
    /// </summary>
    public Rect rectPause, rectPauseNormal, rectPauseHover;
    public Rect rectFire, rectFireNormal, rectFireHover;
    public Rect rectSniper, rectSniperNormal, rectSniperHover;


    public Rect rectRestart, rectRestartNormal, rectRestartHover;
    public Rect rectMenu, rectMenuNormal, rectMenuHover;
    public Rect rectResume, rectResumeNormal, rectResumeHover;

    /// <summary>
    /// Sets isPauseAds before Start runs, and Start sets it again.
    /// </summary>
    public GameController()
    {
        isPauseAds = true;
    }

    /// <summary>
    /// Statics survive scene loads, so Start resets every shared flag and counter, restores time
    /// and volume, lays out the controls and reads the saved best score. It must run before Update
    /// and OnGUI use the rectangles and textures.
    /// </summary>
    public virtual void Start()
    {
        SW = Screen.width;
        SH = Screen.height;


        arrowHitted = 0;
        totalArrows = 10;

        // The pause button is a square sized from screen height, near the top-right corner. At
        // 1280x720 it is (1152, 25.2, 72, 72). The hover rectangle (1139.2, 23.76, 86.4, 86.4) is
        // 20% larger and shifted up and left.
        rectPauseNormal = new Rect(SW * 0.9f, SH * 0.035f, SH * 0.1f, SH * 0.1f);
        rectPauseHover = new Rect(SW * 0.89f, SH * 0.033f, SH * 0.12f, SH * 0.12f);

        // Both dimensions come from Screen.width, so the normal fire button stays square on any
        // aspect ratio. The hover rectangle is 0.18 by 0.17 of the width.
        rectFireNormal = new Rect(Screen.width * 0.8f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.width * 0.15f);
        rectFireHover = new Rect(Screen.width * 0.78f, Screen.height * 0.68f, Screen.width * 0.18f, Screen.width * 0.17f);

        rectSniperNormal = new Rect(Screen.width * 0.8f, Screen.height * 0.45f, SH * 0.18f, SH * 0.18f);
        rectSniperHover = new Rect(Screen.width * 0.78f, Screen.height * 0.43f, SH * 0.22f, SH * 0.22f);

        // Restart, menu and resume share one row at 65% of the height, with left edges at 28%,
        // 44.5% and 61% of the width. The end panels reuse these rectangles for their own buttons.
        rectRestartNormal = new Rect(SW * 0.28f, SH * 0.65f, SH * 0.27f, SH * 0.1f);
        rectRestartHover = new Rect(SW * 0.26f, SH * 0.64f, SH * 0.32f, SH * 0.12f);

        rectMenuNormal = new Rect(SW * 0.445f, SH * 0.65f, SH * 0.27f, SH * 0.1f);
        rectMenuHover = new Rect(SW * 0.435f, SH * 0.64f, SH * 0.32f, SH * 0.12f);

        rectResumeNormal = new Rect(SW * 0.61f, SH * 0.65f, SH * 0.27f, SH * 0.1f);
        rectResumeHover = new Rect(SW * 0.59f, SH * 0.64f, SH * 0.32f, SH * 0.12f);

        // Clears the practice key so that a 'yes' left from an earlier session isn't counted as a
        // hit on the first Update.
        PlayerPrefs.SetString("practice", "no");
        PlayerPrefs.Save();

        isbutton = false;
        levelComplete = true;
        Once = true;
        isGUI = true;
        blinkcontrol = true;
        blink = false;

        LevelClearAds = true;
        isDeathAds = true;
        AudioListener.volume = 1;

        w = Screen.width;
        h = Screen.height;

        PlayerPrefs.SetInt("selectlevel", 1);
        PlayerPrefs.Save();



        iscrossbars = false;
        isPauseAds = true;





        levelFailed = false;
        // Time.timeScale is global and persists across scene loads, so it is set back to normal in
        // case the scene opened frozen.
        Time.timeScale = 1;
        coinsTotal = 0;
        XpTotal = 0;

        minutes = 0;
        seconds = 0;
        fraction = 0;

        playerDeath = false;
        missionComplete = false;
        joystick.SetActive(true);
        touchpad.SetActive(true);
        fireButton.SetActive(true);

        onDeath = false;
        isPause = false;
        score = 0;
        // GetInt returns 0 when the key has never been saved, so any positive score beats it.
        bestScore = PlayerPrefs.GetInt("bestScore");

        btnHealthWidth = (int)(SH * 0.45f);
        btnHealthHeight = (int)(SH * 0.08f);
        btnHealthX = (int)(SH * 0.8f);
        btnHealthY = (int)(SH * 0.05f);

        // loadResources must run before OnGUI draws clockBG, clockFG and texBG. The health display
        // then starts from controller.MAX_HEALTH.
        loadResources();
        currentHealth = controller.MAX_HEALTH;


        isSnipper = false;





    }


    /// <summary>
    /// Runs each frame. It syncs the banner ad with the time scale and sets MainMenu.isPractice
    /// from the scene index. It eases the camera field of view by the archer's animation, toggles
    /// pause on escape, counts practice hits and schedules the fail state.
    /// </summary>
    public virtual void Update()
    {

        print("...............levelfailed is" + levelFailed);
        // The banner is shown only at timeScale 0 and hidden only at exactly 1. Any other scale
        // leaves it in its current state.
        if (Time.timeScale == 0)
            AdsManager.ShowBanner();
        else if (Time.timeScale == 1)
            AdsManager.HideBanner();
        // Scene index 2 clears MainMenu.isPractice and index 3 sets it. Any other index leaves it
        // unchanged.
        if (Application.loadedLevel == 2)
            MainMenu.isPractice = false;
        else if (Application.loadedLevel == 3)
            MainMenu.isPractice = true;

        print("......100m" + PlayerPrefs.GetString("100m"));
        print("death is ...." + controller.noOfDeath);
        print("arrow hitted ...." + arrowHitted);
        // Branches are tested in order, and the first match wins. Shooting with sniper off and
        // FireButton.SS4Cam at -1 eases toward 65; die1 toward 100; shooting in sniper mode toward
        // 20; shooting with SS4Cam not -1 toward 35; anything else back to 65. Every test needs a
        // scene object named ArcherPlayer with an animation component.
        if (GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && !isSnipper &&FireButton.SS4Cam==-1)
        {

            // Lerp by deltaTime times a rate closes a fraction of the gap each frame. At 60 fps
            // and rate 1 that is about 1.7% per frame, so the zoom eases rather than snaps.
            // deltaTime is 0 at timeScale 0, so the zoom holds while paused.
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 65f, Time.deltaTime * 1);
        }

        else if (GameObject.Find("ArcherPlayer").animation.IsPlaying("die1"))
        {
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 100f, Time.deltaTime * 4);

        }
        else if (GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && isSnipper)
        {

            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 20f, Time.deltaTime * 4);
            print("inside shoot animation............");

        }
        else if (GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && !isSnipper && FireButton.SS4Cam!=-1)
        {

            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 35f, Time.deltaTime * 3);


        }


        else
        {

            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 65f, Time.deltaTime * 2);
            print("inside just else.................");
        }
          



        // Escape toggles pause both ways. Pausing shows an interstitial through AdsManager and
        // hides the touchpad and fire button. Unpausing restores volume, time and both controls.
        if (Input.GetKeyDown("escape"))
        {
            isPause = !isPause;
            if (isPause)
            {

                AdsManager.ShowHeyzapInterstitial();
                touchpad.SetActive(false);
                fireButton.SetActive(false);

                isPauseAds = true;
                Time.timeScale = 0;
            }
            else
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                touchpad.SetActive(true);
                fireButton.SetActive(true);
                isPauseAds = false;
            }

        }
        // A 'yes' under the practice key counts as one hit and is rewritten as 'no' at once, so
        // each 'yes' counts only once.
        if (PlayerPrefs.GetString("practice") == "yes")
        {
            arrowHitted++;
            PlayerPrefs.SetString("practice", "no");
            PlayerPrefs.Save();

        }

        // Fails when the arrows are used up (totalArrows below 1) with fewer than 7 hits. With 0
        // arrows left, 6 hits schedules the fail and 7 does not. Once stops a new Invoke from
        // being queued on every frame.
        if (arrowHitted < 7 && totalArrows < 1 && Once)
        {
            // Invoke uses scaled time, so the 2-second delay stretches if time is slowed and stops
            // at timeScale 0.
            Invoke("levelfailfunc", 2.0f);

            Once = false;

        }

        // Also fails once controller.MAX_HEALTH is zero or below. Both checks share Once, so
        // whichever fires first blocks the other.
        if (!(controller.MAX_HEALTH > 0) && Once)
        {
            Invoke("levelfailfunc", 2.0f);
            Once = false;
        }

        // Starts the blink loop only when FireButton.Playerhealth is exactly 2, and only once per
        // Start.
        if (FireButton.Playerhealth == 2 && blinkcontrol)
        {
            blinking();
            blinkcontrol = false;
        }



    }
    /// <summary>
    /// Invoked by its string name from Update, so renaming it silently stops the fail panel.
    /// Setting levelFailed makes OnGUI draw that panel.
    /// </summary>
    public void levelfailfunc()
    {
        levelFailed = true;

    }
    /// <summary>
    /// The HUD block in OnGUI draws only while onDeath is false, so this hides it.
    /// </summary>
    public void DeathDialogueBox()
    {
        onDeath = true;


    }
    /// <summary>
    /// Loads textures by name from a Resources folder. Resources.Load gives null for a missing
    /// asset, and the cast passes that null through to DrawTexture.
    /// </summary>
    public virtual void loadResources()
    {
        targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));
        texResume = (Texture)Resources.Load("texResume", typeof(Texture));
        texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
        texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));

        texBG = (Texture)Resources.Load("texBG", typeof(Texture));


        clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));
        clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));




    }

    /// <summary>
    /// Swaps each live button rectangle between its hover and normal variant. The hover variant is
    /// used only while at least one touch is active and the pointer lies inside the current live
    /// rectangle.
    /// </summary>
    public void HoverControl()
    {

        // GUI coordinates start at the top-left but Input.mousePosition starts at the bottom-left,
        // so y is flipped. On a 720-high screen, a mouse y of 700 becomes GUI y 20.
        Vector2 mousePos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        // The test uses the live rectangle. Once a control is enlarged, a pointer inside the
        // larger hover area keeps it enlarged.
        if (rectPause.Contains(mousePos) && Input.touchCount > 0)
        {
            rectPause = rectPauseHover;
        }
        else
        {
            rectPause = rectPauseNormal;
        }
        if (rectFire.Contains(mousePos) && Input.touchCount > 0)
        {
            rectFire = rectFireHover;
        }
        else
        {
            rectFire = rectFireNormal;
        }
        if (rectSniper.Contains(mousePos) && Input.touchCount > 0)
        {
            rectSniper = rectSniperHover;
        }
        else
        {
            rectSniper = rectSniperNormal;
        }

        // Restart, menu and resume go back to normal only when no touch is active. A touch outside
        // them leaves their size as it was, while pause, fire and sniper revert at once.
        if (rectRestart.Contains(mousePos) && Input.touchCount > 0)
        {
            rectRestart = rectRestartHover;
        }
        else if (Input.touchCount <= 0)
            rectRestart = rectRestartNormal;

        if (rectMenu.Contains(mousePos) && Input.touchCount > 0)
        {
            rectMenu = rectMenuHover;
        }
        else if (Input.touchCount <= 0)
            rectMenu = rectMenuNormal;

        if (rectResume.Contains(mousePos) && Input.touchCount > 0)
        {
            rectResume = rectResumeHover;
        }
        else if (Input.touchCount <= 0)
            rectResume = rectResumeNormal;
    }

    /// <summary>
    /// Unity calls OnGUI several times per frame, once for each GUI event, so the PlayerPrefs
    /// writes and SetActive calls here repeat within a frame. The HUD, pause, mission-complete and
    /// failed blocks each check their own flags in this order, so more than one can draw when the
    /// flags overlap.
    /// </summary>
    public virtual void OnGUI()
    {
        // Must run before any button or texture below uses the live rectangles.
        HoverControl();


        if (!onDeath && !missionComplete && !isPause && isGUI)
        {



            // MainMenu.otherbuttons picks the counter layout. True shows the coin and XP totals.
            // False shows arrows left out of 10 and hits out of arrows fired, e.g. 4 left and 5
            // hits read "4/10" and "5/6".
            if (MainMenu.otherbuttons)
            {
                GUI.DrawTexture(new Rect(SW * 0.02f, SH * 0.035f, SH * 0.26f, SH * 0.08f), CoinsTexture);
                GUI.DrawTexture(new Rect(SW * 0.02f, SH * 0.13f, SH * 0.26f, SH * 0.08f), XpTexture);
                GUI.Label(new Rect(SW * .075f, SH * 0.0482f, SH * 0.25f, SH * 0.25f), "" + coinsTotal, guiSkin.customStyles[9]);
                GUI.Label(new Rect(SW * .11f, SH * 0.148f, SH * 0.25f, SH * 0.25f), "" + XpTotal, guiSkin.customStyles[9]);
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.02f, SH * 0.0482f, SH * 0.24f, SH * 0.09f), CoinsTexture);
                GUI.DrawTexture(new Rect(SW * 0.02f, SH * 0.148f, SH * 0.24f, SH * 0.09f), XpTexture);
                GUI.Label(new Rect(SW * .07f, SH * 0.07f, SH * 0.25f, SH * 0.25f), totalArrows + "/10", guiSkin.customStyles[9]);
                GUI.Label(new Rect(SW * .09f, SH * 0.16f, SH * 0.25f, SH * 0.25f), "" + arrowHitted + "/" + (10 - totalArrows), guiSkin.customStyles[9]);

                // Exactly 8 hits writes and saves the LEVEL key that matches whichever of "fifty",
                // "hundred" and "mov" reads 'yes'. This repeats on every GUI event while the count
                // stays at 8.
                if (arrowHitted == 8 && PlayerPrefs.GetString("fifty") == "yes")
                {
                    PlayerPrefs.SetString("LEVEL2", "true");
                    PlayerPrefs.Save();
                }
                if (arrowHitted == 8 && PlayerPrefs.GetString("hundred") == "yes")
                {
                    PlayerPrefs.SetString("LEVEL3", "true");
                    PlayerPrefs.Save();
                }
                if (arrowHitted == 8 && PlayerPrefs.GetString("mov") == "yes")
                {
                    PlayerPrefs.SetString("LEVEL4", "true");
                    PlayerPrefs.Save();
                }
            }

            // Always drawn with the hover texture, while HoverControl still switches the
            // rectangle's size.
            GUI.DrawTexture(rectFire, FireTextureHover);

            if (MainMenu.otherbuttons)
            {
                float healthsize;
                // MAX_HEALTH 999 scales currentHealth out of 100. Any other value copies
                // MAX_HEALTH into currentHealth and scales it out of 1000. At SH 720 (width 324),
                // MAX_HEALTH 500 gives 500/1000*324/1.23 ≈ 131.7, drawn at 92% ≈ 121 pixels.
                if (controller.MAX_HEALTH == 999)

                    healthsize = currentHealth / 100 * btnHealthWidth / 1.23f;

                else
                {
                    currentHealth = controller.MAX_HEALTH;
                    healthsize = currentHealth / 1000 * btnHealthWidth / 1.23f;

                }
                GUI.DrawTexture(new Rect(SH * 0.885f, btnHealthY + btnHealthY * 1.15f, healthsize * 0.92f, btnHealthHeight - btnHealthHeight * 1.47f), clockFG);
                GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            }


            // Re-enables both objects on every GUI call outside sniper mode. This block never
            // disables them.
            if (!isSnipper)
            {
                joystick.SetActive(true);
                roundTex.SetActive(true);
            }


            // Before checkpoint 5 a tap on the sniper button toggles the mode. At 5 the button is
            // not drawn and sniper mode is forced on.
            if (controller.checkPoint != 5)
            {
                if (GUI.Button(rectSniper, texSnipper, guiSkin.customStyles[0]))
                {
                    // With timeReload 3, a tap at Time.time 2.5 is ignored and a tap at 3.1
                    // toggles.
                    if (!(Time.time <= timeReload))
                        isSnipper = !isSnipper;
                }
            }
            else
                isSnipper = true;

            // Pause is offered only while MAX_HEALTH is positive. The pause panel uses the same
            // check, so it never draws once health is gone.
            if (!(controller.MAX_HEALTH <= 0))
            {
                if (GUI.Button(rectPause, texPause, guiSkin.customStyles[0]))
                {

                    // The click sound plays only when MusicOn is exactly "True", with matching
                    // case.
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    isPause = true;

                    AdsManager.ShowHeyzapInterstitial();
                    Time.timeScale = 0;
                }
            }
        }

        // The pause panel. It repeats its muting and control hiding on every GUI call until a
        // button changes isPause or leaves the scene.
        if ((!(controller.MAX_HEALTH <= 0)) && isPause)
        {
            // Mutes all audio globally. Resume, restart and menu set the volume back to 1.
            AudioListener.volume = 0;

            if (isPauseAds)
            {
                print("loadbolt.........");
                isPauseAds = false;
            }

            touchpad.SetActive(false);
            fireButton.SetActive(false);

            // texBG covers the whole screen before the panel art is drawn on top of it.
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);

            GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), pausetex);
            GUI.DrawTexture(new Rect(SW * .41f, SH * 0.21f, SH * 0.41f, SH * 0.11f), textpause);

            if (GUI.Button(rectResume, "", guiSkin.customStyles[3]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                AudioListener.volume = 1;
                isPause = false;
                isPauseAds = true;

                touchpad.SetActive(true);
                fireButton.SetActive(true);
                Time.timeScale = 1;

            }
            // Restarts in place without reloading the scene. It refills the arrows, raises
            // controller.isReplay and isFly and the FireButton flags, and destroys the current
            // checkpoint's clone.
            if (GUI.Button(rectRestart, "", guiSkin.customStyles[1]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                Time.timeScale = 1;
                isPause = false;
                isPauseAds = true;

                isGUI = true;
                FireButton.isInvoke = true;
                FireButton.isSpeedOne = true;

                touchpad.SetActive(true);
                fireButton.SetActive(true);

                AudioListener.volume = 1;
                controller.isReplay = true;
                controller.isFly = true;


                totalArrows = 10;
                arrowHitted = 0;

                // checkPoint values 1 to 5 map to a clone name found by GameObject.Find. Any other
                // value sets neither controller.check nor destroys anything.
                if (controller.checkPoint == 1)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FirstCP(Clone)"));
                }
                else if (controller.checkPoint == 2)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("SecondCP(Clone)"));
                }
                else if (controller.checkPoint == 3)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("ThirdCP(Clone)"));
                }
                else if (controller.checkPoint == 4)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FourthCP(Clone)"));
                }
                else if (controller.checkPoint == 5)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FiveCP(Clone)"));
                }
            }
            // timeScale carries across scene loads, so it is reset before loading scene index 1.
            if (GUI.Button(rectMenu, "", guiSkin.customStyles[2]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                Time.timeScale = 1;
                isPauseAds = true;
                Application.LoadLevel(1);
            }
        }


        // The mission-complete panel. It freezes time and mutes audio on every GUI call while
        // missionComplete is set.
        if (missionComplete)
        {
            if (levelComplete)
                levelComplete = false;

            AudioListener.volume = 0;
            Time.timeScale = 0;
            // A higher score is saved at once, so it is kept even if the player quits from the
            // panel.
            if (score > bestScore)
            {
                bestScore = score;
                PlayerPrefs.SetInt("bestScore", bestScore);
                PlayerPrefs.Save();
            }

            touchpad.SetActive(false);
            fireButton.SetActive(false);
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
            // Checkpoints below 5 get the regular panel. Checkpoint 5 or higher gets the final
            // panel with moreLevelComingText.
            if (controller.checkPoint < 5)
            {
                print("inside 555");

                GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), missionCom);
                if (!MainMenu.isPractice)
                {
                    print("inside practice false");
                    GUI.DrawTexture(new Rect(SW * 0.365f, SH * 0.23f, SH * 0.6f, SH * 0.08f), textAreacleared);
                    // A next-level hint shows only when the matching LEVEL key is exactly the
                    // string 'false'.
                    if (controller.checkPoint == 1 && PlayerPrefs.GetString("LEVEL2") == "false")
                        GUI.DrawTexture(new Rect(SW * 0.23f, SH * 0.4f, SW * 0.55f, SW * 0.09f), playNext50Text);
                    if (controller.checkPoint == 2 && PlayerPrefs.GetString("LEVEL3") == "false")
                        GUI.DrawTexture(new Rect(SW * 0.23f, SH * 0.4f, SW * 0.55f, SW * 0.09f), playNext100Text);

                    if (controller.checkPoint == 3 && PlayerPrefs.GetString("LEVEL4") == "false")
                        GUI.DrawTexture(new Rect(SW * 0.28f, SH * 0.4f, SW * 0.5f, SW * 0.09f), playNextMVText);
                }
                else
                {
                    print("inside practice true");
                    GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.23f, SH * 0.6f, SH * 0.08f), practiceText);
                    GUI.DrawTexture(new Rect(SW * 0.29f, SH * 0.43f, SW * 0.477f, SW * 0.035f), practiceCompleteText);

                }

                // When the current checkpoint's LEVEL key is 'true', a menu button is drawn.
                // Otherwise checkpoints other than 4 get a button at rectResume that saves the
                // 50m, 100m or move key for checkpoints 1 to 3 and loads scene 1. Checkpoint 4
                // gets the menu button.
                if ((PlayerPrefs.GetString("LEVEL2") == "true" && controller.checkPoint == 1) || (PlayerPrefs.GetString("LEVEL3") == "true" && controller.checkPoint == 2) ||
                    (PlayerPrefs.GetString("LEVEL4") == "true" && controller.checkPoint == 3))
                {
                    if (GUI.Button(rectMenu, "", guiSkin.customStyles[2]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        Time.timeScale = 1;
                        Application.LoadLevel(1);
                        // MainMenu.Levels is static, so assigning it after LoadLevel still carries
                        // into the loaded scene.
                        MainMenu.Levels = false;
                    }
                }
                else if (controller.checkPoint != 4)
                {
                    print("inside not cp 4");
                    if (GUI.Button(rectResume, "", guiSkin.customStyles[2]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        Time.timeScale = 1;
                        if (controller.checkPoint == 1)
                        {
                            PlayerPrefs.SetString("50m", "true");
                            PlayerPrefs.Save();
                        }
                        else if (controller.checkPoint == 2)
                        {
                            PlayerPrefs.SetString("100m", "true");
                            PlayerPrefs.Save();
                        }
                        else if (controller.checkPoint == 3)
                        {
                            PlayerPrefs.SetString("move", "true");
                            PlayerPrefs.Save();
                        }

                        Application.LoadLevel(1);
                        MainMenu.Levels = false;
                    }

                }

                else if (GUI.Button(rectMenu, "", guiSkin.customStyles[2]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    Time.timeScale = 1;
                    Application.LoadLevel(1);
                    MainMenu.Levels = false;
                }

            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), missionComLast);
                GUI.DrawTexture(new Rect(SW * 0.365f, SH * 0.23f, SH * 0.6f, SH * 0.08f), textAreacleared);


                GUI.DrawTexture(new Rect(SW * 0.28f, SH * 0.4f, SW * 0.5f, SW * 0.05f), moreLevelComingText);

                if (GUI.Button(rectResume, "", guiSkin.customStyles[2]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                        audio.PlayOneShot(buttonClick, 2);
                    Time.timeScale = 1;
                    Application.LoadLevel(1);
                    MainMenu.Levels = false;
                }
            }
            // This pass runs only below checkpoint 5. When the current LEVEL key is 'true', or at
            // checkpoint 4, it draws a style-5 button at rectResume. Pressing it advances to the
            // next checkpoint in place: a death is counted, the controls come back,
            // missionComplete is cleared and the previous checkpoint's clone is destroyed.
            if (controller.checkPoint < 5)
                if (PlayerPrefs.GetString("LEVEL2") == "true" && controller.checkPoint == 1)
                {
                    if (GUI.Button(rectResume, "", guiSkin.customStyles[5]))
                    {




                        AudioListener.volume = 1;
                        controller.noOfDeath += 1;
                        FireButton.isInvoke = true;
                        FireButton.isSpeedOne = true;

                        touchpad.SetActive(true);
                        fireButton.SetActive(true);
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        controller.isFly = true;
                        controller.isNext = true;
                        Time.timeScale = 1;
                        missionComplete = false;
                        // The increment comes before the chain, so the chain tests the new value.
                        // Going from 1 to 2 destroys FirstCP(Clone).
                        controller.checkPoint++;
                        if (controller.checkPoint == 2)
                            Destroy(GameObject.Find("FirstCP(Clone)"));

                        else if (controller.checkPoint == 3)
                            Destroy(GameObject.Find("SecondCP(Clone)"));
                        else if (controller.checkPoint == 4)
                            Destroy(GameObject.Find("ThirdCP(Clone)"));
                        else if (controller.checkPoint == 5)
                        {
                            // Reaching checkpoint 5 also saves LEVEL5 as 'true'.
                            PlayerPrefs.SetString("LEVEL5", "true");
                            PlayerPrefs.Save();
                            Destroy(GameObject.Find("FourthCP(Clone)"));
                        }
                    }
                }
                else if (PlayerPrefs.GetString("LEVEL3") == "true" && controller.checkPoint == 2)
                {
                    // Same advance at checkpoint 2 with LEVEL3 'true'. After the increment only
                    // the value 3 matches, which destroys SecondCP(Clone).
                    if (GUI.Button(rectResume, "", guiSkin.customStyles[5]))
                    {




                        AudioListener.volume = 1;
                        controller.noOfDeath += 1;
                        FireButton.isInvoke = true;
                        FireButton.isSpeedOne = true;
                        touchpad.SetActive(true);
                        fireButton.SetActive(true);
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        controller.isFly = true;
                        controller.isNext = true;
                        Time.timeScale = 1;


                        missionComplete = false;
                        controller.checkPoint++;
                        if (controller.checkPoint == 2)
                            Destroy(GameObject.Find("FirstCP(Clone)"));

                        else if (controller.checkPoint == 3)
                            Destroy(GameObject.Find("SecondCP(Clone)"));
                        else if (controller.checkPoint == 4)
                            Destroy(GameObject.Find("ThirdCP(Clone)"));
                        else if (controller.checkPoint == 5)
                        {
                            PlayerPrefs.SetString("LEVEL5", "true");
                            PlayerPrefs.Save();
                            Destroy(GameObject.Find("FourthCP(Clone)"));
                        }

                    }
                }
                else if (PlayerPrefs.GetString("LEVEL4") == "true" && controller.checkPoint == 3)
                {
                    // Same advance at checkpoint 3 with LEVEL4 'true'. The increment to 4 destroys
                    // ThirdCP(Clone).
                    if (GUI.Button(rectResume, "", guiSkin.customStyles[5]))
                    {




                        AudioListener.volume = 1;
                        controller.noOfDeath += 1;
                        FireButton.isInvoke = true;
                        FireButton.isSpeedOne = true;

                        touchpad.SetActive(true);
                        fireButton.SetActive(true);
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        controller.isFly = true;
                        controller.isNext = true;
                        Time.timeScale = 1;
                        missionComplete = false;
                        controller.checkPoint++;
                        if (controller.checkPoint == 2)
                            Destroy(GameObject.Find("FirstCP(Clone)"));

                        else if (controller.checkPoint == 3)
                            Destroy(GameObject.Find("SecondCP(Clone)"));
                        else if (controller.checkPoint == 4)
                            Destroy(GameObject.Find("ThirdCP(Clone)"));
                        else if (controller.checkPoint == 5)
                        {
                            PlayerPrefs.SetString("LEVEL5", "true");
                            PlayerPrefs.Save();
                            Destroy(GameObject.Find("FourthCP(Clone)"));
                        }

                    }
                }

                else if (controller.checkPoint == 4)
                {
                    // Checkpoint 4 advances without any unlock key. The increment to 5 saves
                    // LEVEL5 and destroys FourthCP(Clone), after which the final panel and forced
                    // sniper mode apply.
                    if (GUI.Button(rectResume, "", guiSkin.customStyles[5]))
                    {

                        AudioListener.volume = 1;
                        controller.noOfDeath += 1;
                        FireButton.isInvoke = true;
                        FireButton.isSpeedOne = true;
                        touchpad.SetActive(true);
                        fireButton.SetActive(true);
                        if (PlayerPrefs.GetString("MusicOn") == "True")
                            audio.PlayOneShot(buttonClick, 2);
                        controller.isFly = true;
                        controller.isNext = true;
                        Time.timeScale = 1;
                        missionComplete = false;
                        controller.checkPoint++;
                        if (controller.checkPoint == 2)
                            Destroy(GameObject.Find("FirstCP(Clone)"));

                        else if (controller.checkPoint == 3)
                            Destroy(GameObject.Find("SecondCP(Clone)"));
                        else if (controller.checkPoint == 4)
                            Destroy(GameObject.Find("ThirdCP(Clone)"));
                        else if (controller.checkPoint == 5)
                        {
                            PlayerPrefs.SetString("LEVEL5", "true");
                            PlayerPrefs.Save();
                            Destroy(GameObject.Find("FourthCP(Clone)"));
                        }

                    }
                }
            // Replays the current checkpoint in place. Unlike the pause-menu restart, checkpoints
            // 1 to 3 also save their 50m, 100m or move key as 'true'.
            if (GUI.Button(rectRestart, "", guiSkin.customStyles[4]))
            {

                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                AudioListener.volume = 1;
                totalArrows = 10;
                arrowHitted = 0;
                Time.timeScale = 1;
                controller.isReplay = true;
                controller.isFly = true;
                missionComplete = false;
                touchpad.SetActive(true);
                fireButton.SetActive(true);
                FireButton.isInvoke = true;
                FireButton.isSpeedOne = true;

                isGUI = true;

                if (controller.checkPoint == 1)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FirstCP(Clone)"));
                    PlayerPrefs.SetString("50m", "true");
                    PlayerPrefs.Save();

                }
                else if (controller.checkPoint == 2)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("SecondCP(Clone)"));
                    PlayerPrefs.SetString("100m", "true");
                    PlayerPrefs.Save();
                }
                else if (controller.checkPoint == 3)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("ThirdCP(Clone)"));
                    PlayerPrefs.SetString("move", "true");
                    PlayerPrefs.Save();

                }
                else if (controller.checkPoint == 4)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FourthCP(Clone)"));
                }
                else if (controller.checkPoint == 5)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FiveCP(Clone)"));
                }
            }

        }
        //failed
        if (levelFailed)
        {
            // Freezes time on every GUI call while the panel shows.
            Time.timeScale = 0;
            if (isDeathAds)
                isDeathAds = false;

            AudioListener.volume = 0;
            if (score > bestScore)
            {
                bestScore = score;
                PlayerPrefs.SetInt("bestScore", bestScore);
                PlayerPrefs.Save();
            }


            touchpad.SetActive(false);
            fireButton.SetActive(false);
            GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
            GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), gameOver);
            GUI.DrawTexture(new Rect(SW * 0.382f, SH * 0.23f, SH * 0.55f, SH * 0.07f), textlevelfailed);
            // The extra failure text appears only when MainMenu.isPractice is set, which Update
            // derives from scene index 3.
            if (MainMenu.isPractice)
            {
                GUI.DrawTexture(new Rect(SW * 0.35f, SH * 0.43f, SW * 0.377f, SW * 0.03f), practiceFailText);

            }

            // Leaves for scene 1. It sets MainMenu.Levels false when leaving scene 2 and true when
            // leaving scene 3. The arrow counters are static and survive the load, so they are
            // reset here.
            if (GUI.Button(rectResume, "", guiSkin.customStyles[2]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                levelFailed = false;
                Once = true;
                Time.timeScale = 1;


                DogAttack.playerHi = false;

                if (Application.loadedLevel == 2)
                    MainMenu.Levels = false;
                else if (Application.loadedLevel == 3)
                    MainMenu.Levels = true;

                Application.LoadLevel(1);
                totalArrows = 10;
                arrowHitted = 0;
                isDeathAds = true;
            }
            // The same in-place replay as the mission-complete restart. From scene 2 it also
            // reloads scene 2, so Start resets everything again.
            if (GUI.Button(rectRestart, "", guiSkin.customStyles[6]))
            {
                levelFailed = false;
                if (PlayerPrefs.GetString("MusicOn") == "True")
                    audio.PlayOneShot(buttonClick, 2);
                AudioListener.volume = 1;
                isDeathAds = true;
                Once = true;

                totalArrows = 10;
                arrowHitted = 0;
                Time.timeScale = 1;
                controller.isReplay = true;
                controller.isFly = true;
                missionComplete = false;
                touchpad.SetActive(true);
                fireButton.SetActive(true);
                FireButton.isInvoke = true;
                FireButton.isSpeedOne = true;

                isGUI = true;
                MainMenu.Levels = false;
                if (controller.checkPoint == 1)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FirstCP(Clone)"));
                    PlayerPrefs.SetString("50m", "true");
                    PlayerPrefs.Save();

                }
                else if (controller.checkPoint == 2)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("SecondCP(Clone)"));
                    PlayerPrefs.SetString("100m", "true");
                    PlayerPrefs.Save();
                }
                else if (controller.checkPoint == 3)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("ThirdCP(Clone)"));
                    PlayerPrefs.SetString("move", "true");
                    PlayerPrefs.Save();

                }
                else if (controller.checkPoint == 4)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FourthCP(Clone)"));
                }
                else if (controller.checkPoint == 5)
                {
                    controller.check = true;
                    Destroy(GameObject.Find("FiveCP(Clone)"));
                }
                if (Application.loadedLevel == 2)
                    Application.LoadLevel(2);

            }
            if (isDeathAds)
                isDeathAds = false;
        }







    }

    /// <summary>
    /// Empty body. Calling it has no effect.
    /// </summary>
    public virtual void TravelingAdjust()
    {





    }



    /// <summary>
    /// Sets isbutton and freezes time. The zero time scale makes Update show the banner ad on its
    /// next run.
    /// </summary>
    public virtual void okbuttonfunc()
    {
        isbutton = true;
        Time.timeScale = 0;
    }
    /// <summary>
    /// blinking and blinkingg call each other through Invoke every 0.5 s of scaled time, flipping
    /// blink each step. The loop stops when FireButton.Playerhealth rises above 2, and it pauses
    /// while timeScale is 0.
    /// </summary>
    public virtual void blinking()
    {
        if (FireButton.Playerhealth > 2)
            return;
        blink = !blink;
        Invoke("blinkingg", 0.5f);

    }


    /// <summary>
    /// The second half of the blink loop. With health at 2, blink goes false to true at t, back to
    /// false at t+0.5, and so on.
    /// </summary>
    public virtual void blinkingg()
    {
        if (FireButton.Playerhealth > 2)
            return;
        blink = !blink;
        Invoke("blinking", 0.5f);




    }


}
