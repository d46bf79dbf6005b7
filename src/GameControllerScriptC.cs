/*
 * Runs one level scene's HUD, pause, level-clear and game-over screens with immediate-mode GUI,
 * and keeps per-level progress in PlayerPrefs. Start clears the per-run PlayerPrefs flags. Update
 * counts reloads for the loaded scene and watches that scene's enemy controller for a clear. On a
 * clear it stores the reload count as the level's StarN value and adds a one-time money award to
 * Score. OnGUI turns the clear and PlayerDead signals into delayed panel switches through Invoke,
 * and the panel buttons set Time.timeScale back to 1 before loading a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GameControllerScriptC : MonoBehaviour {

	/// <summary>
	/// Ad component found by the scene object name InterstitialAd in Start; ShowBanner is called at
	/// most once for the clear panel and once for the game-over panel.
	/// </summary>
	private AndroidAdMobBannerInterstitial interstitial;

	/// <summary>
	/// Set by Update once the loaded scene's enemy controller reports a clear; OnGUI then schedules
	/// the clear panel.
	/// </summary>
	Boolean LevelClear=false;

	/// <summary>
	/// True once MissionClearDialogue has run, 4 seconds after the clear; it shows the clear panel
	/// and hides the HUD and the pause button.
	/// </summary>
	Boolean LevelClearWaitBool=false;

	/// <summary>
	/// True while the pause panel is up; Time.timeScale is 0 for that whole time.
	/// </summary>
	Boolean Pause=false;

	/// <summary>
	/// Set by GameOverDialogue; while true, OnGUI draws the game-over panel and keeps
	/// Time.timeScale at 0.
	/// </summary>
	Boolean GameOver=false;


	/// <summary>
	/// Current reload animation frame, cycling 1 to 6 and drawn with skin styles 8 to 13.
	/// </summary>
	int imagecounter=1;

    /// <summary>
    /// Seconds of game time between reload animation frames.
    /// </summary>
    float fireRate=0.1f;

    /// <summary>
    /// Game time at which the next animation frame is due; Update pushes it forward by fireRate for
    /// each frame it advances.
    /// </summary>
    float nextFireTime=0;


	/// <summary>
	/// Skin whose customStyles are picked by fixed numbers, so every style used here, 8 through 26,
	/// must exist in the asset.
	/// </summary>
	public GUISkin myskin;

	/// <summary>
	/// 0 until the money award for the current clear has been added to Score, then 1, so the award
	/// is paid once per scene load.
	/// </summary>
	int counter=0;

	/// <summary>
	/// Reload counts for levels 1 to 10, one field each; only the field for the loaded scene grows,
	/// and on a clear it becomes that level's StarN value.
	/// </summary>
	int Level1counter=0;

	int Level2counter=0;

	int Level3counter=0;

	int Level4counter=0;

	int Level5counter=0;

	int Level6counter=0;

	int Level7counter=0;

	int Level8counter=0;

	int Level9counter=0;

	int Level10counter=0;

	/// <summary>
	/// Award for the clear, chosen from the stored reload count.
	/// </summary>
	int Dollar=0;

	int Score=0;

	int Scorecounter=0;


	void Start () {

	// Forces normal speed at scene start, whatever value Time.timeScale had before the load.
	Time.timeScale=1f;

		interstitial = GameObject.Find ("InterstitialAd").GetComponent("AndroidAdMobBannerInterstitial") as AndroidAdMobBannerInterstitial; 

		// The level-clear and game-over ads are armed to show once each, and the pause ad flag
		// starts cleared.
		PlayerPrefs.SetInt ("PauseAd", 0);

		PlayerPrefs.SetInt ("LevelClearAd", 1);

		PlayerPrefs.SetInt ("GameOverAd", 1);

		// These keys are zeroed at every scene start, so values from an earlier run never carry
		// into this one; Reload drives the animation drawn in OnGUI.
		PlayerPrefs.SetInt("Reload", 0);

				 PlayerPrefs.SetInt("Fire",0);

				 PlayerPrefs.SetInt("EnemyKill", 0);

				 PlayerPrefs.SetInt("LevelClearScore", 0);

				 PlayerPrefs.SetInt("NextLevel", 0);

				PlayerPrefs.SetInt("Endgame", 0);

			    // GetInt returns 0 for a missing key, so each StarN block writes the counter's
			    // starting value of 0 when the key is absent or zero and leaves a stored nonzero
			    // count alone.
			    if(PlayerPrefs.GetInt("Star1")==0){

			      PlayerPrefs.SetInt("Star1", Level1counter);

			    }

			     if(PlayerPrefs.GetInt("Star2")==0){

			         PlayerPrefs.SetInt("Star2", Level2counter);

			     }

			    if(PlayerPrefs.GetInt("Star3")==0){

			        PlayerPrefs.SetInt("Star3", Level3counter);

			    }

			     if(PlayerPrefs.GetInt("Star4")==0){

			         PlayerPrefs.SetInt("Star4", Level4counter);

			     }

			    if(PlayerPrefs.GetInt("Star5")==0){

			        PlayerPrefs.SetInt("Star5", Level5counter);

			    }

			     if(PlayerPrefs.GetInt("Star6")==0){

			         PlayerPrefs.SetInt("Star6", Level6counter);

			     }

				 if(PlayerPrefs.GetInt("Star7")==0){

			         PlayerPrefs.SetInt("Star7", Level7counter);

			     }

			    if(PlayerPrefs.GetInt("Star8")==0){

			        PlayerPrefs.SetInt("Star8", Level8counter);

			    }

			     if(PlayerPrefs.GetInt("Star9")==0){

			         PlayerPrefs.SetInt("Star9", Level9counter);

			     }

			    if(PlayerPrefs.GetInt("Star10")==0){

			        PlayerPrefs.SetInt("Star10", Level10counter);

			    }

				 Dollar=0;

				 counter=0;

				 Scorecounter=0;

		PlayerPrefs.SetInt("Dollarcount", 0);

			GameOver=false;

	   }


	/// <summary>
	/// Unity may call this several times per frame; every pass draws everything and checks every
	/// button, so the state flags alone decide what appears.
	/// </summary>
	void OnGUI(){

		// Label font scales with screen width: at 1280 pixels wide it is 40.
		myskin.customStyles[26].fontSize=(Screen.width/32);

		// HUD of current and best kill counts, hidden while any panel is up.
		if(!Pause && !GameOver && !LevelClearWaitBool){

		 GUI.Box(new Rect(Screen.width * 0.02f, Screen.height * 0.14f, Screen.width * 0.16f, Screen.height * 0.06f), "",myskin.customStyles[24]);

	GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.15f, Screen.width * 0.2f, Screen.height * 0.2f), ""+PlayerPrefs.GetInt("EnemyKill"), myskin.customStyles[26]);

	GUI.Box(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.16f, Screen.height * 0.06f), "",myskin.customStyles[25]);

	GUI.Label(new Rect(Screen.width * 0.14f, Screen.height * 0.205f, Screen.width * 0.2f, Screen.height * 0.2f), ""+PlayerPrefs.GetInt("bestKill"), myskin.customStyles[26]);

		}

		// While Reload is 1 the current animation frame is drawn: imagecounter 1 picks style 8, 6
		// picks style 13, and any other value draws nothing.
		if(PlayerPrefs.GetInt("Reload")==1){

							switch(imagecounter){

								  case 1:

								         GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[8]);

								     break;

								   case 2:

								          GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[9]);

								    break;

								  case 3:

								          GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[10]);

								    break;

								 case 4:

								         GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[11]);

								   break;

								 case 5:

								         GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[12]);

								   break;

								 case 6:

								          GUI.Box(new Rect(Screen.width * 0.06f, Screen.height * 0.7f, Screen.width * 0.08f, Screen.height * 0.1f), "",myskin.customStyles[13]);

								  break;

                               default:

							   break;

							  }

		}

				// Invoke is queued again on every GUI pass while LevelClear holds; each queued
				// call only sets LevelClearWaitBool to true again.
				if (LevelClear){

				  Invoke ("MissionClearDialogue", 4f);

				}

				if(LevelClearWaitBool){

				   PlayerPrefs.SetInt("Level1Completed", 1);

				   			PlayerPrefs.SetInt("Endgame", 1);

				   // Runs on every pass while the panel is up; bestKill only changes when
				   // EnemyKill exceeds it, and only then is PlayerPrefs saved.
				   if(PlayerPrefs.GetInt("EnemyKill")>PlayerPrefs.GetInt("bestKill")){

					    PlayerPrefs.SetInt("bestKill", PlayerPrefs.GetInt("EnemyKill"));

						PlayerPrefs.Save ();

					}

                 GUI.Box(new Rect(Screen.width * 0.29f, Screen.height * 0.06f, Screen.width * 0.42f, Screen.height * 0.88f), "",myskin.customStyles[21]);

		// Next button: scene indexes 2 to 11 hold levels 1 to 10, so clearing the level at index n
		// marks level n−1 complete and unlocks level n; e.g. index 4 sets Level3Completed and
		// UnlockedLevel4, while index 11 only sets Level10Completed. Scene 1 is loaded afterwards.
		if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [22])) {

			Pause = false;

			Time.timeScale = 1f;

		   PlayerPrefs.SetInt("NextLevel", 1);

			if(Application.loadedLevel==2)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel2", 1);

			   PlayerPrefs.SetInt("Level1Completed", 1);

              }
			  else if(Application.loadedLevel==3)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel3", 1);

			   PlayerPrefs.SetInt("Level2Completed", 1);

              }
			  else if(Application.loadedLevel==4)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel4", 1);

			   PlayerPrefs.SetInt("Level3Completed", 1);

              }
			   else if(Application.loadedLevel==5)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel5", 1);

			   PlayerPrefs.SetInt("Level4Completed", 1);

              }
			else if(Application.loadedLevel==6)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel6", 1);

			   PlayerPrefs.SetInt("Level5Completed", 1);

              }
			  else if(Application.loadedLevel==7)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel7", 1);

			   PlayerPrefs.SetInt("Level6Completed", 1);

              }
			    else if(Application.loadedLevel==8)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel8", 1);

			   PlayerPrefs.SetInt("Level7Completed", 1);

              }
			    else if(Application.loadedLevel==9)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel9", 1);

			   PlayerPrefs.SetInt("Level8Completed", 1);

              }
			    else if(Application.loadedLevel==10)
			 {

			   PlayerPrefs.SetInt("UnlockedLevel10", 1);

			   PlayerPrefs.SetInt("Level9Completed", 1);

              }
			    else if(Application.loadedLevel==11)
			 {

			   PlayerPrefs.SetInt("Level10Completed", 1);

              }

		    Application.LoadLevel(1);

		  }

		  // Retry reloads the current scene, whose Start then resets the run; the activity
		  // indicator is started first.
		  if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.42f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [19])) {

		   StartCoroutine(Load());

			Pause = false;

			Time.timeScale = 1f;

			Application.LoadLevel(Application.loadedLevel);

		  }

		 // LevelClearAd, armed in Start, limits the ad to the first GUI pass that draws this
		 // panel.
		 if(PlayerPrefs.GetInt("LevelClearAd")==1){

		   interstitial.ShowBanner();

		   PlayerPrefs.SetInt("LevelClearAd",0);

		  }			

       }

	          // Pause button, offered only while no panel is up; with timeScale at 0, Time.time
	          // stops, so Update's animation timing halts as well.
	          if(!Pause && !GameOver && !LevelClearWaitBool){

		     if(GUI.Button(new Rect(Screen.width *0.02f, Screen.height *0.06f, Screen.width * 0.07f, Screen.height * 0.07f),"",myskin.customStyles[16])){

			Pause=true;

			Time.timeScale=0f;

			PlayerPrefs.SetInt("PauseAd",1);

		}

		}

		// Pause panel buttons: resume, restart the current scene, or go to scene 1; each sets
		// timeScale back to 1.
		if(Pause){

          GUI.Box(new Rect(Screen.width * 0.29f, Screen.height * 0.06f, Screen.width * 0.42f, Screen.height * 0.88f), "",myskin.customStyles[17]);

		if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [18])) {

			Pause = false;

			Time.timeScale = 1f;

		}

		 if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.42f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [19])) {

		    StartCoroutine(Load());

			Pause = false;

			Time.timeScale = 1f;

			Application.LoadLevel(Application.loadedLevel);

		  }

		  if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.54f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [20])) {

		    StartCoroutine(Load());

			Time.timeScale = 1f;

			Application.LoadLevel(1);

		  }

		}

		 // PlayerDead is read on every pass; once it is 1, GameOverDialogue is queued 3 seconds
		 // out on every pass, and each call sets the same flag.
		 if(PlayerPrefs.GetInt("PlayerDead")==1){ 

		  Invoke ("GameOverDialogue", 3f); 

		 }

				 // Game-over panel: saves a beaten best kill, offers retry or scene 1, then sets
				 // timeScale to 0 on every pass, after the buttons are checked.
				 if(GameOver){

				       PlayerPrefs.SetInt("Endgame", 1);

				    if(PlayerPrefs.GetInt("EnemyKill")>PlayerPrefs.GetInt("bestKill")){

					    PlayerPrefs.SetInt("bestKill", PlayerPrefs.GetInt("EnemyKill"));

						PlayerPrefs.Save ();

					}

                GUI.Box(new Rect(Screen.width * 0.29f, Screen.height * 0.06f, Screen.width * 0.42f, Screen.height * 0.88f), "",myskin.customStyles[23]);

         if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [19])) {

		   StartCoroutine(Load());

			Pause = false;

			Time.timeScale = 1f;

			Application.LoadLevel(Application.loadedLevel);

		  }

		  if (GUI.Button (new Rect (Screen.width * 0.35f, Screen.height * 0.42f, Screen.width * 0.3f, Screen.height * 0.1f), "",
		                  myskin.customStyles [20])) {

		    StartCoroutine(Load());

			Time.timeScale = 1f;

			Application.LoadLevel(1);

		  }

					Time.timeScale=0f;

		             // GameOverAd, armed in Start, lets the ad show only on the first pass.
		             if(PlayerPrefs.GetInt("GameOverAd")==1){

					   interstitial.ShowBanner();

					  PlayerPrefs.SetInt("GameOverAd",0);

					 }					

		    }

	}


	    /// <summary>
	    /// Advances the reload frame 1→2→…→6 and wraps back to 1.
	    /// </summary>
	    void countincrement ()
	{

			 if (imagecounter == 6) {

			imagecounter = 1;

		} else {

			imagecounter++;

		}

	}


		/// <summary>
		/// Called through Invoke 4 seconds after the clear; switches OnGUI from the HUD to the
		/// clear panel.
		/// </summary>
		void MissionClearDialogue (){

	 LevelClearWaitBool=true;

	 }

	   /// <summary>
	   /// Called through Invoke 3 seconds after PlayerDead becomes 1; shows the game-over panel.
	   /// </summary>
	   void GameOverDialogue (){

	 GameOver=true;

	 }


	/// <summary>
	/// Ticks the reload animation clock, then handles reload counting and clear detection for
	/// whichever level scene is loaded.
	/// </summary>
	void Update () {

	if(PlayerPrefs.GetInt("Reload")==1){

		// If the clock has fallen more than one step behind, it restarts from the previous frame's
		// time so only one step runs; e.g. Time.time 5.0 with nextFireTime 4.0 gives 4.9 > 4.0, so
		// it jumps to about 4.98, and the loop runs once, leaving 5.08.
		if(Time.time - fireRate > nextFireTime  )
            nextFireTime = Time.time - Time.deltaTime;

            // Each step advances the frame and moves the due time by fireRate; with nextFireTime
            // 5.15 at Time.time 5.2 it runs once and stops at 5.25.
            while( nextFireTime < Time.time){

                countincrement ();

                nextFireTime += fireRate;

        }

	}

	        // Scene indexes 2 to 11 are levels 1 to 10; each branch repeats the same steps with
	        // its own counter, StarN key and enemy controller flag.
	        if(Application.loadedLevel==2){

		 // A ReloadCount of 1 adds one reload for this level and is cleared, so each raising of
		 // the flag counts once.
		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level1counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		// Once this static flag is true the block runs every frame, rewriting Star1 with the
		// current count and saving.
		if (EnemyActivation22.LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star1", Level1counter);

					   PlayerPrefs.Save ();

						// Award by reload count: 1–3 pays 300, 4–6 pays 200, 7 or more pays 100,
						// and 0 pays nothing; e.g. a Star1 of 5 adds 200 to Score, and counter
						// then blocks a second award for this load.
						if(counter==0){

						   if(PlayerPrefs.GetInt("Star1")>=1 && PlayerPrefs.GetInt("Star1")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star1")>=4 && PlayerPrefs.GetInt("Star1")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star1")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==3){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level2counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		// Levels 2 and 7 both check EnemyControllerCityNight.LevelClear.
		if (EnemyControllerCityNight.LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star2", Level2counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star2")>=1 && PlayerPrefs.GetInt("Star2")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star2")>=4 && PlayerPrefs.GetInt("Star2")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star2")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==4){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level3counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		// Levels 3 and 8 both check EnemyControllerArabian.ArabianLevelClear.
		if (EnemyControllerArabian.ArabianLevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star3", Level3counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star3")>=1 && PlayerPrefs.GetInt("Star3")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star3")>=4 && PlayerPrefs.GetInt("Star3")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star3")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==5){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level4counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerMiddleEast.LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star4", Level4counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star4")>=1 && PlayerPrefs.GetInt("Star4")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star4")>=4 && PlayerPrefs.GetInt("Star4")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star4")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==6){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level5counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		// Levels 5 and 10 both check EnemyControllerShanty.ShantyLevelClear.
		if (EnemyControllerShanty.ShantyLevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star5", Level5counter);

					   PlayerPrefs.Save ();

			if(counter==0){

						   if(PlayerPrefs.GetInt("Star5")>=1 && PlayerPrefs.GetInt("Star5")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star5")>=4 && PlayerPrefs.GetInt("Star5")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star5")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

											PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

											PlayerPrefs.Save ();

											counter=1;

						}

		}

		} else if(Application.loadedLevel==7){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level6counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerCityStreet2.EnemiesStreet2LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star6", Level6counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star6")>=1 && PlayerPrefs.GetInt("Star6")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star6")>=4 && PlayerPrefs.GetInt("Star6")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star6")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==8){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level7counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerCityNight.LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star7", Level7counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star7")>=1 && PlayerPrefs.GetInt("Star7")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star7")>=4 && PlayerPrefs.GetInt("Star7")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star7")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==9){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level8counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerArabian.ArabianLevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star8", Level8counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star8")>=1 && PlayerPrefs.GetInt("Star8")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star8")>=4 && PlayerPrefs.GetInt("Star8")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star8")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

                                PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==10){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level9counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerMiddleEast2.LevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star9", Level9counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star9")>=1 && PlayerPrefs.GetInt("Star9")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star9")>=4 && PlayerPrefs.GetInt("Star9")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star9")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		} else if(Application.loadedLevel==11){

		 if(PlayerPrefs.GetInt("ReloadCount")==1){

		              Level10counter++;

					  PlayerPrefs.SetInt("ReloadCount",0);

				}

		if (EnemyControllerShanty.ShantyLevelClear) {

		LevelClear=true;

		           PlayerPrefs.SetInt("Star10", Level10counter);

					   PlayerPrefs.Save ();

						if(counter==0){

						   if(PlayerPrefs.GetInt("Star10")>=1 && PlayerPrefs.GetInt("Star10")<=3){

						     Dollar=300;

						   }
						   else if(PlayerPrefs.GetInt("Star10")>=4 && PlayerPrefs.GetInt("Star10")<=6){

						      Dollar=200;

						   }
						   else if(PlayerPrefs.GetInt("Star10")>=7){

						      Dollar=100;

						   }
						   else{

						    Dollar=0;

						   }

								PlayerPrefs.SetInt("Score", Dollar + PlayerPrefs.GetInt("Score"));

								PlayerPrefs.Save ();

								counter=1;

						}

		}

		}

	}


	void FixedUpdate () {

	}


	  /// <summary>
	  /// The indicator starts before the first yield, so it is already running when the caller
	  /// loads the next scene right after StartCoroutine returns; the zero wait only ends the
	  /// coroutine.
	  /// </summary>
	  IEnumerator Load() {

      Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);

      Handheld.StartActivityIndicator ();

      yield return new WaitForSeconds(0);

    }

}
