/*
 * Attaches three effect components to objects built by hand in level 9, then samples them after
 * one frame and after each half second.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The effect components that only a scene places, attached as the example attaches them.</summary>
public class EffectTests
{
	[Fact]
	public void Effects_TurnPulseAndSlideOutAndBack()
	{
		Level(9);
		var wheel = new GameObject("wheel").AddComponent<Rotation>().transform;
		var button = new GameObject("play_button").AddComponent<PlayButtonTween>().transform;
		var arrow = new GameObject("left_arrow").transform;
		arrow.position = new Vector3(-2, 1, 0);
		arrow.gameObject.AddComponent<LeftArrowEffect>();
		Host.Frame();
		Assert.Equal(5f, wheel.eulerAngles.z, 3);
		Wait(0.5f);
		// The wheel's z falls ten degrees each half second, while the button's scale and the
		// arrow's x peak at 0.5 s and are back by 1 s.
		Assert.Equal(-5f, wheel.eulerAngles.z, 0);
		Assert.Equal(1.06f, button.localScale.x, 2);
		Assert.Equal(-1.8f, arrow.position.x, 2);
		Wait(0.5f);
		Assert.Equal(-15f, wheel.eulerAngles.z, 0);
		Assert.Equal(1f, button.localScale.x, 2);
		Assert.Equal(-2f, arrow.position.x, 2);
	}
}
