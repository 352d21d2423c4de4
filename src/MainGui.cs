/*
 * Manages the menu's Google Play Games connection. It activates the platform, retries sign-in
 * during a five-second window that starts at load and restarts whenever Login2 resets Timer, and
 * shows the player's avatar. It copies the signed-in state into LoggedIN, the login button and
 * LoadLevel.Connected_Bool. While the window is open, Update calls CheckAllAchievments, which
 * compares stored scores in ObscuredPrefs with fixed thresholds and reports each reached
 * achievement once, with local flags preventing repeat reports. The avatar comes either from
 * Social.localUser.image after an explicit sign-in or from a URL that Get_Other_Player_Image
 * downloads and caches under MyUrl, so Start can show it again on the next launch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using System.IO;
using UnityEngine.SceneManagement;

public class MainGui : MonoBehaviour {
	public bool MultiPlayer_Scene;

	private string mStatusText = "Ready.";
	private const float FontSizeMult = 0.05f;
	// Animation/Images
	public UnityEngine.UI.Image G_Play_Image;

	/// <summary>
	/// Shown whenever an authentication callback reports failure, and hidden by Update once the
	/// user is authenticated.
	/// </summary>
	public GameObject LoginBtnGO;
	/// <summary>
	/// Every sign-in path reads this object's LoadLevel component and writes Connected_Bool, so the
	/// object must carry that component or those callbacks throw.
	/// </summary>
	public GameObject LoadLeveGO;
	/// <summary>
	/// Lets CheckAllAchievments run its body at most once per component instance after LoggedIN
	/// becomes true. Nothing shown resets it, so scores raised later are only reported when a new
	/// instance starts.
	/// </summary>
	private  bool checkOnce;
	private bool UpdatePicOnce;
	/// <summary>
	/// Marks that the avatar has been handled, either by a successful TryLogin or a finished
	/// download. While it is false, Update starts downloads and Get_Other_Player_Image keeps
	/// looping. Only TryLogin's failure branch clears it.
	/// </summary>
	private bool once;
	
	// Other persons image URL
	private string Avatar_URL;
	public Text InfoText1;
	public Text InfoText2;
	public Text InfoText3;
	/// <summary>
	/// Counts the seconds since the component started or since Login2 last set it to zero. Update
	/// only does work while it is below 5.
	/// </summary>
	private float Timer;
	private Texture2D MyAvatar;
	/// <summary>
	/// Gates the achievement check and the two platform UI calls, and is written by every
	/// authentication callback.
	/// </summary>
	public bool LoggedIN;

	/// <summary>
	/// Activate must run before any Social call, because it makes Google Play Games the platform
	/// behind Social. Update depends on this from its first frame.
	/// </summary>
	void Start() {
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		
		// The URL saved by the last successful download lets the old avatar load right away,
		// without waiting for authentication.
		string MyUrl = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("MyUrl");
		
		if (MyUrl != string.Empty && MyUrl!=null) {
			StartCoroutine(Get_Other_Player_Image(MyUrl));
			
		}

	}

	/// <summary>
	/// For each stored score, the method checks its thresholds in ascending order. Every threshold
	/// reached whose flag is still 0 gets a report at 100 percent. For example, a trash can score
	/// of 3000 passes 1250 and 2500 but not 4000, so it sends two reports. Reports are
	/// asynchronous, and the flag and count change only in a success callback. A failed report
	/// keeps flag 0 and is sent again the next time the body runs.
	/// </summary>
	private void CheckAllAchievments(){
		if (LoggedIN && !checkOnce) {
			checkOnce=true;
			InfoText3.text = "Show Archievements";
			int _highscoreTrashCanChallenge = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreTrashCanChallange");
			if (_highscoreTrashCanChallenge >= 1250) {
				// The local flag key is the same string as the achievement ID, so one value links
				// the stored flag to the remote achievement.
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQAg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQAg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQAg", 1);
							// AllAchievements counts the successful unlocks recorded on this
							// device. The callback reads, increments and writes it back.
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreTrashCanChallenge >= 2500) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQCA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQCA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQCA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreTrashCanChallenge >= 4000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQCQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQCQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQCQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}


			// Same pattern for the sign challenge, with the same three thresholds as the trash can
			// block.
			int _highscoreSignChallenge = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreSignChallange");
			if (_highscoreSignChallenge >= 1250) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQCg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQCg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQCg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreSignChallenge >= 2500) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQCw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQCw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQCw", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreSignChallenge >= 4000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQDA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQDA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQDA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}


			// The barrel thresholds are higher: 3000, 4500 and 6000.
			int _highscoreBarelChallenge = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreBarelChallange");
			if (_highscoreBarelChallenge >= 3000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQDQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQDQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQDQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreBarelChallenge >= 4500) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQDg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQDg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQDg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreBarelChallenge >= 6000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQDw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQDw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQDw", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}



			int _highscoreWheels = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreWheels");
			if (_highscoreWheels >= 5000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQEA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQEA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQEA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreWheels >= 7500) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQEQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQEQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQEQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}	
			// This comparison is strict, so a wheels score of exactly 10000 does not qualify,
			// unlike the >= thresholds used elsewhere.
			if (_highscoreWheels > 10000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQEg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQEg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQEg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}	



			// Time attack thresholds climb from 50000 to 250000. A score of 120000 would report
			// the first two.
			int _highscoreTimeAttack = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreTimeAttack");
			if (_highscoreTimeAttack >= 50000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQEw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQEw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQEw", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreTimeAttack >= 100000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQFA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQFA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQFA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}	
			if (_highscoreTimeAttack >= 250000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQFQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQFQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQFQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}	



			// The stored value is compared as a stage number, not a score, with two levels: 50 and
			// 75.
			int _targetScoreStage = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("TargetScoreStage");
			if (_targetScoreStage >= 50) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQFg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQFg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQFg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_targetScoreStage >= 75) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQFw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQFw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQFw", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}



			int _finishedTargetMode = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("FinishedTargetMode");
			// This achievement depends on the stored value being exactly 1, not on a threshold.
			if (_finishedTargetMode == 1) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQGA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQGA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQGA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			


			int _highscoreArcade = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreArcade");
			if (_highscoreArcade >= 50000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQGQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQGQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQGQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreArcade >= 100000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQGg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQGg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQGg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreArcade >= 200000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQGw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQGw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQGw", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}



			int _highscoreExpert = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("HighscoreExpert");
			if (_highscoreExpert >= 25000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQHA") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQHA", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQHA", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreExpert >= 50000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQHQ") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQHQ", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQHQ", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}
			if (_highscoreExpert >= 100000) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQHg") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQHg", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQHg", 1);
							int _allAchievements = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements");
							_allAchievements += 1;
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("AllAchievements", _allAchievements);
						}
					});
				}
			}	



			// The blocks above report 24 achievements in total (3+3+3+3+3+2+1+3+3), so this one
			// needs every other unlock recorded. Callbacks run later, so the count read here
			// leaves out reports sent in this same run; those unlocks only count the next time the
			// body runs. This callback does not add to AllAchievements.
			if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AllAchievements") >= 24) {
				if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("CgkI7Pey7-IDEAIQHw") == 0) {
					Social.ReportProgress ("CgkI7Pey7-IDEAIQHw", 100.0, (bool success) => {
						if (success) {
							CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt ("CgkI7Pey7-IDEAIQHw", 1);

						}
					});
				}
			}	
		}
	}


	/// <summary>
	/// On success, it shows localUser.image when one is available, sets LoggedIN and
	/// Connected_Bool, and sets once even if there was no picture. That stops Update and
	/// Get_Other_Player_Image from starting a URL download. On failure, it reactivates the
	/// platform, shows the login button and clears once, so a later URL download can supply the
	/// avatar.
	/// </summary>
	void TryLogin(){
		Social.localUser.Authenticate((bool success) => {
			if(success){
				
				string token= GooglePlayGames.PlayGamesPlatform.Instance.GetToken();
				Texture2D myPic = null;
				myPic = Social.localUser.image;
				
				if (myPic != null) {
				// The rect covers the whole texture and the 0.5/0.5 pivot centers the sprite.
				G_Play_Image.sprite = Sprite.Create(myPic, new Rect(0, 0, myPic.width, myPic.height), new Vector2(0.5f, 0.5f));
				G_Play_Image.gameObject.SetActive(true);
				G_Play_Image.color=UnityEngine.Color.white;
				}
				LoggedIN=true;
				once=true;
				
				LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool=true;
				
				Authenticate();
				
			}
			
			else {
				PlayGamesPlatform.Activate();
				LoginBtnGO.SetActive(true);
				LoggedIN=false;
				once=false;
				LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool=false;
				
				// Alpha 0 hides the avatar while its GameObject stays active, so a later success
				// only needs to restore white.
				G_Play_Image.color=new UnityEngine.Color(1f,1f,1f,0f);
			}
		});
	}

	/// <summary>
	/// Only the platform session ends here. LoggedIN, the button and Connected_Bool follow on a
	/// later Update only if the five-second window is open.
	/// </summary>
	public void SignOut(){

		GooglePlayGames.PlayGamesPlatform.Instance.SignOut();

	}

	/// <summary>
	/// Only activates the platform and does not ask the user to authenticate.
	/// </summary>
	public void SignInt(){
		PlayGamesPlatform.Activate();
		
	}


	/// <summary>
	/// Every frame inside the window, Update syncs the connection state. If the user is not
	/// authenticated yet, it asks for authentication again on each such frame, and every callback
	/// writes the result it gets. If the user is already authenticated, it sets the state at once
	/// and, if no avatar is in place, starts a download from the platform's image URL.
	/// </summary>
	void Update () {
		Timer += Time.deltaTime;
		// Once Timer reaches 5, nothing here runs, including the achievement check, until Login2
		// sets Timer to zero again.
		if (Timer < 5) {
			if (!GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated) {
				GooglePlayGames.PlayGamesPlatform.Instance.localUser.Authenticate ((bool success) => {
					if (success) {
						// A download starts only while no avatar has been handled. Since once is
						// set only when a download finishes, several frames in a row can each
						// start one.
						if (!once) {
							string _url = GooglePlayGames.PlayGamesPlatform.Instance.GetUserImageUrl ();
							if (_url != string.Empty && _url != null) {
								StartCoroutine (Get_Other_Player_Image (_url));
							}

						}
						LoggedIN = true; 
						LoadLeveGO.GetComponent<LoadLevel> ().Connected_Bool = true;
						LoginBtnGO.SetActive (false);
					} else {
						LoggedIN = false;
						LoadLeveGO.GetComponent<LoadLevel> ().Connected_Bool = false;
						LoginBtnGO.SetActive (true);
					}
				});
			} else {
				// This branch sets the state directly, without waiting for a callback.
				LoggedIN = true;
				LoginBtnGO.SetActive (false);
				LoadLeveGO.GetComponent<LoadLevel> ().Connected_Bool = true;
				if (!once) {
					string _url = GooglePlayGames.PlayGamesPlatform.Instance.GetUserImageUrl ();
					if (_url != string.Empty && _url != null) {
						StartCoroutine (Get_Other_Player_Image (_url));
					}

				}

			}
			// The call repeats every frame inside the window, but the checkOnce guard means the
			// body runs only once. If LoggedIN becomes true after the window has closed, the check
			// waits until Login2 reopens it.
			CheckAllAchievments ();

		}

	}
	
	/// <summary>
	/// The parameter hides the field of the same name. Each pass downloads the URL; on an error the
	/// coroutine ends with once still false, so a later call can try again. On success, it builds a
	/// centered sprite from the texture, saves the URL under MyUrl and sets once, which ends the
	/// loop. Because once is checked only before the request, a download already running still sets
	/// its texture when it finishes.
	/// </summary>
	IEnumerator Get_Other_Player_Image(string Avatar_URL) {              
		if (!once) {	
			
			while (!once){	
				if (!once){
					WWW www = new WWW(Avatar_URL);
					// Yielding the WWW object pauses the coroutine until the request has finished,
					// whether it succeeded or failed.
					yield return www;           
					if (www.error != null) yield break;
					// assign texture  
					MyAvatar = www.texture;         
					G_Play_Image.sprite = Sprite.Create(MyAvatar, new Rect(0, 0, MyAvatar.width, MyAvatar.height), new Vector2(0.5f, 0.5f));
					G_Play_Image.gameObject.SetActive(true);
					
					G_Play_Image.color=UnityEngine.Color.white;
					// Saving the URL here lets Start reload this avatar on the next launch.
					CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString ("MyUrl", Avatar_URL);
					once=true;
				}            
			}         
		}
	}


	/// <summary>
	/// Opens the platform's achievements UI only while LoggedIN is true.
	/// </summary>
	public void ShowAchivements(){
		if (LoggedIN) {
			Social.ShowAchievementsUI ();
		}
	}

	/// <summary>
	/// Sends five stored values to their leaderboards whether or not LoggedIN is true, then opens
	/// the leaderboard UI only when it is. Each ReportScore call is asynchronous, so the UI may
	/// open before the new scores are accepted.
	/// </summary>
	public void ShowLeaderBoard(){
		Social.ReportScore(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTimeAttack"), "CgkI7Pey7-IDEAIQBA", (bool success2) => {
			if (success2) { 

			} 
		});	
		Social.ReportScore(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTargetMode"), "CgkI7Pey7-IDEAIQIQ", (bool success3) => {
			if (success3) { 
				
			} 
		});	
		Social.ReportScore(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreArcade"), "CgkI7Pey7-IDEAIQBg", (bool success4) => {
			if (success4) { 
				
			} 
		});	
		Social.ReportScore(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreExpert"), "CgkI7Pey7-IDEAIQBw", (bool success5) => {
			if (success5) { 
				
			} 
		});
		int _multiPlayerWins = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("MultiPlayerWins");
		// The leaderboard shows 30 points per multiplayer win, so 4 wins become 120. The product
		// is a plain int and overflows past about 71.5 million wins.
		_multiPlayerWins = _multiPlayerWins * 30;
		Social.ReportScore(_multiPlayerWins, "CgkI7Pey7-IDEAIQAw", (bool success6) => {
			if (success6) {
				
			} 
		});
		if (LoggedIN) {
			Social.ShowLeaderboardUI ();
		}
	}

	public void Authenticate(){
	}

	/// <summary>
	/// Activates the platform and, if the user is not authenticated yet, requests sign-in. On
	/// success, it shows localUser.image when one is available and sets LoggedIN and
	/// Connected_Bool. Unlike TryLogin, it leaves once and the login button unchanged. On failure,
	/// it hides the avatar and clears Connected_Bool but leaves LoggedIN as it was.
	/// </summary>
	public void Login2(){
        PlayGamesPlatform.Activate();
		


		if (!GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {

				

						string token = GooglePlayGames.PlayGamesPlatform.Instance.GetToken ();
						Texture2D myPic = null;
						myPic = Social.localUser.image;

						if (myPic != null) {
						G_Play_Image.sprite = Sprite.Create (myPic, new Rect (0, 0, myPic.width, myPic.height), new Vector2 (0.5f, 0.5f));
						G_Play_Image.gameObject.SetActive (true);
						G_Play_Image.color = UnityEngine.Color.white;
						}

					Authenticate();
					LoggedIN = true;
                    LoadLeveGO.GetComponent<LoadLevel> ().Connected_Bool = true;
			
				} else {

					LoadLeveGO.GetComponent<LoadLevel> ().Connected_Bool = false;
					G_Play_Image.color = new UnityEngine.Color (1f, 1f, 1f, 0f);
				}
			});
		}
		// Setting Timer to zero at once, before any callback, reopens Update's five-second window.
		// Retries and the achievement check resume whatever this attempt's outcome turns out to
		// be.
		Timer = 0f;
	}
}
