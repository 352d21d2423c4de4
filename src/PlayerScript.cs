/*
 * Receives animation events for the kicking player. It sets and clears the ShootBool and
 * ShootBoolRight animator flags and passes the ball-release moment to ShootScript.RealShoot. It
 * also plays the win or loss sound. The sounds and the winboard are skipped when
 * Player2_Multiplayer_Bool is set.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class PlayerScript : MonoBehaviour {

	public Animator PlayerAnim;
	public GameObject ShootScript;
	public bool StaysLeft;
	public bool StaysRight;

	public AudioClip LoosingSound;
	public AudioClip CheeringSound;

	public bool Player2_Multiplayer_Bool;

	public void PlayLoosingSound () {
		if (Player2_Multiplayer_Bool == false) {
			GetComponent<AudioSource>().PlayOneShot(LoosingSound);
		}
	}

	public void PlayWinningSound () {
		if (Player2_Multiplayer_Bool == false) {
			GetComponent<AudioSource>().PlayOneShot(CheeringSound);
		}
	}

	public void MoveBack () {
	}

	public void StartShootAnimation () {
		PlayerAnim.SetBool("ShootBool", true);
	}
	
	public void StartShootAnimationRight () {
		PlayerAnim.SetBool("ShootBoolRight", true);
	}

	public void ShootBallAnimation () {
		// Calls RealShoot on the ShootScript component of the ShootScript object, so the shot
		// starts from this animation callback.
		ShootScript.GetComponent<ShootScript>().RealShoot();
	}

	public void EndOfAnimation () {
		// Both flags are cleared, which resets whichever shoot animation was started, left or
		// right.
		PlayerAnim.SetBool("ShootBoolRight", false);
		PlayerAnim.SetBool("ShootBool", false);
	}

	public void SendAnimationWinBoard () {
		if (Player2_Multiplayer_Bool == false) {
			ShootScript.GetComponent<StartScript>().StartWinboard();
		}
	}

}
