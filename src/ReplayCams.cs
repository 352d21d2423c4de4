/*
 * Records the camera's starting pose. While FollowBool is set, it eases the camera toward a point
 * read once from MoveCamGO. ResetCam restores the recorded pose.
 */
using UnityEngine;

public class ReplayCams : MonoBehaviour
{

	public Vector3 Offset;
		public float distance;
		public float Angle;
    	Vector3 dir1;
   	public GameObject FollowBallGO;
	Vector3 StartPos;
	Vector3 StartRotation;

	public bool FollowBool;
	public GameObject MoveCamGO;

	Vector3 velocity = Vector3.zero;

    

    void Start()
    {
       		StartPos = transform.position;
		StartRotation = transform.eulerAngles;
    }

		   public void ResetCam()
	{
		gameObject.transform.position = StartPos;
		gameObject.transform.eulerAngles = StartRotation;
	}

	Vector3 V3_TargetGO;
	bool CalcOnce;

    // Update is called once per frame
    void Update()
    {
		if(FollowBool)
	{

		// The target is read once per follow session. Clearing FollowBool resets CalcOnce, so the
		// next session reads it again.
		if(!CalcOnce)
	{
		V3_TargetGO = MoveCamGO.transform.position;
		 CalcOnce = true;

	}

		// The camera moves only while its z exceeds the ball's z by more than 2.
		if(gameObject.transform.position.z > FollowBallGO.transform.position.z + 2)
		{

		dir1 = transform.position - new Vector3(0, 0, V3_TargetGO.z);
              
        Quaternion lookOnLook = Quaternion.LookRotation(V3_TargetGO - transform.position, Vector3.up);

        transform.rotation = Quaternion.Slerp(transform.rotation, lookOnLook, Time.deltaTime);
        // The camera eases, with 0.7 s smoothing, toward a point distance units along minus dir1,
        // plus Offset. Velocity carries over between frames.
        transform.position = Vector3.SmoothDamp(transform.position, transform.position - dir1.normalized * distance + Offset, ref velocity, 0.7f);

		}

	}
	else
	{
		CalcOnce = false;
	}


    }
}
