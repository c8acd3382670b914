using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashShowsFirstThenTheMenuAfterThreeSeconds ()
	{
		Game.Load (0);
		Game.Frames (1);
		Assert.Contains ("texture BG1 0 0 1280 720", Host.Drawn);
		Game.Frames (200);
		Assert.Contains ("texture BG 0 0 1280 720", Host.Drawn);
		Assert.DoesNotContain ("texture BG1 0 0 1280 720", Host.Drawn);
	}
}
