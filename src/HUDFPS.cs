/*
 * Shows a frame-rate readout in this object's Text, averaged over each update interval and colored
 * by speed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

/// Attach this script to a game object with a UI Text. It will then compute the average Frames Per Second once per _updateInterval_ and display
/// it in that Text.
public class HUDFPS : MonoBehaviour
{
	// It calculates frames/second over each updateInterval,
	// so the display does not keep changing wildly.
	//
	// It is also fairly accurate at very low FPS counts (<10).
	// We do this not by simply counting frames per interval, but
	// by accumulating FPS for each frame. This way we end up with
	// correct overall FPS even if the interval renders something like
	// 5.5 frames.

    [Range(0,1)]
    public float updateInterval = 0.5f;

	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval


	void Start()
	{
		// timeleft counts down by frame time and goes back to the full interval after each
		// display, dropping any overshoot.
		timeleft = updateInterval;
	}

	void Update()
	{
		timeleft -= Time.deltaTime;
        // Adds this frame's rate scaled by timeScale, so while timeScale is 0 the readout shows 0.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
		
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0)
		{

		    // This is the average of per-frame rates, e.g. frames of 0.02 s and 0.05 s give (50 +
		    // 20) / 2 = 35, shown as 35.
		    var fps = accum / frames;

		    //DisplayFPS
			gameObject.GetComponent<Text>().text = "FPS: " + fps.ToString ("0.");

		    // Below 10 is red, 10 up to under 30 is yellow, and 30 and above is green.
		    if (fps < 10)
		    {
		        gameObject.GetComponent<Text>().color = Color.red;
		    }
		    else
		    {
                if (fps < 30)
                {
                    gameObject.GetComponent<Text>().color = Color.yellow;
                }
                else
                {
                    gameObject.GetComponent<Text>().color = Color.green;
                }
                

            }

			//Set New Interval Time
			timeleft = updateInterval;
		

			//Reset Counters
			accum = 0.0f;
			frames = 0;
		}
	}
}
