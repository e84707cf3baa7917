/*
 * Runs an immediate-mode touch menu with four panels: the main buttons, a practice-mode chooser, a
 * level map and a quit dialog. Which panel is drawn depends on the flags isQuit, Levels, isSetting
 * and otherbuttons. Start builds screen-relative button rectangles and normalizes the unlock and
 * audio keys in PlayerPrefs. Update animates the Enter button and handles the back key. OnGUI
 * first calls RectHover, which swaps each button's live rect between its normal and enlarged copy,
 * then draws the active panel, whose buttons load a scene and record the chosen mode in
 * PlayerPrefs and static flags.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MainMenu : MonoBehaviour
{
    public GameObject mainObjects;

    /// <summary>
    /// Set true by the Enter button and false by Start and the Play button; being static, it keeps
    /// its value across scene loads.
    /// </summary>
    [NonSerialized]
    public static bool isPractice;

    public Texture CongratsText;
    public Texture practiceFailText;
    public Texture practiceCompleteText;
    public Texture moreLevelComingText;
    public Texture playNext50Text;
    public Texture playNext100Text;
    public Texture playNextMVText;

    public GameObject title;

    public Texture myImage, myImage2, myImag3, myImag4, myImag5, myImag6, leftArrow, rightArrow;
    public float vertical1, vertical2, vertical3, vertical4, vertical5, vertical6;

    /// <summary>
    /// Fractions of the screen for the pulsing Enter button; both width and height are multiplied
    /// by SW in OnGUI, so the button stays square.
    /// </summary>
    float enterWidth = 0.1f;
    float enterHeight = 0.1f;
    float enterLeft = 0.1f;
    float enterTop = 0.6f;
    [NonSerialized]
    public static int count;

    /// <summary>
    /// True while the level map is shown; OnGUI then freezes time each frame, and Escape or the
    /// back button clears it.
    /// </summary>
    [NonSerialized]
    public static bool Levels;

    /// <summary>
    /// Direction of the Enter button pulse: true grows it, false shrinks it; flipped by the
    /// hunttrue/huntfalse timer pair.
    /// </summary>
    [NonSerialized]
    public static bool ishunt;

    /// <summary>
    /// True shows the main buttons; false shows the practice chooser, which the Enter button opens
    /// and its back button closes.
    /// </summary>
    [NonSerialized]
    public static bool otherbuttons;

    public float comfortZone = 70.0f;   // 70.0f;
    public float minSwipeDist = 14.0f;  // 50.0f;
    public float maxSwipeTime = 0.5f;   // 0.5f;

    float startTime;
    Vector2 startPos;
    bool couldBeSwipe;
    public SwipeDirection lastSwipe = SwipeDirection.None;
    public float lastSwipeTime;

    Texture playBtn;
    public Texture Enterbtn;
    public Texture soundOn;
    public Texture soundOff;
    public Texture levelwindow;

    public Texture musicOnText;
    public Texture musicOffText;
    public Texture texShare;
    public Texture texApp;
    public Texture texSoundOn;
    public Texture texSoundOff;
    public Texture texTitle;
    public Texture texQuit;
    public Texture quitText;
    public Texture DoyouText;
    public Texture texDialogue;
    public Texture practiceText;
    public Texture texCancel;
    public Texture texHelp;

    public Texture menu_bg;
    public Texture Slogon;
    public Texture BG;

    public GUISkin mySkin;
    /// <summary>
    /// Screen size captured when the component is created, so rects built from SW and SH in Start
    /// do not follow later resolution changes.
    /// </summary>
    float SW = Screen.width, SH = Screen.height;
    /// <summary>
    /// When true, OnGUI draws only the quit dialog, whatever the other flags say.
    /// </summary>
    bool isQuit = false;
    public bool isSetting = false;
    public bool isHelp = false;
    public AudioClip buttonClick;

    /// <summary>
    /// Each button has a live rect passed to GUI.Button plus Normal and Hover copies built in
    /// Start; RectHover copies one of the two into the live rect every GUI pass.
    /// </summary>
    public Rect rectPractice,rectPracticeNormal,rectPracticeHover;
    public Rect rectPlay,rectPlayNormal,rectPlayHover;
    public Rect rectMG,rectMGNormal,rectMGHover;
    public Rect rectShare,rectShareNormal,rectShareHover;
    public Rect rectSound,rectSoundNormal,rectSoundHover;
    public Rect rectYes,rectYesNormal,rectYesHover;
    public Rect rectNo,rectNoNormal,rectNoHover;
    public Rect rectBack,rectBackNormal,rectBackHover;
    public Rect rectOne,rectOneNormal,rectOneHover;
    public Rect rectTwo,rectTwoNormal,rectTwoHover;
    public Rect rectThree,rectThreeNormal,rectThreeHover;
    public Rect rectFour,rectFourNormal,rectFourHover;
    public Rect rectFive,rectFiveNormal,rectFiveHover;
    public Rect rect50,rect50Normal,rect50Hover;
    public Rect rect100,rect100Normal,rect100Hover;
    public Rect rectMV,rectMVNormal,rectMVHover;
    public Rect rectBackP,rectBackPNormal,rectBackPHover;
    /// <summary>
    /// A square anchored to the bottom-left corner, sized from screen height; at a height of 720 it
    /// is 184.32 pixels square with its top at y 535.68.
    /// </summary>
    Rect rectTryMe = new Rect(0,Screen.height-Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);

	[NonSerialized]
    public static bool isMenuAds = true;

    /// <summary>
    /// Default to true; the practice chooser sets these together with the matching "hundred" and
    /// "mov" PlayerPrefs strings.
    /// </summary>
    [NonSerialized]
    public static bool isHundred = true;

    [NonSerialized]
    public static bool isMovingTarget = true;

	/// <summary>
	/// Shows ads, clears the practice flag and checkpoint, then builds layouts and normalizes saved
	/// flags before the first OnGUI pass uses them.
	/// </summary>
	public virtual void Start(){
		AdsManager.ShowAdmobInterstitial();
		AdsManager.ShowBanner();
		isPractice = false;
		controller.checkPoint = 0;

		// Each Hover rect starts a little up and to the left and is larger, so the button grows
		// around the same spot; Play grows from 0.23 to 0.27 of screen width, 0.02 on each side.
		rectPracticeNormal = new Rect(SW*0.4f,SH*0.1f,SW*0.1f,SW*0.1f);
		rectPracticeHover = new Rect(SW*0.38f,SH*0.08f,SW*0.13f,SW*0.13f);
		
		rectPlayNormal = new Rect(SW*0.75f,SH*0.8f, SW*0.23f, SW*0.08f);
		rectPlayHover = new Rect(SW*0.73f,SH*0.77f, SW*0.27f, SW*0.12f);
		
		rectMGNormal = new Rect(SW*0.03f,SH*0.8f, SW*0.23f, SW*0.08f);
		rectMGHover = new Rect(SW*0.01f,SH*0.78f, SW*0.27f, SW*0.12f);
		
		rectShareNormal = new Rect(SW*0.275f,SH*0.8f, SW*0.23f, SW*0.08f);
		rectShareHover = new Rect(SW*0.255f,SH*0.78f, SW*0.27f, SW*0.12f);
		
		rectSoundNormal = new Rect(SW*0.515f,SH*0.8f, SW*0.23f, SW*0.08f);
		rectSoundHover = new Rect(SW*0.495f,SH*0.78f, SW*0.27f, SW*0.12f);
		
		// Yes/No and the later dialog buttons take their size from SH, so they keep their shape on
		// any aspect ratio while their position follows SW.
		rectYesNormal = new Rect(SW*0.34f,SH*0.65f, SH*0.2f, SH*0.1f);
		rectYesHover = new Rect(SW*0.32f,SH*0.63f, SH*0.25f, SH*0.15f);
		
		rectNoNormal = new Rect(SW*0.59f,SH*0.65f, SH*0.2f, SH*0.1f);
		rectNoHover = new Rect(SW*0.57f,SH*0.63f, SH*0.25f, SH*0.15f);
		
		rectBackNormal = new Rect(SW*0.05f,SH*0.8f, SH*0.27f, SH*0.1f);
		rectBackHover = new Rect(SW*0.03f,SH*0.78f, SH*0.32f, SH*0.15f);
		
		// Level map buttons read Screen.width and Screen.height directly, so they use the size at
		// Start rather than the value captured in SW and SH.
		rectOneNormal = new Rect(Screen.width * 0.75f,Screen.height * 0.3f,Screen.height * 0.1f,Screen.height * 0.1f);
		rectOneHover = new Rect(Screen.width * 0.74f,Screen.height * 0.29f,Screen.height * 0.14f,Screen.height * 0.14f);
		
		rectTwoNormal = new Rect(Screen.width * 0.372f,Screen.height * 0.08f ,Screen.height * 0.1f,Screen.height * 0.1f);
		rectTwoHover = new Rect(Screen.width * 0.362f,Screen.height * 0.07f ,Screen.height * 0.14f,Screen.height * 0.14f);
		
		rectThreeNormal = new Rect(Screen.width * 0.54f,Screen.height * 0.565f,Screen.height * 0.1f,Screen.height * 0.1f);
		rectThreeHover = new Rect(Screen.width * 0.53f,Screen.height * 0.555f,Screen.height * 0.14f,Screen.height * 0.14f);
		
		rectFourNormal = new Rect(Screen.width * 0.413f,Screen.height * 0.825f,Screen.height * 0.1f,Screen.height * 0.1f);
		rectFourHover = new Rect(Screen.width * 0.403f,Screen.height * 0.815f,Screen.height * 0.14f,Screen.height * 0.14f);
		
		rectFiveNormal = new Rect(Screen.width * 0.118f,Screen.height * 0.32f,Screen.height * 0.1f,Screen.height * 0.1f);
		rectFiveHover = new Rect(Screen.width * 0.108f,Screen.height * 0.31f,Screen.height * 0.14f,Screen.height * 0.14f);
		
		rect50Normal = new Rect(SW*0.3f,SH*0.5f, SH*0.2f, SH*0.1f);
		rect50Hover = new Rect(SW*0.29f,SH*0.49f, SH*0.24f, SH*0.14f);
		
		rect100Normal = new Rect(SW*0.47f,SH*0.5f, SH*0.2f, SH*0.1f);
		rect100Hover = new Rect(SW*0.46f,SH*0.49f, SH*0.24f, SH*0.14f);
		
		rectMVNormal = new Rect(SW*0.63f,SH*0.5f, SH*0.23f, SH*0.1f);
		rectMVHover = new Rect(SW*0.62f,SH*0.49f, SH*0.27f, SH*0.14f);
		
		rectBackPNormal = new Rect(SW*0.45f,SH*0.7f, SH*0.27f, SH*0.10f);
		rectBackPHover = new Rect(SW*0.44f,SH*0.69f, SH*0.3f, SH*0.13f);

        // ishunt starts true, so the Enter button grows for 0.5 s until hunttrue takes over and
        // starts the 0.8 s grow/shrink alternation.
        count = 1;
        Invoke("hunttrue", 0.5f);
        ishunt = true;
        otherbuttons = true;
        // Time scale and volume are reset because the level map and practice chooser set timeScale
        // to 0 and may be left by loading a scene.
        AudioListener.volume = 1;
        Time.timeScale = 1;
        if (isMenuAds) isMenuAds = false;

        // Any value except "true", including a missing key, is written back as "false", so the
        // checks in OnGUI normally see one of only two values.
        if (PlayerPrefs.GetString("LEVEL2") == "true")
            PlayerPrefs.SetString("LEVEL2", "true");
        else
            PlayerPrefs.SetString("LEVEL2", "false");

        if (PlayerPrefs.GetString("LEVEL3") == "true")
            PlayerPrefs.SetString("LEVEL3", "true");
        else
            PlayerPrefs.SetString("LEVEL3", "false");

        if (PlayerPrefs.GetString("LEVEL4") == "true")
            PlayerPrefs.SetString("LEVEL4", "true");
        else
            PlayerPrefs.SetString("LEVEL4", "false");
        if (PlayerPrefs.GetString("LEVEL5") == "true")
            PlayerPrefs.SetString("LEVEL5", "true");
        else
            PlayerPrefs.SetString("LEVEL5", "false");
        if (PlayerPrefs.GetString("50m") == "true")
            PlayerPrefs.SetString("50m", "true");
        else
            PlayerPrefs.SetString("50m", "false");
        if (PlayerPrefs.GetString("100m") == "true")
            PlayerPrefs.SetString("100m", "true");
        else
            PlayerPrefs.SetString("100m", "false");
        if (PlayerPrefs.GetString("move") == "true")
            PlayerPrefs.SetString("move", "true");
        else
            PlayerPrefs.SetString("move", "false");
        PlayerPrefs.Save();


		//setting initial music and sound accorging the settings are on or off if none setted then setting it to on
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			// The comparison is case-sensitive: only the exact string "False" keeps music off, and
			// any other value, "false" included, is rewritten as "True".
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		// SoundOn follows the same rule; the sound button in OnGUI treats sound as on only when
		// both MusicOn and SoundOn are "True".
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	
		GameController.arrowHitted = 0;
    }

    /// <summary>
    /// Runs each frame to pulse the Enter button, handle the back key and sync the music source
    /// with the saved setting.
    /// </summary>
    public virtual void Update()
    {
        // The size changes by a fixed step per frame, so the pulse depends on frame rate: at 60
        // fps a 0.8 s half-cycle is about 48 frames, a change of about 0.024 of screen width.
        if (otherbuttons && !Levels)
        {
            if (ishunt)
            {
                enterWidth = enterWidth + 0.0005f;
                enterHeight = enterHeight + 0.0005f;
            }
            else
            {
                enterWidth = enterWidth - 0.0005f;
                enterHeight = enterHeight - 0.0005f;
            }
        }
        // Escape closes settings first; otherwise it toggles the quit dialog outside the level
        // map; inside the map it closes the map, restores time and shows the banner.
        if (Input.GetKeyDown(KeyCode.Escape))
            if (isSetting) isSetting = false; else
                if (!Levels) isQuit = !isQuit; else
                {
                    Levels = false; Time.timeScale = 1;
                    AdsManager.ShowBanner();
                }

		//updating the music when they are changed every update
		if (PlayerPrefs.GetString("MusicOn") == "True")
			audio.enabled = true;
		// These are two separate checks, so a value that is neither "True" nor "False" leaves the
		// source's enabled state unchanged.
		if (PlayerPrefs.GetString("MusicOn") == "False")
			audio.enabled = false;
    }

    /// <summary>
    /// Draws the active panel; panels take priority in the order isQuit, then Levels, then
    /// isSetting, then otherbuttons.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        // Runs before any button is drawn, so this pass draws and hit-tests each button with its
        // updated rect.
        RectHover();
        if (!isQuit)
        {
            if (!Levels)
            {
                // Death count is cleared on every GUI pass while the level map is closed.
                controller.noOfDeath = 0;
                if (!isSetting)
                {
                    
					// Practice chooser, opened by the Enter button with time frozen.
					if (!otherbuttons)
                    {
                        GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), Slogon);
                        GUI.DrawTexture(new Rect(SW * 0.36f, SH * 0.23f, SH * 0.6f, SH * 0.08f), practiceText);
                        // Back returns to the main buttons and unfreezes time.
                        if(GUI.Button(rectBackP, string.Empty, mySkin.customStyles[12]))
                        {
                            if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                            otherbuttons = true;
                            Time.timeScale = 1;
                        }
                        // An unlocked option loads scene 3 and records the mode in the
                        // "hundred"/"fifty"/"mov" strings and in the static flags; exactly one
                        // string is set to "yes".
                        if (PlayerPrefs.GetString("50m") == "true")
                        {
                            if (GUI.Button(rect50, string.Empty, mySkin.customStyles[13]))
                            {
								if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                                Time.timeScale = 1;
                                Application.LoadLevel(3);
                                PlayerPrefs.SetString("hundred", "no");
                                PlayerPrefs.SetString("fifty", "yes");
                                PlayerPrefs.SetString("mov", "no");
                                PlayerPrefs.Save();
                                isHundred = false; isMovingTarget = false;
                            }
                        }
                        else
                        {
							// When locked, the same button is drawn but its click result is
							// ignored, with a small customStyles[18] overlay drawn on the option.
							GUI.Button(rect50, string.Empty, mySkin.customStyles[13]);
                            GUI.Button(new Rect(Screen.width * 0.335f, Screen.height * 0.55f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                        }
                        if (PlayerPrefs.GetString("100m") == "true")
                        {
                            if (GUI.Button(rect100, string.Empty, mySkin.customStyles[14]))
                            {
								if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                                Time.timeScale = 1;
                                Application.LoadLevel(3);
                                PlayerPrefs.SetString("hundred", "yes");
                                PlayerPrefs.SetString("fifty", "no");
                                PlayerPrefs.SetString("mov", "no");
                                PlayerPrefs.Save();
                                isHundred = true; isMovingTarget =false;
                            }
                        }
                        else
                        {
                            GUI.Button(rect100, string.Empty, mySkin.customStyles[14]);
                            GUI.Button(new Rect(Screen.width * 0.505f, Screen.height * 0.55f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                        }
                        if (PlayerPrefs.GetString("move") == "true")
                        {
                            if (GUI.Button(rectMV, string.Empty, mySkin.customStyles[15]))
                            {
                                if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                                Time.timeScale = 1;
                                Application.LoadLevel(3);
                                PlayerPrefs.SetString("hundred", "no");
                                PlayerPrefs.SetString("fifty", "no");
                                PlayerPrefs.SetString("mov", "yes");
                                PlayerPrefs.Save();
                                isHundred = false;
                                isMovingTarget =true;
                            }
                        }
                        else
                        {
                            GUI.Button(rectMV, string.Empty, mySkin.customStyles[15]);
                            GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.55f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                        }
                    }
                    if (otherbuttons)
                    {
                        // The Enter rect is rebuilt each pass from the pulsing fields. Clicking it
                        // opens the chooser and sets timeScale to 0, which also pauses the
                        // Invoke-driven pulse timer.
                        if (GUI.Button(new Rect(SW * enterLeft, SH * enterTop, SW * enterWidth, SW * enterHeight), Enterbtn, mySkin.customStyles[0]))
                        {
                            if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                            isPractice = true;
                            otherbuttons = false; Time.timeScale = 0;
                        }
						
						// Play opens the level map and hides the banner; the map's back button and
						// Escape show the banner again.
						if (GUI.Button(rectPlay, string.Empty, mySkin.customStyles[5]))
						{
							if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
							isPractice = false;
							Levels = true;
							AdsManager.HideBanner();
							
						}
						// Shares a fixed title and store link through SocialNetworks.ShareURL.
						if (GUI.Button(rectShare, string.Empty, mySkin.customStyles[10]))
						{
							if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
							SocialNetworks.ShareURL("Archer Camp Strike", "https://play.google.com/store/apps/details?id=com.example.archercamp");
		
						}
						// Opens a store search page on every platform except the Windows editor.
						if (GUI.Button(rectMG, string.Empty, mySkin.customStyles[2]))
						{
							print ("inside moreGames");
							if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
							if (Application.platform != RuntimePlatform.WindowsEditor)
								Application.OpenURL("https://play.google.com/store/search?q=examplestudio&c=apps");
							
						}
						
					}
                    // This unbraced if governs the whole if/else below, so the sound toggle is
                    // drawn only with the main buttons visible.
                    if (otherbuttons)
					if (PlayerPrefs.GetString("MusicOn") == "True" && PlayerPrefs.GetString("SoundOn") == "True")
					{
						// The "on" style is shown only when both keys are "True"; pressing it
						// writes both as "False", and Update disables the music source on the next
						// frame.
						if (GUI.Button(rectSound, string.Empty, mySkin.customStyles[3]))
						{
							PlayerPrefs.SetString("MusicOn", "False"); PlayerPrefs.Save();
							PlayerPrefs.SetString("SoundOn", "False"); PlayerPrefs.Save();
							audio.PlayOneShot(buttonClick, 2);
						}
					}
					else
					{
						// Pressing the "off" style enables the source before playing the click, so
						// the click can be heard at once, and writes both keys as "True".
						if (GUI.Button(rectSound, string.Empty, mySkin.customStyles[4]))
						{
							audio.enabled = true;
							PlayerPrefs.SetString("MusicOn", "True"); PlayerPrefs.Save();
							PlayerPrefs.SetString("SoundOn", "True"); PlayerPrefs.Save();
							audio.PlayOneShot(buttonClick, 2);
						}
					}
                }
            }
            else
            {
                // Level map: time is frozen on every pass while the map is open, and a full-screen
                // background is drawn first.
                Time.timeScale = 0;
                GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), levelwindow);
                if (GUI.Button(rectBack, string.Empty, mySkin.customStyles[12]))
                {
                    if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
					AdsManager.ShowBanner();		
                    Levels = false;
                    Time.timeScale = 1;

                }
                // Level 1 has no unlock check. It finds the "GameMusic" object by name on each
                // click to lower its volume to 0.25, and it leaves isReplay as it is.
                if (GUI.Button(rectOne, string.Empty, mySkin.customStyles[19]))
                {
                    ((AudioSource)GameObject.Find("GameMusic").GetComponent(typeof(AudioSource))).audio.volume = 0.25f;
                    if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                    controller.checkPoint = 1;
                    // The coroutine's code up to its first yield runs during StartCoroutine, so
                    // the activity indicator starts before the scene load is requested.
                    StartCoroutine(Load());
                    Application.LoadLevel(2);


                }

                // "false" draws a locked button with an overlay, "true" makes it clickable, and
                // any other value is drawn locked; because Start normalizes the key, that last
                // case only appears if the key changes afterwards.
                if (PlayerPrefs.GetString("LEVEL2") == "false")
                {
                    GUI.Button(rectTwo, string.Empty, mySkin.customStyles[20]);
                    GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.14f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);


                }
                else if (PlayerPrefs.GetString("LEVEL2") == "true")
                {
                    if (GUI.Button(rectTwo, string.Empty, mySkin.customStyles[20]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                        // The checkpoint equals the level number and isReplay marks a replay of an
                        // unlocked level before scene 2 loads.
                        controller.checkPoint = 2;
                        controller.isReplay = true;
                        StartCoroutine(Load());
                        Application.LoadLevel(2);
                    }

                }
                else
                {
                    GUI.Button(rectTwo, string.Empty, mySkin.customStyles[20]);
                    GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.14f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                }

                if (PlayerPrefs.GetString("LEVEL3") == "false")
                {
                    GUI.Button(rectThree, string.Empty, mySkin.customStyles[21]);
                    GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.625f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);

                }
                else if (PlayerPrefs.GetString("LEVEL3") == "true")
                {
                    if (GUI.Button(rectThree, string.Empty, mySkin.customStyles[21]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                        controller.checkPoint = 3;
                        controller.isReplay = true;
                        StartCoroutine(Load());
                        Application.LoadLevel(2);
                    }

                }
                else
                {
                    GUI.Button(rectThree, string.Empty, mySkin.customStyles[21]);
                    GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.625f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                }

                if (PlayerPrefs.GetString("LEVEL4") == "false")
                {
                    GUI.Button(rectFour, string.Empty, mySkin.customStyles[22]);
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.89f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);

                }
                else if (PlayerPrefs.GetString("LEVEL4") == "true")
                {
                    if (GUI.Button(rectFour, string.Empty, mySkin.customStyles[22]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                        controller.checkPoint = 4;
                        controller.isReplay = true;
                        StartCoroutine(Load());
                        Application.LoadLevel(2);
                    }

                }
                else
                {
                    GUI.Button(rectFour, string.Empty, mySkin.customStyles[22]);
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.89f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                }

                if (PlayerPrefs.GetString("LEVEL5") == "false")
                {
                    GUI.Button(rectFive, string.Empty, mySkin.customStyles[23]);
                    GUI.Button(new Rect(Screen.width * 0.12f, Screen.height * 0.38f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);

                }
                else if (PlayerPrefs.GetString("LEVEL5") == "true")
                {
                    if (GUI.Button(rectFive, string.Empty, mySkin.customStyles[23]))
                    {
                        if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                        controller.checkPoint = 5;
                        controller.isReplay = true;
                        StartCoroutine(Load());
                        Application.LoadLevel(2);
                    }

                }
                else
                {
                    GUI.Button(rectFive, string.Empty, mySkin.customStyles[23]);
                    GUI.Button(new Rect(Screen.width * 0.12f, Screen.height * 0.38f, Screen.width * 0.04f, Screen.width * 0.05f), string.Empty, mySkin.customStyles[18]);
                }

            }



        }
        else
        {
            // Quit dialog: Yes exits the application and No closes the dialog; Escape also toggles
            // it from Update.
            GUI.DrawTexture(new Rect(SW * 0.24f, SH * 0.19f, SW * 0.55f, SW * 0.35f), texQuit);
            GUI.DrawTexture(new Rect(SW * 0.43f, SH * 0.23f, SH * 0.32f, SH * 0.09f), quitText);
            GUI.DrawTexture(new Rect(SW * 0.28f, SH * 0.44f, SW * 0.48f, SW * 0.045f), DoyouText);
            if (GUI.Button(rectYes, string.Empty, mySkin.customStyles[8]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                Application.Quit();
            }
            if (GUI.Button(rectNo, string.Empty, mySkin.customStyles[9]))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True") audio.PlayOneShot(buttonClick, 2);
                isQuit = false;
            }
        }

    }

    /// <summary>
    /// Gives a pressed button its enlarged rect. The hover test uses the live rect, which may
    /// already be the larger Hover rect, so a button stays enlarged while the touch stays inside
    /// that larger area.
    /// </summary>
    public virtual void RectHover()
    {


        // Input positions count y up from the bottom while GUI rects count down from the top; at a
        // height of 720, a pointer y of 100 becomes GUI y 620.
        Vector2 touchpoint = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        
        // Hover needs both a touch in progress and the pointer inside the rect; with no touches
        // every button falls back to its Normal rect.
        if (rectBack.Contains(touchpoint) && (Input.touchCount > 0))
            rectBack = rectBackHover;
        else
            rectBack = rectBackNormal;

        if (rectPlay.Contains(touchpoint) && (Input.touchCount > 0))
            rectPlay = rectPlayHover;
        else
            rectPlay = rectPlayNormal;

        if (rectMG.Contains(touchpoint) && (Input.touchCount > 0))
            rectMG = rectMGHover;
        else
            rectMG = rectMGNormal;

        if (rectShare.Contains(touchpoint) && (Input.touchCount > 0))
            rectShare = rectShareHover;
        else
            rectShare = rectShareNormal;

        if (rectSound.Contains(touchpoint) && (Input.touchCount > 0))
            rectSound = rectSoundHover;
        else
            rectSound = rectSoundNormal;

        if (rectYes.Contains(touchpoint) && (Input.touchCount > 0))
            rectYes = rectYesHover;
        else
            rectYes = rectYesNormal;

        if (rectNo.Contains(touchpoint) && (Input.touchCount > 0))
            rectNo = rectNoHover;
        else
            rectNo = rectNoNormal;

        if (rectOne.Contains(touchpoint) && (Input.touchCount > 0))
            rectOne = rectOneHover;
        else
            rectOne = rectOneNormal;

        if (rectTwo.Contains(touchpoint) && (Input.touchCount > 0))
            rectTwo = rectTwoHover;
        else
            rectTwo = rectTwoNormal;

        if (rectThree.Contains(touchpoint) && (Input.touchCount > 0))
            rectThree = rectThreeHover;
        else
            rectThree = rectThreeNormal;

        if (rectFour.Contains(touchpoint) && (Input.touchCount > 0))
            rectFour = rectFourHover;
        else
            rectFour = rectFourNormal;

        if (rectFive.Contains(touchpoint) && (Input.touchCount > 0))
            rectFive = rectFiveHover;
        else
            rectFive = rectFiveNormal;
        if (rect50.Contains(touchpoint) && (Input.touchCount > 0))
            rect50 = rect50Hover;
        else
            rect50 = rect50Normal;
        if (rect100.Contains(touchpoint) && (Input.touchCount > 0))
            rect100 = rect100Hover;
        else
            rect100 = rect100Normal;
        if(rectMV.Contains(touchpoint) && (Input.touchCount > 0))
            rectMV=rectMVHover;
        else rectMV=rectMVNormal;
        if(rectBackP.Contains(touchpoint) && (Input.touchCount > 0))
            rectBackP=rectBackPHover;
        else rectBackP=rectBackPNormal;
    }

    /// <summary>
    /// hunttrue and huntfalse schedule each other every 0.8 s for the component's lifetime; Invoke
    /// runs on scaled time, so the cycle stops while timeScale is 0.
    /// </summary>
    public virtual void hunttrue()
    {
        ishunt = true;
        Invoke("huntfalse", 0.8f);
    }
    public virtual void huntfalse()
    {
        ishunt = false;
        Invoke("hunttrue", 0.8f);
    }

    /// <summary>
    /// Loads textures by name from Resources and replaces any assigned in the inspector; a name
    /// that is not found leaves the field null.
    /// </summary>
    public virtual void LoadMyResources()
    {
        playBtn = (Texture)Resources.Load("Play", typeof(Texture));
        musicOnText = (Texture)Resources.Load("Music_On_Btn", typeof(Texture));
        musicOffText = (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));
        texShare = (Texture)Resources.Load("Share_Btn", typeof(Texture));
        texApp = (Texture)Resources.Load("more_apps_btn", typeof(Texture));
        texSoundOn = (Texture)Resources.Load("Sound_On_Btn", typeof(Texture));
        texSoundOff = (Texture)Resources.Load("Sound_Off_Btn", typeof(Texture));

        texDialogue = (Texture)Resources.Load("Dialogue", typeof(Texture));
        texCancel = (Texture)Resources.Load("cancel", typeof(Texture));
        texHelp = (Texture)Resources.Load("texHelp", typeof(Texture));
    }
    /// <summary>
    /// Starts the large handheld activity indicator; the yield only ends the coroutine after a
    /// zero-second wait, and the indicator is not stopped here.
    /// </summary>
    public IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    public void Main()
    {
    }
}
