/*
 * Each test drives a fresh level through Frame command lines, then reads back what the scripts
 * left in the engine objects: platform renderer and collider flags, the three music volumes, the
 * sources that played in the last frame, and which objects are still in the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

//Each test loads a new level through the example's own code
public class LevelTests {
	/// <summary>
	/// xUnit makes a new instance for every test, so each test gets a Level whose constructor has
	/// emptied the shared scene and run every Start again.
	/// </summary>
	Level level = new Level ();

	void AssertSets (bool black, bool red) {
		// Comparing the two flags as a pair makes a failure report both the renderer and the
		// collider value.
		Assert.All (level.black, p => Assert.Equal (new[] { black, black }, new[] { p.renderer.enabled, p.collider2D.enabled }));
		Assert.All (level.red, p => Assert.Equal (new[] { red, red }, new[] { p.renderer.enabled, p.collider2D.enabled }));
	}

	float[] Volumes () {
		return level.sources.Take (3).Select (s => s.volume).ToArray ();
	}

	int[] Played () {
		// Frame clears every isPlaying before triggers and Update run, so this lists only the last
		// frame's sounds.
		return Enumerable.Range (0, 10).Where (i => level.sources[i].isPlaying).ToArray ();
	}

	[Fact]
	public void NewLevelShowsNoPlatform () {
		AssertSets (false, false);
	}

	[Fact]
	public void PillsSwitchPlatformsAndMix () {
		level.Frame ("touch Black-Pill1");
		AssertSets (true, false);
		Assert.Equal (new float[] { 0, 1, 1 }, Volumes ());
		Assert.Equal (new[] { 3 }, Played ());
		Assert.Null (GameObject.Find ("Black-Pill1"));
		level.Frame ("touch Red-Pill4");
		AssertSets (false, true);
		Assert.Equal (new float[] { 1, 0, 1 }, Volumes ());
		Assert.Null (GameObject.Find ("Red-Pill4"));
	}

	[Fact]
	public void BlueAndYellowPillsOnlyDisappear () {
		foreach (string pill in new[] { "Blue-Pill", "Yellow-Pill" }) {
			level.Frame ("touch " + pill);
			AssertSets (false, false);
			Assert.Equal (new float[] { 1, 1, 1 }, Volumes ());
			Assert.Empty (Played ());
			Assert.Null (GameObject.Find (pill));
		}
	}

	[Fact]
	public void RunningMovesAndTurnsThePlayer () {
		level.Frame ("right");
		// One frame from x 0 gives 0.1; five decimal places absorb float rounding.
		Assert.Equal (0.1f, level.player.transform.position.x, 5);
		Assert.Equal (0.1f, level.player.GetComponent<Animator> ().GetFloat ("Speed"), 5);
		Assert.Equal (-1, level.player.transform.localScale.x);
		Assert.Equal (new[] { 7 }, Played ());
	}

	[Fact]
	public void StandingStillKeepsFacingAndLeftTurnsBack () {
		level.Frame ("right");
		level.Frame ("");
		Assert.Equal (-1, level.player.transform.localScale.x);
		Assert.Empty (Played ());
		level.Frame ("left");
		level.Frame ("left");
		level.Frame ("");
		Assert.Equal (1, level.player.transform.localScale.x);
		// From 0.1, two left frames of 0.1 each end at -0.1.
		Assert.Equal (-0.1f, level.player.transform.position.x, 5);
	}

	[Fact]
	public void JumpGivesForceAndASound () {
		level.Frame ("jump");
		Assert.Equal (new Vector2 (0, 300), level.player.rigidbody2D.force);
		// Assert.Single fails unless exactly one source played, which may be any of the jump
		// sources 3 to 6.
		Assert.InRange (Assert.Single (Played ()), 3, 6);
	}

	[Fact]
	public void JumpWaitsForATrigger () {
		level.Frame ("jump");
		level.Frame ("jump");
		// Frame zeroes the force each frame, so 0 here means the last jump added none.
		Assert.Equal (0, level.player.rigidbody2D.force.y);
		level.Frame ("jump touch bPlatform1");
		Assert.Equal (300, level.player.rigidbody2D.force.y);
	}

	[Fact]
	public void FallingOffShowsGameOver () {
		level.Frame ("y -8");
		Assert.False (GameObject.Find ("gameover").renderer.enabled);
		// Height -8 leaves game over hidden and -9 shows it.
		level.Frame ("y -9");
		Assert.True (GameObject.Find ("gameover").renderer.enabled);
		Assert.Equal (new[] { 8 }, Played ());
	}

	[Fact]
	public void WinningMutesMusicAndShowsYouWin () {
		level.Frame ("touch Goal");
		Assert.Equal (new float[] { 0, 0, 0 }, Volumes ());
		Assert.Equal (new[] { 9 }, Played ());
		Assert.True (GameObject.Find ("You Win!").renderer.enabled);
	}

	[Fact]
	public void GameOverAndWinFireOnce () {
		level.Frame ("y -9");
		level.Frame ("touch Goal");
		// The frame before already showed game over, so its sound must not play again.
		Assert.DoesNotContain (8, Played ());
		level.Frame ("touch Goal");
		Assert.Empty (Played ());
	}
}
