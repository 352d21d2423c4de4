/*
 * Sets the main texture of the ball material to the Balls resource named by the chosen ball. That
 * ball is found by using the stored YourCurrentBall value as an index into AllAvaibleBalls.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class LoadingScreenBall : MonoBehaviour {
	public int YourBallInt;
	
	public List<GameObject>AllAvaibleBalls = new List<GameObject>();
	public Material ChangeBallMaterial;
	void Start () {
		YourBallInt = ObscuredPrefs.GetInt("YourCurrentBall");
		
		ChangeBallMaterial.SetTexture("_MainTex",Resources.Load("Balls/"+AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TextureName) as Texture);
	}

}
