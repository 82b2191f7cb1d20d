// The tutorial, the round screen's mute buttons and the scene effects (jobs 23-25).
using UnityEngine;
using Xunit;

public class EffectsTests : Play
{
	[Fact]
	public void TheButtonPulseGrowsShrinksAndRepeats()
	{
		Start();
		Run("wait 5");
		Transform button = Host.Find("TimeAttacked").transform;
		float x = button.localScale.x;
		button.GetComponent<ButtonAnimation>().StartAnimation();
		foreach (float scale in new[] { 1.2f, 1f, 1.2f, 1f })
		{
			Run("wait 1.02");
			Assert.Equal(scale, button.localScale.x / x, 0.02f);
		}
	}
}
