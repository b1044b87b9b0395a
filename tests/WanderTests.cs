/*
 * Checks that a Wander enemy picks its clip and movement by distance to the player, and stays idle
 * while paused.
 */
using UnityEngine;
using Xunit;

public class WanderTests
{
	/// <summary>
	/// Shared by every case; Play moves it before each run.
	/// </summary>
	static GameObject player = new GameObject { tag = "Player" };

	// A second of play with the player at z and a fresh enemy at the origin.
	static Animation Play(float z, bool paused, out Transform enemy)
	{
		player.transform.position = new Vector3(0, 0, z);
		// These flags are static and outlive a test, so each call sets both.
		GamePlayScript.IsGameStarted = true;
		GamePlayScript.IsGamePaused = paused;
		var g = new GameObject();
		var animation = g.AddComponent<Animation>();
		g.AddComponent<CharacterController>();
		g.AddComponent<Wander>().moveSpeed = 8;
		// 50 steps of 0.02 s make one second, so speed 8 gives at most 8 units.
		for (int i = 0; i < 50; i++) GameObject.Step(0.02f);
		enemy = g.transform;
		return animation;
	}

	[Theory]
	[InlineData(200, "Allosaurus_Walk", 5, -5)]
	[InlineData(40, "Allosaurus_Run", 8, 8)]
	[InlineData(5, "Allosaurus_Attack02", 0, 0)]
	public void ActsByDistanceToPlayer(float z, string clip, float moved, float nearer)
	{
		Assert.Equal(clip, Play(z, false, out var enemy).playing);
		// Distance from the origin, where the enemy starts.
		Assert.InRange(System.MathF.Sqrt(enemy.position.sqrMagnitude), moved - 0.5f, moved + 0.01f);
		// The player stands on the z axis.
		Assert.True(enemy.position.z >= nearer - 0.5f);
	}

	[Fact]
	public void StaysWhilePaused()
	{
		Assert.Null(Play(40, true, out var enemy).playing);
		Assert.Equal(0, enemy.position.sqrMagnitude);
	}
}
