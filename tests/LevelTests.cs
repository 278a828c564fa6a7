using System.Linq;
using UnityEngine;
using Xunit;

//Each test loads a new level through the example's own code
public class LevelTests {
	Level level = new Level ();

	void AssertSets (bool black, bool red) {
		Assert.All (level.black, p => Assert.Equal (new[] { black, black }, new[] { p.renderer.enabled, p.collider2D.enabled }));
		Assert.All (level.red, p => Assert.Equal (new[] { red, red }, new[] { p.renderer.enabled, p.collider2D.enabled }));
	}

	[Fact]
	public void NewLevelShowsNoPlatform () {
		AssertSets (false, false);
	}
}
