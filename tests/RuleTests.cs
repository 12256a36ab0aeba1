/*
 * Checks the rules the levels lean on: a play button that ignores early taps, drops that miss and
 * snap back, a basket that moves only rightward of its furthest x, and GameManager.screwed
 * deciding drop order. Each test reads positions, sprite alpha, components or GameManager fields
 * right after the input.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the levels rest on: disabled buttons, drops that miss, and the state that
/// decides where a piece may go.</summary>
public class RuleTests
{
	[Fact]
	public void MainMenu_PlayTappedBeforeTheIntroEnds_DoesNothing()
	{
		Level(0);
		// Tap still asserts that the press lands, so the button is live but ignored this early.
		Wait(1);
		Tap("play_button");
		Wait(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void RubberLoading_RubberDroppedOffTheTruck_SnapsBackAndTheNextWaits()
	{
		Level(2);
		Tap("btnHandle");
		Wait(3.5f);
		var rubber1 = GameObject.Find("rubber1");
		Drag("rubber1", new Vector3(-4, 2, 0));
		Assert.Equal(0f, rubber1.transform.position.x);
		Assert.Equal(1, rubber1.GetComponent<Renderer>().sortingOrder);
		Assert.Equal(0f, Sprite("ind2").color.a);
		Assert.Null(GameObject.Find("rubber2").GetComponent<Drag>());
		Drag("rubber1", "rect1");
		Wait(1);
		// Only a drop on rect1 places the rubber, at x about 2.896 after a second, and gives
		// rubber2 its Drag.
		Assert.Equal(2.896139f, rubber1.transform.position.x, 3);
		Assert.NotNull(GameObject.Find("rubber2").GetComponent<Drag>());
	}

	[Fact]
	public void CompoundsShifting_BasketIsHeldUprightAndFollowsThePointerOnlyPastItsFurthestRight()
	{
		Level(6);
		Wait(6);
		var basket = GameObject.Find("basket").transform;
		Assert.True(Host.Press("basket"));
		Wait(0.3f);
		// Held for 0.3 s the basket stays at angle 0, and once released it tilts again.
		Assert.Equal(0f, basket.eulerAngles.z);
		Host.DragTo(new Vector3(-2, 0, 0));
		Host.Release();
		Wait(0.3f);
		Assert.NotEqual(0f, basket.eulerAngles.z);
		Drag("basket", new Vector3(-3, 0, 0));
		// It was last at x -2, so a drag to -3, further left, leaves it there.
		Assert.Equal(-2f, basket.position.x, 3);
		Drag("basket", "rect1");
		Wait(3);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void CompoundMixing_PickedButtonWobblesUntilItIsTapped()
	{
		Level(3);
		Wait(14);
		var oil = GameObject.Find("oil_button").transform;
		var angle = oil.eulerAngles.z;
		Wait(0.2f);
		// Two samples 0.2 s apart differ while the button wobbles, and after the tap its local z
		// rests at 0.
		Assert.NotEqual(angle, oil.eulerAngles.z);
		Tap("oil_button");
		Wait(0.2f);
		Assert.Equal(0f, oil.localEulerAngles.z);
	}

	[Fact]
	public void RubberSheet_WhenTheDoctorSpeaksAgain_TheSecondBannerWobbles()
	{
		Level(8);
		Wait(6);
		Tap("button");
		Wait(10);
		var banner2 = GameObject.Find("banner2").transform;
		var angle = banner2.eulerAngles.z;
		Wait(0.2f);
		Assert.NotEqual(angle, banner2.eulerAngles.z);
	}

	[Fact]
	public void RubberCutting_RodReleasedShortOfTheSheet_HidesTheCutHintsAndCanBeDraggedAgain()
	{
		Level(12);
		Wait(12);
		Assert.True(Host.Press("rod"));
		Assert.Equal(1f, Sprite("indication4").color.a);
		Host.DragTo(new Vector3(2.5f, 0, 0));
		Host.Release();
		// A release at x 2.5 falls short of the sheet and hides indication4, and the rod stays
		// draggable.
		Assert.Equal(0f, Sprite("indication4").color.a);
		Drag("rod", "rect1");
		Wait(15);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Layering_SheetReleasedOffTheRim_SnapsBackAndShowsItsHintAgain()
	{
		Level(13);
		Wait(12);
		Drag("rubber_sheet2", new Vector3(3, 3, 0));
		Assert.Equal(-2.32f, GameObject.Find("rubber_sheet2").transform.position.x, 3);
		Assert.Equal(1f, Sprite("indication1").color.a);
		Assert.Equal(0f, Sprite("indication2").color.a);
	}

	[Fact]
	public void TyreFixing_ScrewDriverGoesToRect1BeforeRect2_EvenAfterAFormerGame()
	{
		// screwed starts true, as a former game may leave it, and a first drop on rect2 clears it
		// before rect1 sets it again.
		GameManager.Instance.screwed = true;
		FixTyresUpToTheScrewDriver("rym1_button");
		Wait(2);
		Drag("screwDriver", "rect2");
		Assert.False(GameManager.Instance.screwed);
		Drag("screwDriver", "rect1");
		Assert.True(GameManager.Instance.screwed);
	}
}
