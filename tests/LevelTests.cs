/*
 * Walks the levels in play order. Each test loads a level with Level, drives it with Tap, Drag and
 * Wait at the times its animations need, and checks Application.loadedLevel at the end. Level 1
 * sits between parts and hands on to level 3, 6 or 13. GameManager.Instance outlives each level,
 * so tests that depend on adCount or rym set it first.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a level: it plays through from the level's start to the level it loads.</summary>
public class LevelTests
{
	[Fact]
	public void MainMenu_AfterTheIntro_RateUsOpensTheStoreAndPlayLoadsRubberLoading()
	{
		Level(0);
		// The intro must end first, because play tapped at one second does nothing.
		Wait(5);
		Assert.Contains("browser opens https://play.google.com/store/apps/details?id=com.example.tyre.factory", Printed(() => Tap("rateus_button")));
		Tap("play_button");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RubberLoading_HandleFourRubbersOnTheTruckAndHandle_LoadsLoadingAsItsFirstVisit()
	{
		// Two is the count at which this run's level 1 visit ends at level 3.
		GameManager.Instance.adCount = 2;
		Level(2);
		Tap("btnHandle");
		Wait(3.5f);
		foreach (var rubber in new[] { "rubber1", "rubber2", "rubber3", "rubber4" })
		{
			// Each wait lets the rubber settle and gives the next one its Drag component, which it
			// lacks until then.
			Drag(rubber, "rect1");
			Wait(1);
		}
		Wait(0.5f);
		Tap("btnHandle");
		Wait(6);
		// Level 1 is reached six seconds after the handle, and it hands on to level 3 within 8.5
		// seconds more.
		Assert.Equal(1, Application.loadedLevel);
		Wait(8.5f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Loading_EachVisitShowsTheInterstitialAndLoadsTheNextPart()
	{
		// With adCount at zero, three visits in a row go to levels 3, 6 and 13, so each visit
		// moves the next part on.
		GameManager.Instance.adCount = 0;
		foreach (var next in new[] { 3, 6, 13 })
		{
			Level(1);
			// The ad line is printed within 7.9 seconds while level 1 still shows, and the switch
			// falls in the next 0.2 seconds.
			Assert.Contains("AdMob interstitial would show", Printed(() => Wait(7.9f)));
			Assert.Equal(1, Application.loadedLevel);
			Wait(0.2f);
			Assert.Equal(next, Application.loadedLevel);
		}
	}

	[Fact]
	public void CompoundMixing_TheCranePicksOilRubbersWaxAndObject_LoadsLoading()
	{
		Level(3);
		Wait(14);
		Tap("oil_button");
		Wait(12);
		Tap("rubbers_button");
		Wait(11);
		Tap("wax_button");
		Wait(11);
		Tap("object_button");
		Wait(10);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FactoryScene_HandleAndFourRubbers_LoadsLiquidRubber()
	{
		Level(4);
		Tap("btnHandle");
		Wait(3.5f);
		foreach (var rubber in new[] { "rubber1", "rubber2", "rubber3", "rubber4" })
		{
			Drag(rubber, "rect1");
			Wait(1);
		}
		Wait(5);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LiquidRubber_FiveWheelsInTurn_AsksForLevel9()
	{
		Level(5);
		// Level 5 ends by asking for level 9, which has no scene, so only the printed line and
		// loadedLevel show it.
		Assert.Contains("level 9: no scene for it", Printed(() =>
		{
			foreach (var wheel in new[] { "btnWheel1", "btnWheel2", "btnWheel3", "btnWheel4", "btnWheel5" })
			{
				Tap(wheel);
				// The fourth wheel needs seven seconds before the next tap, and the others need
				// two.
				Wait(wheel == "btnWheel4" ? 7 : 2);
			}
			Wait(11);
		}));
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void CompoundsShifting_BasketDroppedOnTheTruck_LoadsMachine()
	{
		Level(6);
		Wait(6);
		Drag("basket", "rect1");
		Wait(3);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void Machine_FourCraneButtonsGasTwiceAndWheel_LoadsRubberSheet()
	{
		Level(7);
		Wait(7);
		foreach (var button in new[] { "rubber_button", "oil_button", "wax_button", "object_button" })
		{
			Tap(button);
			Wait(12);
		}
		Tap("btnGas");
		Wait(4.5f);
		Tap("btnGas");
		Tap("wheel_button");
		Wait(4.5f);
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void RubberSheet_TheButtonPressesTheSheet_LoadsRubberShaping()
	{
		Level(8);
		Wait(6);
		Tap("button");
		Wait(13);
		Assert.Equal(11, Application.loadedLevel);
	}

	[Fact]
	public void RubberShaping_HandlesAndMachine_ShapeTheSheetAndLoadRubberCutting()
	{
		Level(11);
		Wait(3.5f);
		foreach (var button in new[] { "btnHandle1", "btnHandle2", "btnMachine1" })
		{
			Tap(button);
			Wait(2.5f);
		}
		Tap("btnMachine2");
		Assert.Equal("rubber-sheet", Sprite("rubber").spriteName);
		Wait(12);
		Assert.Equal(12, Application.loadedLevel);
	}

	[Fact]
	public void RubberCutting_RodDroppedOnTheSheet_LoadsLoading()
	{
		Level(12);
		Wait(12);
		Drag("rod", "rect1");
		Wait(15);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Layering_SheetTubeAndCoverDropped_LoadTyreFixing()
	{
		Level(13);
		Wait(12);
		Drag("rubber_sheet2", "rect1");
		Wait(4.5f);
		Drag("tube", "rect1");
		Wait(3.5f);
		Drag("cover", "rect1");
		Wait(3);
		Assert.Equal(14, Application.loadedLevel);
	}

	[Fact]
	public void TyreFixing_TyresRimScrewsAndTruck_LoadFinalWithThatRimsNuts()
	{
		FixTyresUpToTheScrewDriver("rym3_button");
		// Choosing rim 3 keeps only its own nuts, removes rym1_button and leaves rym2_button
		// unpressable.
		Assert.NotNull(GameObject.Find("nuts_3"));
		Assert.Null(GameObject.Find("nuts_1"));
		Assert.Null(GameObject.Find("rym1_button"));
		Assert.False(Host.Press("rym2_button"));
		Wait(2);
		Drag("screwDriver", "rect1");
		Wait(5.5f);
		// The drop on rect1 must come before rect2, because the other order leaves screwed false.
		Drag("screwDriver", "rect2");
		Wait(12);
		Tap("truck");
		Wait(2);
		Assert.Equal(15, Application.loadedLevel);
		Assert.Equal(3, GameManager.Instance.rym);
	}

	[Fact]
	public void Final_TyresShowTheChosenRimAndDoneLoadsTheMenu()
	{
		// The tyre sprite names follow rym, so 2 gives large2 and small2.
		GameManager.Instance.rym = 2;
		Level(15);
		Assert.Contains("Chartboost", Printed(() => Wait(0.1f)));
		Assert.Equal("large2", Sprite("tyre1").spriteName);
		Assert.Equal("small2", Sprite("tyre2").spriteName);
		Wait(6);
		Tap("done_button");
		Assert.Equal(0, Application.loadedLevel);
	}
}
