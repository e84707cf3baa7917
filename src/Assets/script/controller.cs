/*
 * Runs a five-checkpoint level from shared static flags. Start resets saved prefs, shows only the
 * first environment and sets isFly and isNext so a checkpoint setup can run. Each frame Update
 * reads checkPoint; when isFly is true it runs that checkpoint's one-time setup (health, triggers,
 * prefs, enemy spawn, fly-over object) and then clears isFly. Each setup schedules Invoke calls: a
 * CPplayer method moves the player to the checkpoint spawn, and a Check method swaps enemies from
 * their EnemyNormal components to patrol or AI components. isNext selects long delays and isReplay
 * short ones, and OnGUI's skip button cancels pending calls during the intro.
 */
using UnityEngine;


public class controller : MonoBehaviour 
	{
				public GameObject leftArrow,rightArrow;
                public GUISkin  guiSkin;
				public static bool  isActive = false;
				/// <summary>
				/// Static, so every instance and other scripts share it; Start and each checkpoint
				/// setup put it back to 1000.
				/// </summary>
				public static float  MAX_HEALTH = 1000.0f;
				public GameObject firedObject1,firedObject2,firedObject3,firedObject4,firedObject5,firedObject6,firedObject7,firedObject8,firedObject9;
				public GameObject Trigger1,Trigger2,Trigger3,Trigger4,Trigger5,Trigger7,Trigger8,Trigger9,Trigger17,Trigger18,Trigger19;

				public GameObject ArcherPlayer,ArcherDummy,CameraDummy2,envShowCam;
				public GameObject EnvrmntCP1,EnvrmntCP2,EnvrmntCP3,EnvrmntCP4,EnvrmntCP5;
				public GameObject PlayerCP1,PlayerCP2,PlayerCP3,PlayerCP4,PlayerCP5;
				public GameObject Fly1to2,Fly2to3,Fly3to4,Fly4to5;
				public GameObject EnemiesCP1,EnemiesCP2,EnemiesCP3,EnemiesCP4,EnemiesCP5;
				public GameObject bow1,bow2,bow3,bow4,bow5,bow6;
				public GameObject arrow1,arrow2,arrow3,arrow4,arrow5,arrow6;
				public GameObject sword1,sword2;

				/// <summary>
				/// True from Start until the intro ends through replace2, the skip button or a
				/// replay at checkpoint 1; OnGUI draws the skip button only while this is true at
				/// checkpoint 1.
				/// </summary>
				public static bool  isIntro;
				public static bool  isFly = false;
				public static bool  isNext = false;
				public static bool  isReplay = false;
				/// <summary>
				/// Gates the checkpoint-1 enemy activation in Update: the checkpoint-1 setup sets
				/// it true and that block sets it false, so the activation runs once per setup.
				/// </summary>
				public static bool  check;
				/// <summary>
				/// Read every frame by Update; values 1 to 5 select a branch and any other value
				/// does nothing here. Start does not reset it.
				/// </summary>
				public static int  checkPoint = 0;
				/// <summary>
				/// Set by the checkpoint setups below to 0, 6, 12, 18 and 25 for checkpoints 1 to
				/// 5.
				/// </summary>
				public static float  noOfDeath = 0.0f;

				/// <summary>
				/// Rect the skip button is drawn with. It starts as an empty Rect, and the first
				/// RectHover sets it to rectSkipNormal because no point lies inside a zero-size
				/// rect.
				/// </summary>
				public Rect rectSkip;
				public Rect rectSkipNormal;

				public Rect rectSkipHover;



	public virtual void  Start (){
				// Saved flags are reset on every Start, so a run begins with these values; Save
				// writes them to persistent storage now rather than at quit.
				PlayerPrefs.SetString("Dog","no");
				PlayerPrefs.SetString("Horse","no");
				PlayerPrefs.SetString("ArcherEnemyDeath","Alive");
				PlayerPrefs.SetString ("ENVobj", "no");
				PlayerPrefs.Save();
			
				// Width and height both come from Screen.height, and position comes from fractions
				// of the screen size. On 1920x1080 the normal rect sits at (1632, 950.4) and is
				// 194.4 by 70.2; the hover rect sits at (1612.8, 907.2) and is 216 by 97.2. Both
				// are computed once, so a later resolution change keeps the old values.
				rectSkipNormal = new Rect (Screen.width * 0.85f, Screen.height * 0.88f, Screen.height*0.18f, Screen.height * 0.065f);
				rectSkipHover = new Rect (Screen.width * 0.84f, Screen.height * 0.84f, Screen.height*0.2f, Screen.height * 0.09f);
				EnvrmntCP1.SetActive(true);
				EnvrmntCP2.SetActive(false);
				EnvrmntCP3.SetActive(false);
				EnvrmntCP4.SetActive(false);
				EnvrmntCP5.SetActive(false);
				noOfDeath = 0;
				isReplay = false;
				// isFly lets the first Update that sees a valid checkPoint run that checkpoint's
				// setup; isNext picks the long timings at checkpoints 2 to 5.
				isNext = true;
				isFly = true;
				MAX_HEALTH = 1000.0f; 
				// Invoke delays run on scaled time, so the calls scheduled below would not fire
				// while timeScale was 0.
				Time.timeScale = 1;
				check = true;
				isIntro = true;
	}


	public virtual void  Update (){
			// Checked every frame; once music is off the dummy's AudioSource stays disabled, since
			// nothing in this class enables it again.
			if(PlayerPrefs.GetString("MusicOn")=="False")
				ArcherDummy.GetComponent<AudioSource>().enabled = false;

			// Enemy activation for checkpoint 1. It needs an active ArcherPlayer,
			// FireButton.Playerhealth equal to 11 (the setup below sets it to 12), check still
			// true and isFly already cleared. Every enemy named here must exist, or
			// GameObject.Find returns null and the GetComponent call throws.
			if (GameObject.Find("ArcherPlayer") != null && FireButton.Playerhealth == 11 && checkPoint == 1 && check == true && !isFly) 
			{		
				GameObject.Find ("EnemyArcher1a").GetComponent<EnemyNormal1>().enabled = false;
				GameObject.Find ("EnemyArcher1a").GetComponent<BowArrow>().enabled = true;
				GameObject.Find ("EnemyArcher1a").GetComponent<PatrolBehaviornew>().enabled = true;

				GameObject.Find ("EnemyArcher2b").GetComponent<EnemyNormal2>().enabled = false;
				GameObject.Find ("EnemyArcher2b").GetComponent<BowArrow>().enabled = true;
				GameObject.Find ("EnemyArcher2b").GetComponent<PatrolBehaviornew>().enabled = true;

				GameObject.Find ("EnemyArcher3c").GetComponent<EnemyNormal3>().enabled = false;
				GameObject.Find ("EnemyArcher3c").GetComponent<PatrolBehaviornew>().enabled = true;

				GameObject.Find ("EnemyArcher4d").GetComponent<EnemyNormal4>().enabled = false;
				GameObject.Find ("EnemyArcher4d").GetComponent<BowArrow>().enabled = true;
				GameObject.Find ("EnemyArcher4d").GetComponent<PatrolBehaviornew>().enabled = true;

				GameObject.Find ("EnemyArcher5e").GetComponent<EnemyNormal5>().enabled = false;	
				GameObject.Find ("EnemyArcher5e").GetComponent<PatrolBehaviornew>().enabled = true;

				// If the object last hit through FireButton.hit is tagged EnemyArcher1, its patrol
				// is turned back off after the enable above.
				if(FireButton.hit.collider != null && FireButton.hit.collider.tag == "EnemyArcher1")
					FireButton.hit.collider.gameObject.GetComponent<PatrolBehaviornew>().enabled = false;

				bow2.SetActive(true);
				bow3.SetActive(true);


				// bow4, arrow4 and sword1 change only while EnemyArcher4d is not playing
				// ARCH_Dying; otherwise they keep their current state.
				if(GameObject.Find ("EnemyArcher4d").animation.IsPlaying("ARCH_Dying") == false)
				{
					bow4.SetActive(true);
					sword1.SetActive(false);
					arrow4.SetActive(true);
				}
				bow5.SetActive(true);
				arrow1.SetActive(true);
				arrow2.SetActive(true);
				arrow3.SetActive(true);
				arrow5.SetActive(true);
				sword2.SetActive(false);
				check = false;			
			}
			// Checkpoint 1 setup, once per isFly. It restores health, sets Playerhealth to 12,
			// re-arms check for the activation above, clears the saved checkpoint flags,
			// re-enables triggers and spawns a copy of EnemiesCP1.
			if (checkPoint == 1 && isFly) 
			{
				MAX_HEALTH = 1000.0f;
				FireButton.Playerhealth = 12;
				check = true;
				PlayerPrefs.SetString("CheckPoint2","no");
				PlayerPrefs.SetString("CheckPoint3","no");
				PlayerPrefs.Save();
				Trigger1.SetActive(true);
				Trigger2.SetActive(true);
				Trigger3.SetActive(true);
				Trigger4.SetActive(true);
				Trigger5.SetActive(true);
				noOfDeath = 0;

				Instantiate(EnemiesCP1);

				// Without replay the intro runs on timers: replaceFunc at 5 s switches to the
				// environment camera, and replace2 at 16 s activates the player and ends the
				// intro. On replay the intro is dropped at once and the enemy trigger statics are
				// set true.
				if(!isReplay)
				{
					Invoke("replaceFunc",5);
					Invoke("replace2",16);
				}
				else if(isReplay)
				{
					ArcherPlayer.SetActive(true);
					envShowCam.SetActive(false);
					ArcherDummy.audio.Stop();
					ArcherDummy.SetActive(false);
					CameraDummy2.SetActive(false);
					isIntro = false;
					isReplay = false;
					Trigger1Enemy1.isOneTrig = true;
					Trigger1Enemy3.isThreeTrig = true;
					Trigger1Enemy4.isFourTrig  = true;
					TriggerEnemy2.isPatrolTrig2 = true;
					TriggerEnemy5.isPatrolTrig5 = true;
				}

				// Clearing isFly is what stops this setup from repeating on the next frame.
				isFly = false;
				
			}

			// Checkpoints 2 to 5 form one else-if chain, separate from the checkpoint-1 test
			// above. Lines before each isFly test run every frame while that checkpoint holds, so
			// at checkpoints 2 and 5 the prefs are rewritten and saved each frame. XpTotal is set
			// to checkPoint minus 1.
			if (checkPoint == 2) 
			{
				GameController.XpTotal = 1;
				envShowCam.SetActive(false);
				ArcherDummy.audio.Stop ();
				ArcherDummy.SetActive (false);
				CameraDummy2.SetActive (false);
				PlayerPrefs.SetString("CheckPoint2","yes");
				PlayerPrefs.SetString("CheckPoint3","no");
				PlayerPrefs.Save();
				
				if (isFly) {
				
					MAX_HEALTH = 1000.0f;
					Trigger7.SetActive(true);
					Trigger8.SetActive(true);
					Trigger9.SetActive(true);
					noOfDeath = 6;					
					PlayerCP1.SetActive(false);
				
					EnvrmntCP2.SetActive(true);
					Instantiate(EnemiesCP2);
					
						// isNext plays the fly-over, places the player at 15 s and switches
						// enemies at 16 s. Replay places the player with no delay and switches
						// enemies after 1 s. If neither flag is set, nothing is scheduled but
						// isFly is still cleared.
						if(isNext)
						{
							Fly1to2.SetActive(true);
							Invoke("SecondCPplayer",15.0f);
							Invoke("secondCheck",16.0f);
							isNext = false;
						}
						else if(isReplay)
						{
							ArcherPlayer.SetActive(true);
							Invoke("SecondCPplayer",0.0f);
							Invoke("secondCheck",1.0f);
							isReplay = false;
						}
						
					isFly = false;

				}
				
			} 
				else if (checkPoint == 3) 
				{
					GameController.XpTotal = 2;
					envShowCam.SetActive(false);
					ArcherDummy.audio.Stop ();
					ArcherDummy.SetActive (false);
					CameraDummy2.SetActive (false);
				
					if (isFly) {
						
							MAX_HEALTH = 1000.0f;
						
							PlayerPrefs.SetString("CheckPoint2","no");
							PlayerPrefs.SetString("CheckPoint3","yes");
							PlayerPrefs.Save();				
							noOfDeath = 12;
							// The player stays hidden until ThirdCPplayer reactivates it at the
							// checkpoint-3 spawn.
							ArcherPlayer.SetActive(false);
						
							EnvrmntCP3.SetActive(true);
							Instantiate(EnemiesCP3);
						
							Fly2to3.SetActive(true);
						
							if(isNext)
							{
								Invoke("ThirdCPplayer",10.0f);
								Invoke("ThirdCheck",11.0f);
								isNext = false;
							}
							else if(isReplay)
							{
								Invoke("ThirdCPplayer",0.0f);
								Invoke("ThirdCheck",1.0f);
								isReplay = false;
							}
						
						isFly = false;			
					}
				}
				else if (checkPoint == 4) 
				{
					GameController.XpTotal = 3;
					envShowCam.SetActive(false);
					ArcherDummy.audio.Stop ();
					ArcherDummy.SetActive (false);
					CameraDummy2.SetActive (false);
				
					if (isFly) {
					
							MAX_HEALTH = 1000.0f;
						
							PlayerPrefs.SetString("CheckPoint2","no");
							PlayerPrefs.SetString("CheckPoint3","no");
							PlayerPrefs.Save();				
							noOfDeath = 18;
							Trigger17.SetActive(true);
							Trigger18.SetActive(true);
							Trigger19.SetActive(true);
							ArcherPlayer.SetActive(false);
						
							EnvrmntCP4.SetActive(true);
							Instantiate(EnemiesCP4);
						
							Fly3to4.SetActive(true);
						
							if(isNext)
							{
								Invoke("FourthCPplayer",15.0f);
								Invoke("FourthCheck",16.0f);
								isNext = false;
							}
							else if(isReplay)
							{
								Invoke("FourthCPplayer",0.0f);
								Invoke("FourthCheck",1.0f);
								isReplay = false;
							}
						
						isFly = false;			
					}
				}
				else if (checkPoint == 5) 
				{
					GameController.XpTotal = 4;
					envShowCam.SetActive(false);
					ArcherDummy.audio.Stop ();
					ArcherDummy.SetActive (false);
					CameraDummy2.SetActive (false);
					PlayerPrefs.SetString("CheckPoint2","no");
					PlayerPrefs.SetString("CheckPoint3","no");
					// CheckPoint5 is set to yes here and is not cleared anywhere in this class.
					PlayerPrefs.SetString("CheckPoint5","yes");
					PlayerPrefs.Save ();
				
					if (isFly) {
					
							MAX_HEALTH = 1000.0f;
							firedObject1.SetActive (true);
							firedObject2.SetActive (true);
							firedObject3.SetActive (true);
							firedObject4.SetActive (true);
							firedObject5.SetActive (true);
							firedObject6.SetActive (true);
							firedObject7.SetActive (true);
							firedObject8.SetActive (true);
							firedObject9.SetActive (true);
							noOfDeath = 25;
							ArcherPlayer.SetActive(false);
						
							// The checkpoint-5 and checkpoint-2 environments are both turned on;
							// FiveCPplayer later turns off only EnvrmntCP4.
							EnvrmntCP5.SetActive(true);
							EnvrmntCP2.SetActive(true);
							Instantiate(EnemiesCP5);
						
							Fly4to5.SetActive(true);
						
							if(isNext)
							{
								Invoke("FiveCPplayer",15.0f);
								Invoke("FiveCheck",16.0f);
								isNext = false;
							}
							else if(isReplay)
							{
								Invoke("FiveCPplayer",0.0f);
								Invoke("FiveCheck",1.0f);
								isReplay = false;
							}					
							isFly = false;
						}
					}
	}

		public virtual void  OnGUI (){
			// RectHover runs first so the button is drawn with this event's rect. customStyles[7]
			// requires a skin with at least eight custom styles.
			RectHover();
				if(isIntro && checkPoint==1)
				{
					if(GUI.Button(rectSkip, string.Empty, guiSkin.customStyles[7]))
					{
						
						// CancelInvoke stops every pending Invoke on this behaviour, so
						// replaceFunc and replace2 never fire; the lines below apply their
						// combined end state directly.
						CancelInvoke();
						ArcherPlayer.SetActive(true);
						envShowCam.SetActive(false);
						ArcherDummy.audio.Stop();
						ArcherDummy.SetActive(false);
						CameraDummy2.SetActive(false);
						isIntro = false;
						Time.timeScale = 1.0f;
					}
				}
		}

		public virtual void  RectHover (){
					// Input.mousePosition counts y up from the bottom while GUI rects count down
					// from the top, hence Screen.height minus y. Inside the rect, the hover rect
					// is used only while a touch is down; with no touch the rect stays as it was.
					// Outside, the normal rect is restored.
					if(rectSkip.Contains(new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y)))
					{
						if(Input.touchCount > 0)
						{
							rectSkip = rectSkipHover;
						}
						
					}
					else
					{
						rectSkip = rectSkipNormal;
					}
		}

		/// <summary>
		/// Invoked from the checkpoint-2 setup. Position and rotation are copied before the player
		/// is activated, so it appears at the spawn; then the previous environment and the fly-over
		/// object are hidden.
		/// </summary>
		public virtual void  SecondCPplayer (){
				EnvrmntCP1.SetActive(false);
				ArcherPlayer.transform.position = PlayerCP2.transform.position;
				ArcherPlayer.transform.rotation = PlayerCP2.transform.rotation;
				ArcherPlayer.SetActive(true);
				Fly1to2.SetActive(false);
		}

		/// <summary>
		/// Same steps for checkpoint 3; FourthCPplayer and FiveCPplayer repeat them with their own
		/// spawn, previous environment and fly-over object.
		/// </summary>
		public virtual void  ThirdCPplayer (){
				EnvrmntCP2.SetActive(false);
				ArcherPlayer.transform.position = PlayerCP3.transform.position;
				ArcherPlayer.transform.rotation = PlayerCP3.transform.rotation;
				ArcherPlayer.SetActive(true);
				Fly2to3.SetActive(false);
		}

		public virtual void  FourthCPplayer (){
				EnvrmntCP3.SetActive(false);
				ArcherPlayer.transform.position = PlayerCP4.transform.position;
				ArcherPlayer.transform.rotation = PlayerCP4.transform.rotation;
				ArcherPlayer.SetActive(true);
				Fly3to4.SetActive(false);
		}

		public virtual void  FiveCPplayer (){
				EnvrmntCP4.SetActive(false);
				ArcherPlayer.transform.position = PlayerCP5.transform.position;
				ArcherPlayer.transform.rotation = PlayerCP5.transform.rotation;
				ArcherPlayer.SetActive(true);
				Fly4to5.SetActive(false);
		}
		
		/// <summary>
		/// Invoked one second after SecondCPplayer. Each named enemy gets its EnemyNormal component
		/// disabled and PatrolBehaviornew enabled, so every object must exist in the scene when
		/// this runs.
		/// </summary>
		public virtual void  secondCheck (){
			bow6.SetActive (true);
			arrow6.SetActive (true);
			GameObject.Find ("EnemyArcher6f").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher6f").GetComponent<PatrolBehaviornew>().enabled = true;

			GameObject.Find ("EnemyArcher7g").GetComponent<EnemyNormal7>().enabled = false;
			GameObject.Find ("EnemyArcher7g").GetComponent<PatrolBehaviornew>().enabled = true;
			
			GameObject.Find ("EnemyArcher8h").GetComponent<EnemyNormal8>().enabled = false;
			GameObject.Find ("EnemyArcher8h").GetComponent<PatrolBehaviornew>().enabled = true;

			GameObject.Find ("EnemyArcher9i").GetComponent<EnemyNormal9>().enabled = false;
			GameObject.Find ("EnemyArcher9i").GetComponent<PatrolBehaviornew>().enabled = true;
			
	}

		/// <summary>
		/// Same swap for checkpoint 3, but these enemies all drop EnemyNormal6 and get
		/// ArcherEnemyAI.
		/// </summary>
		public virtual void  ThirdCheck (){
			GameObject.Find ("EnemyArcher11").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher11").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher12").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher12").GetComponent<ArcherEnemyAI>().enabled = true;

			GameObject.Find ("EnemyArcher13").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher13").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher14").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher14").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher15").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher15").GetComponent<ArcherEnemyAI>().enabled = true;
			
		}

		/// <summary>
		/// Checkpoint 4 mixes both kinds: some enemies get ArcherEnemyAI, others PatrolBehaviornew,
		/// and EnemyArcher1q7 also gets Translate17.
		/// </summary>
		public virtual void  FourthCheck (){
			GameObject.Find ("EnemyArcher16").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher16").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher1q7").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher1q7").GetComponent<PatrolBehaviornew>().enabled = true;
			GameObject.Find ("EnemyArcher1q7").GetComponent<Translate17>().enabled = true;
				
			GameObject.Find ("EnemyArcher1r8").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher1r8").GetComponent<PatrolBehaviornew>().enabled = true;
			
			GameObject.Find ("EnemyArcher1s9").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher1s9").GetComponent<PatrolBehaviornew>().enabled = true;


			GameObject.Find ("EnemyArcher20").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher20").GetComponent<ArcherEnemyAI>().enabled = true;

			GameObject.Find ("EnemyArcher21").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher21").GetComponent<ArcherEnemyAI>().enabled = true;
			
	}

		/// <summary>
		/// Checkpoint 5 also mixes ArcherEnemyAI and PatrolBehaviornew enemies, all switched away
		/// from EnemyNormal6.
		/// </summary>
		public virtual void  FiveCheck (){
			GameObject.Find ("EnemyArcher22").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher22").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher23").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher23").GetComponent<PatrolBehaviornew>().enabled = true;
			
			GameObject.Find ("EnemyArcher24").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher24").GetComponent<PatrolBehaviornew>().enabled = true;
			
			GameObject.Find ("EnemyArcher25").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher25").GetComponent<ArcherEnemyAI>().enabled = true;
			
			GameObject.Find ("EnemyArcher26").GetComponent<EnemyNormal6>().enabled = false;
			GameObject.Find ("EnemyArcher26").GetComponent<ArcherEnemyAI>().enabled = true;
	}

		/// <summary>
		/// Invoked 5 s into checkpoint 1 when not replaying: swaps the dummy view for the
		/// environment camera.
		/// </summary>
		public virtual void  replaceFunc (){
				envShowCam.SetActive(true);
				ArcherDummy.audio.Stop();
				ArcherDummy.SetActive(false);
				CameraDummy2.SetActive(false);
		}

		/// <summary>
		/// Invoked at 16 s: clearing isIntro also removes the skip button from OnGUI.
		/// </summary>
		public virtual void  replace2 (){
				ArcherPlayer.SetActive(true);
				envShowCam.SetActive(false);
				isIntro = false;
		}
	
    public virtual void  Main (){}
}
