/*
 * Runs the per-scene rules of each level: it counts a timer down, compares the shared kill count
 * and player health against each scene's targets, and declares a win or a loss. Start resets the
 * shared static state when a scene loads. Update applies that scene's rules each frame and
 * schedules LevelClearBool or calls LevelFailedBool. Those two methods set the next and failed
 * flags, write PlayerPrefs keys and swap the player for the death camera. OnGUI reads the same
 * fields to draw the timer, kill count and health boxes, plus the pause, win and game-over panels.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour 
{
	public GUISkin guiSkin;
	//Moose//
	public static int enemylengthh; //each level comes special  
	private bool next=false;//when we go to next level it's true
	public GameObject player;
	public GameObject DeathCam;
	public Texture missioncomplete;//in game objective 
	/// <summary>
	/// Seconds left. Start sets it for most scenes; scene 7 never sets it, so it keeps its
	/// Inspector value there.
	/// </summary>
	public float myTimer;
	private int minutes;//(time) for level
	private int seconds;//(time) for level
	private int fraction;//(time) for level
	public string textTime;//(time) for level
	/// <summary>
	/// Set true only in the scene 2, 4 and 6 branches of Update. OnGUI draws the timer box only
	/// after that.
	/// </summary>
	private bool isInMyTimer;//for levle
	/// <summary>
	/// Makes LevelClearBool write the "LevelClear" key once, even though Update schedules that
	/// method on many frames.
	/// </summary>
	private bool LevelClearAd=true;//for ad
	/// <summary>
	/// Makes LevelFailedBool write the "GameOver" key at most once per scene load.
	/// </summary>
	private bool MissionFailedAd=true;//for ad	
	/// <summary>
	/// Set by LevelFailedBool. OnGUI then hides the HUD and shows the game-over panel unless next
	/// is also true.
	/// </summary>
	private bool failed=false;
	//moose//
	public static float PlayerHealth;
	//ad//
	public static bool isPause=false;
  	//moose//
	void Start()

	{ 
		// Pausing sets timeScale to 0, and the pause screen's restart button reloads the scene
		// without resetting it. Setting it here makes a reloaded scene run again.
		Time.timeScale = 1f;
		//for everytime scene start so replay width enemies or clear sound come to play//
		PlayerPrefs.SetInt ("Clear",0);
		
		print (enemylengthh);
		
		isPause=false;
		
		// Statics survive a scene load, so the kill count from the previous level must be cleared
		// here.
		enemylengthh=0;

		minutes=0;

		seconds=0;

		fraction=0;

		// Brings back the normal player view. LevelClearBool and LevelFailedBool switched it to
		// the death camera at the end of the last level.
		player.SetActive (true);

		DeathCam.SetActive (false);

		// Each scene index gets its own time limit and, in some scenes, a starting health. Scenes
		// 2, 4, 6 and 8 leave PlayerHealth at whatever a previous scene left in the static.
		if (Application.loadedLevel==2){

			myTimer=25;
		}

		if (Application.loadedLevel==3){

			PlayerHealth=100;
			myTimer=15;

		}

		if (Application.loadedLevel==4){

			myTimer=70;
		}

		if(Application.loadedLevel==5){

			// Scenes 5, 7 and 10 start at 1000, which is why their health boxes in OnGUI use
			// thresholds ten times those of scene 3.
			PlayerHealth=1000;
			myTimer=55;
		}

		if(Application.loadedLevel==6){

			myTimer=90;
		}

		if(Application.loadedLevel==7){

			PlayerHealth=1000;
		}

		if(Application.loadedLevel==8){

            myTimer = 35;
		}		
		
		if(Application.loadedLevel==10){

			myTimer=35;
			PlayerHealth=1000;
		}
	}		


	void Update()
	{
		print (enemylengthh);
		// While paused nothing here runs. Time.timeScale is also 0 then, so Time.deltaTime would
		// not move the timer anyway.
		if (!isPause) {
			if (Application.loadedLevel == 2) {
				// In scene 2 the clock runs only while FPSInputController.Mooseattack is true, and
				// stops for good once next is set.
				if (FPSInputController.Mooseattack && next == false) {
					myTimer -= Time.deltaTime;
					isInMyTimer = true;
					// The cast binds to myTimer before the division. For 70.37 s: (int)70.37 = 70,
					// 70/60 = 1 minute, 70%60 = 10 seconds, and (int)7037 % 100 = 37 hundredths,
					// shown as 01:10:37.
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
				}
				if (enemylengthh == 2) {
					// This condition stays true on every later frame, so a new delayed call is
					// queued each frame. Each call sets the same flags again.
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel2", 2);
				}
				if (myTimer <= 0) { 
					myTimer = 0;
					LevelFailedBool ();
				}
			} else if (Application.loadedLevel == 3) {
				// Here the clock runs only while Mooseattack is false, the opposite of scene 2.
				// This scene also shows no timer, because isInMyTimer is never set.
				if (FPSInputController.Mooseattack == false && next == false) {
					myTimer -= Time.deltaTime;
				}
				if (enemylengthh == 3) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel3", 3);
				}
				if (myTimer <= 0) {
					myTimer = 0;
					LevelFailedBool ();
				}		
				if (PlayerHealth <= 0) {
					LevelFailedBool ();
				}
			} else if (Application.loadedLevel == 4) {
				// Survival rules: reaching 3 kills is a loss here, not a win.
				if (enemylengthh == 3) {
					LevelFailedBool ();
				}
				// In this scene the display values are taken before the decrement, so the shown
				// time lags the real one by one frame.
				if (next == false) {
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					myTimer -= Time.deltaTime;
				}
				// Running out the clock with fewer than 3 kills is the win. myTimer is clamped at
				// 0, so the win stays scheduled on every later frame.
				if (myTimer <= 0 && enemylengthh < 3) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel4", 4);
					myTimer = 0;
				}
			} else if (Application.loadedLevel == 5) {
				if (myTimer <= 0) {
					myTimer = 0;
					LevelFailedBool ();
				}
				if (PlayerHealth <= 0) {
					// Unlike the other scenes, a loss from health is delayed 2 seconds. The
					// time-out loss above it is immediate.
					Invoke ("LevelFailedBool", 2);
				}
				// Once 4 kills are reached the else branch stops the clock. Below that, it runs
				// only while Mooseattack is true and the level is not yet won.
				if (enemylengthh == 4) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel5", 5);
				} else if (enemylengthh < 4 && FPSInputController.Mooseattack == true && next == false) {
					myTimer -= Time.deltaTime;
				}
			} else if (Application.loadedLevel == 6) {
				if (enemylengthh == 10) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel6", 6);
				}
				if (next == false) {
					isInMyTimer = true;
					minutes = (int)myTimer / 60;
					seconds = (int)myTimer % 60;
					fraction = (int)(myTimer * 100) % 100;
					myTimer -= Time.deltaTime;
				}
				if (myTimer <= 0) {
					myTimer = 0;
					LevelFailedBool ();
				}
			} else if (Application.loadedLevel == 7) {
				// This scene has no timer, so only kills and health decide the result. Note that
				// it writes the "LevelSel8" key.
				if (enemylengthh == 4) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel8", 8);
				}
				if (PlayerHealth <= 0) {
					LevelFailedBool ();
				}
			} else if (Application.loadedLevel == 8) { 
				if (next == false) {
					myTimer -= Time.deltaTime;
				}
				// This scene writes no LevelSel key on a win.
				if (enemylengthh == 3) {
					Invoke ("LevelClearBool", 2);
				}
				if (myTimer <= 0) {
					myTimer = 0;
					LevelFailedBool ();
				}
			} else if (Application.loadedLevel == 10) {
				if (next == false) { myTimer -= Time.deltaTime; }
				// Scene 10 writes the "LevelSel7" key on a win.
				if (enemylengthh == 4) {
					Invoke ("LevelClearBool", 2);
					PlayerPrefs.SetInt ("LevelSel7", 7);
				}
				if (myTimer <= 0) {
					myTimer = 0;
					LevelFailedBool ();
				}
				if (PlayerHealth <= 0) {
					LevelFailedBool ();
				}
			}
		}
	}

	void OnGUI()
	{
		// Font sizes follow the screen width, recomputed each frame with integer division. On a
		// 1280-pixel-wide screen they are 80, 58 and 44.
		guiSkin.customStyles[45].fontSize = Screen.width / 16;//(win or Lose) 
		guiSkin.customStyles[4].fontSize = Screen.width / 22;
		guiSkin.customStyles[6].fontSize = Screen.width / 29;
		// The in-game HUD and the pause button appear only while play is running. They disappear
		// once the level is won, lost or paused.
		if ( next==false && failed==false && isPause==false) {
			//timerrrrrrrrrrrrrrrr//
			if (Application.loadedLevel == 2 || Application.loadedLevel == 4 || Application.loadedLevel == 6) {//timer
				if (isInMyTimer == true)
				{
					GUI.Box (new Rect (Screen.width * 0.74f, Screen.height * 0.02f, Screen.width * 0.25f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles[1]);
					/////time////
					textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);//use for timer
					GUI.Label (new Rect (Screen.width * 0.77f, Screen.height * 0.026f, Screen.width * 3, Screen.height * 3), textTime, guiSkin.customStyles[4]);
				}
			}
			//timerrrrrrrrrrrrrrrrrrrr//
			//kill counter//
			if (Application.loadedLevel == 2 || Application.loadedLevel == 6 || Application.loadedLevel == 8) {//kill counter
				GUI.Label (new Rect (Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 3, Screen.height * 3), "Kills =", guiSkin.customStyles[6]);
				// Concatenating with string.Empty turns the int kill count into the label text.
				GUI.Label (new Rect (Screen.width * 0.13f, Screen.height * 0.14f, Screen.width * 3, Screen.height * 3), string.Empty + enemylengthh, guiSkin.customStyles[6]);	
			}
			//kill counter//

			if (Application.loadedLevel == 4) {
				// Draws one box per kill still allowed before the 3-kill loss: 3 boxes at 0 kills,
				// down to none at 3 kills. The boxes sit at x = 0.108, 0.148 and 0.188 of the
				// screen width.
				if (enemylengthh == 0) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
				}
				if (enemylengthh == 1) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
				}
				if (enemylengthh == 2) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[5]);
				}
			}
			if (Application.loadedLevel == 3) {
				// Frame behind the health boxes.
				GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.25f, Screen.height * 0.06f), string.Empty, guiSkin.customStyles[3]);
				// These are separate ifs, not else-ifs, so every threshold met draws its boxes
				// from the same left edge. The visible count equals the largest group drawn. At
				// health 65, the 60, 40, 20 and 10 checks pass, and the 60 check shows 4 boxes.
				// Below 10 no box is drawn.
				if (PlayerHealth >= 90) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.268f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.308f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 80) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.268f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 60) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 40) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 20) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 10) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
			}

			if (Application.loadedLevel == 5 || Application.loadedLevel == 7 || Application.loadedLevel == 10) {
				GUI.Box (new Rect (Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.25f, Screen.height * 0.06f), string.Empty, guiSkin.customStyles[3]);
				// Same stacking as scene 3, with thresholds ten times higher for the 1000-point
				// health. At health 450 the widest group drawn is the 400 one, so 3 boxes show.
				if (PlayerHealth >= 900) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.268f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.308f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 800) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.268f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 600) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.228f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 400) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.188f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 200) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
					GUI.Box (new Rect (Screen.width * 0.148f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
				if (PlayerHealth >= 100) {
					GUI.Box (new Rect (Screen.width * 0.108f, Screen.height * 0.046f, Screen.width * 0.035f, Screen.height * 0.048f), string.Empty, guiSkin.customStyles[2]);
				}
			}

			///////////////////pause//////////////////
			if (GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.02f, Screen.width * 0.07f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[31])) {
				// Stores a flag in PlayerPrefs and freezes time. Update stops acting while isPause
				// is set.
				PlayerPrefs.SetInt ("Pause",1);
				isPause=true;
				Time.timeScale=0;
			}
			//////////////puse/////////////////
		}

		/////////////////PauseScreen/////////////////
		if (isPause == true) {
			// The pause panel is drawn whenever isPause is true, even over a win or game-over
			// panel.
			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f, Screen.height * 0.8f), this.missioncomplete);
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "Game Paused", guiSkin.customStyles[45]);
			// Resume clears the pause and restores normal time.
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.38f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[14])) {
				isPause=false;
				Time.timeScale=1;
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.54f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[10])) {
				// Reloads the current scene. Start then puts timeScale back to 1.
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.7f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[9])) {
				// Time must be unfrozen before loading scene 1, because timeScale carries over
				// into the loaded scene.
				Time.timeScale=1;
				Application.LoadLevel (1);
			}
		}
		////////////////PauseScreen//////////////////
		/////////////////////winn/////////////////////
		if (next == true) {
			// The win panel takes priority: the game-over panel below also requires next to be
			// false.
			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f, Screen.height * 0.8f), this.missioncomplete);
			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "Level Clear", guiSkin.customStyles[45]);
			// Both buttons on this panel load scene 1.
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.38f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[11])) {
				Application.LoadLevel (1);
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.54f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (1);
			}
		}
		////////////------win-----//////////////
		///////////////////----lose--------////////////////
		if (next == false && failed == true) {
			// Shown after LevelFailedBool while no win has been recorded. If both flags are set,
			// only the win panel appears.
			GUI.DrawTexture (new Rect (Screen.width * 0.28f, Screen.height * 0.1f, Screen.width * 0.42f, Screen.height * 0.8f), this.missioncomplete);
			GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), "GameOver", guiSkin.customStyles[45]);
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.38f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[10])) {
				// Reloads the same scene to retry it.
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height * 0.54f, Screen.width * 0.22f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel (1);
			}
		}
		//////////////-------lose-------////////////////
	}
	////if winner//////
	void LevelClearBool()
	{
		if (LevelClearAd == true) {
			PlayerPrefs.SetInt ("LevelClear", 1);
			LevelClearAd = false;
			} 
		// Start sets this key back to 0 on the next scene load.
		PlayerPrefs.SetInt ("Clear",1);
		// Setting next stops every timer in Update and switches OnGUI to the win panel.
		next = true;
		// Sets a static flag on MenuSnow.
		MenuSnow.level = true;
		// Hides the player object and turns on the death camera for the end screen.
		player.SetActive (false);
		DeathCam.SetActive (true);
	}
	//////if loser//////
	void LevelFailedBool() 
	{
		if (MissionFailedAd == true) {
			// Scene 2 never writes the "GameOver" key, although it still counts as a loss.
			if (Application.loadedLevel != 2){
				PlayerPrefs.SetInt ("GameOver", 1);
			}
			MissionFailedAd = false;
			} 
		// OnGUI shows the game-over panel once this is set, unless next is also true.
		failed = true;
		// Same view swap as on a win.
		player.SetActive (false);
		DeathCam.SetActive (true);
	}
	///////loseer///////
	void aja()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
