/*
 * Builds a bare ball with a Rigidbody and a projectileTargeter, asks getBearing to aim it at
 * targetPosition with the set initialVelocity, then either steps frames to see how close the ball
 * passes or checks that no angle was found.
 */
using UnityEngine;
using Xunit;

public class BuildTests : World
{
	static projectileTargeter Ball(Vector3 at)
	{
		GameObject ball = new GameObject("Ball");
		ball.transform.position = at;
		ball.AddComponent<Rigidbody>();
		return ball.AddComponent<projectileTargeter>();
	}

	[Fact]
	public void ReachableTargetIsHitByTheLaunchedBall()
	{
		projectileTargeter p = Ball(new Vector3(0, 1, 0));
		p.targetPosition = new Vector3(3, 2, -12);
		p.initialVelocity = 14;
		p.getBearing();
		Assert.False(p.angleNotFound);
		float closest = float.MaxValue;
		// The ball moves in steps between frames, so the nearest approach over 200 frames is
		// tracked rather than one exact hit.
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			closest = Mathf.Min(closest, Vector3.Distance(p.transform.position, p.targetPosition));
		}
		Assert.True(closest < 0.3f, "closest " + closest);
	}

	[Fact]
	public void TargetOutOfReachLaunchesNothing()
	{
		projectileTargeter p = Ball(Vector3.zero);
		// Forty units away is far beyond the roughly 11²/9.81 ≈ 12.3 units that speed 11 reaches
		// on flat ground, so no angle exists and the body must stay at rest.
		p.targetPosition = new Vector3(0, 0, -40);
		p.initialVelocity = 11;
		p.getBearing();
		Assert.True(p.angleNotFound);
		Assert.Equal(Vector3.zero, p.GetComponent<Rigidbody>().velocity);
	}
}
