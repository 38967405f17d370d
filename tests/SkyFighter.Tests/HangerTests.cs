/*
 * Exercises the hangar by gazing at its buttons: browsing the five fighters, buying fighters and
 * weapons against the saved Money, painting, arming weapon slots, the first-visit tutorial, and
 * leaving the hangar. Hanger looks up the live hangar script each time it is read, so it follows
 * the scene that is currently loaded. Armory and Veteran write stock and progress before Start.
 * The asserts read prefs, sprite names, light and collider states, and the hangar's own fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HangerTests : GameTest
{
	static HangerCanvasScript Hanger { get { return Script<HangerCanvasScript>(); } }
	static int Money { get { return CryptoPlayerPrefs.GetInt("Money"); } }

	static void Armory(params int[] available)
	{
		CryptoPlayerPrefsX.SetBool("FighterWeaponInfoDone", true);
		// Every fighter gets the same stock array, one count per weapon kind.
		for (int i = 0; i < 5; i++) CryptoPlayerPrefsX.SetIntArray("FighterWeaponInfo" + i, available);
	}

	[Fact]
	public void BrowsingShowsTheNextFighterItsLightAndPriceAndHidesButtonsAtTheEnds()
	{
		Veteran();
		Start("HangerScene");
		// On fighter 0 there is no left button.
		Assert.Null(Find("LeftButton"));
		Gaze("RightButton", 2.5f);
		Assert.True(Hanger.FighterLights[1].enabled && !Hanger.FighterLights[0].enabled);
		Assert.Equal("FightersCostPanelImage1", SpriteOf("FighterCostPanel"));
		Assert.NotNull(Find("LeftButton"));
		// A longer gaze keeps triggering and carries the view to the last fighter, where the right
		// button is gone.
		Gaze("RightButton", 6f);
		Assert.True(Hanger.FighterLights[4].enabled);
		Assert.Null(Find("RightButton"));
		Gaze("LeftButton", 2.5f);
		Assert.True(Hanger.FighterLights[3].enabled);
	}

	[Fact]
	public void BuyingAFighterTakesItsPriceAndShowsTheMoneyThenItIsFlown()
	{
		Veteran(money: 30000);
		Start("HangerScene");
		Gaze("RightButton", 2.5f);
		Gaze("MiddleButton", 2.5f);
		// The fighter price takes 30000 down to 5000. Because 24999 is refused in the next test,
		// the price is 25000.
		Assert.Equal(5000, Money);
		Assert.True(CryptoPlayerPrefsX.GetBoolArray("FighterBought")[1]);
		// MoneyDigit1 is the lowest digit, so 5000 reads 0, 0, 0, 5 from digit 1 to 4. No fifth
		// digit is shown.
		Assert.Equal(new[] { "Nr0", "Nr0", "Nr0", "Nr5" }, Enumerable.Range(1, 4).Select(i => SpriteOf("MoneyDigit" + i)));
		Assert.Null(Find("MoneyDigit5"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("FighterSelected"));
		// Gazing at Middle again on a fighter already owned selects it to fly.
		Gaze("MiddleButton", 2.5f);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("FighterSelected"));
	}

	[Fact]
	public void AFighterOrWeaponBeyondTheMoneyIsNotBought()
	{
		// 24999 is one credit short of the fighter, so the buy is refused and the click sound
		// SoundClick6 plays instead.
		Veteran(money: 24999);
		Start("HangerScene");
		Gaze("RightButton", 2.5f);
		Gaze("MiddleButton", 2.5f);
		Assert.Equal(24999, Money);
		Assert.False(CryptoPlayerPrefsX.GetBoolArray("FighterBought")[1]);
		Assert.True(Played("SoundClick6"));
		Gaze("WeaponsButton", 2.5f);
		Gaze("SFGPanelButton", 2.5f);
		// The class 3 SFG also costs more than 24999, so Money stays the same.
		Gaze("SFGClass3BuyButton", 2.5f);
		Assert.Equal(24999, Money);
	}

	[Fact]
	public void PaintingChangesTheFighterAndTheMissionWearsIt()
	{
		Veteran();
		// Slot 0 of fighter 0 is armed with weapon 0, so Play is not refused for having nothing
		// armed.
		CryptoPlayerPrefsX.SetIntArray("FighterInfo0", new[] { 0, 6, 6, 6, 6, 6, 6, 6 });
		CryptoPlayerPrefs.SetInt("MissionSelected", 1);
		Start("HangerScene");
		Gaze("RedButton", 2.5f);
		Assert.Equal("ColorMaterial4", Hanger.Fighter[0].GetComponent<Renderer>().material.name);
		Gaze("PlayButton", 3f);
		// Play saves the colour to FighterColorATM, and the short wait lets the mission scene
		// build the fighter wearing it.
		Assert.Equal(4, CryptoPlayerPrefsX.GetIntArray("FighterColorATM")[0]);
		Wait(0.1f);
		Assert.Equal("ColorMaterial4", GameObject.FindGameObjectWithTag("FighterBody").GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void BuyingAWeaponTakesItsPriceAndCountsIt()
	{
		Veteran(money: 20000);
		Start("HangerScene");
		Gaze("WeaponsButton", 2.5f);
		Gaze("RFGPanelButton", 2.5f);
		Gaze("RFGClass1BuyButton", 2.5f);
		// A class 1 RFG costs 1000, which takes 20000 down to 19000.
		Assert.Equal(19000, Money);
		Gaze("WeaponsBoughtButton", 2.5f);
		Assert.Equal("Nr1", SpriteOf("RFG1BoughtCount"));
		// WeaponsBought has one count per weapon kind, and this purchase lands at index 0.
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0 }, CryptoPlayerPrefsX.GetIntArray("WeaponsBought"));
	}

	[Fact]
	public void NoMoreThanEightOfAWeaponAreBought()
	{
		Veteran(money: 100000);
		Start("HangerScene");
		Gaze("WeaponsButton", 2.5f);
		Gaze("SFGPanelButton", 2.5f);
		for (int i = 0; i < 9; i++) Gaze("SFGClass1BuyButton", 2.5f);
		// Only eight buys at 1500 go through, so 100000 − 12000 = 88000. The ninth gaze logs that
		// nothing could be gazed at.
		Assert.Equal(100000 - 8 * 1500, Money);
		Assert.Equal("MaxBought", SpriteOf("SFGClass1BuyButton"));
		Assert.Contains("nothing to gaze at: SFGClass1BuyButton", Log);
	}

	[Fact]
	public void ArmingASlotTakesTheWeaponAndPickingAgainTakesItOff()
	{
		Veteran();
		// Two class 1 RFGs are in stock. Arming slot 1 puts weapon 0 in slot 0 and leaves one in
		// stock. Picking it again takes it off, so the slot goes back to 6 and the count to 2.
		Armory(2, 1, 0, 1, 0, 0);
		Start("HangerScene");
		Gaze("WeaponSlot1Button", 2.5f);
		Gaze("RFG1PickedButton", 2.5f);
		// The later asserts read info without fetching it again, so they rely on the hangar
		// changing this same array.
		int[][] info = Field<int[][]>(Hanger, "FighterInfo");
		Assert.Equal(0, info[0][0]);
		Assert.Equal("Nr1", SpriteOf("RFG1PickedCount"));
		Gaze("FighterStatsButton", 2.5f);
		Assert.Equal("WeaponClassIcon0", SpriteOf("WeaponSlot1Icon"));
		Gaze("WeaponSlot1Button", 2.5f);
		Gaze("RFG1PickedButton", 2.5f);
		Assert.Equal(6, info[0][0]);
		Assert.Equal("Nr2", SpriteOf("RFG1PickedCount"));
	}

	[Fact]
	public void ClassLimitsFollowTheFighter()
	{
		// The hangar opens on fighter 4. Two Lefts reach fighter 2, where class 3 is blocked and
		// class 2 is allowed. Two more reach fighter 0, which blocks class 2 RFG and has no class
		// 2 SFG count. Four Rights return to fighter 4, which allows class 3 SFG.
		Veteran(fighter: 4);
		Armory(1, 1, 1, 1, 1, 1);
		Start("HangerScene");
		Gaze("LeftButton", 2.5f);
		Gaze("LeftButton", 2.5f);
		Gaze("WeaponSlot1Button", 2.5f);
		Assert.False(Find("RFG3PickedButton").GetComponent<BoxCollider>().enabled);
		Assert.True(Find("RFG2PickedButton").GetComponent<BoxCollider>().enabled);
		Gaze("LeftButton", 2.5f);
		Gaze("LeftButton", 2.5f);
		Gaze("WeaponSlot1Button", 2.5f);
		Assert.False(Find("RFG2PickedButton").GetComponent<BoxCollider>().enabled);
		Assert.Null(Find("SFG2PickedCount"));
		Gaze("RightButton", 2.5f);
		Gaze("RightButton", 2.5f);
		Gaze("RightButton", 2.5f);
		Gaze("RightButton", 2.5f);
		Gaze("WeaponSlot1Button", 2.5f);
		Assert.True(Find("SFG3PickedButton").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void FirstVisitAfterTheHistoryMissionRunsTheTutorialAndClearsEveryKillCount()
	{
		// Only FirstTime is set, so SecondTime is unset and the tutorial runs. It clears the kill
		// totals and starts Money at 7000.
		CryptoPlayerPrefsX.SetBool("FirstTime", true);
		CryptoPlayerPrefs.SetInt("AllShuttleDestroyed", 7);
		CryptoPlayerPrefs.SetInt("AllFighterDestroyed", 5);
		Start("HangerScene");
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("AllShuttleDestroyed"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("AllFighterDestroyed"));
		Assert.Equal(7000, Money);
		// While the tutorial runs, the right button takes no raycasts.
		Assert.False(Find("RightButton").GetComponent<UnityEngine.UI.Image>().raycastTarget);
		Wait(2.1f);
		// By 2.1 s the middle button shows its clicked sprite, and half a second later it is back
		// to normal.
		Assert.Equal("BuyButtonMidClicked", SpriteOf("MiddleButton"));
		Wait(0.5f);
		Assert.Equal("BuyButtonMid", SpriteOf("MiddleButton"));
		string[] steps = { "MiddleButton", "WeaponsButton", "RFGPanelButton", "RFGClass1BuyButton", "RFGClass1BuyButton", "WeaponsButton",
			"WeaponSlot1Button", "RFG1PickedButton", "WeaponSlot2Button", "RFG1PickedButton", "MiddleButton" };
		// reached holds the tutorial step after each gaze plus 4 s. The RFG panel and the first
		// buy both leave the step at 3, and the second buy moves it to 4.
		int[] reached = { 1, 2, 3, 3, 4, 5, 6, 7, 8, 9, 10 };
		for (int i = 0; i < steps.Length; i++) {
			Gaze(steps[i], 2.5f);
			Wait(4f);
			Assert.Equal(reached[i], Hanger.SecondTimeStep);
		}
		Assert.Equal("TutorialSound9", Hanger.SoundBox.clip.name);
		// Play at the end of the tutorial loads the mission scene and saves SecondTime.
		Gaze("PlayButton", 3f);
		Assert.Equal("ViewCorrectionScene", Engine.SceneName);
		Assert.True(CryptoPlayerPrefsX.GetBool("SecondTime"));
	}

	[Fact]
	public void LeavingForTheBriefingRoomSavesTheFightersAndHangarButtonsLogEnter()
	{
		Veteran(money: 1000);
		Start("HangerScene");
		Gaze("RedButton", 2.5f);
		Gaze("WeaponsButton", 2.5f);
		Gaze("RFGPanelButton", 2.5f);
		Gaze("RFGClass1BuyButton", 2.5f);
		// Leaving through Menu logs "enter" and saves colour 4 for fighter 0. It also saves one
		// class 1 RFG in stock, bought with exactly 1000.
		Gaze("MenuButton", 3f);
		Assert.Contains("enter", Log);
		Assert.Equal("BriefingRoomScene", Engine.SceneName);
		Assert.Equal(4, CryptoPlayerPrefsX.GetIntArray("FighterColorATM")[0]);
		Assert.Equal(1, CryptoPlayerPrefsX.GetIntArray("FighterWeaponInfo0")[0]);
	}

	[Fact]
	public void PlayIsRefusedWhenNothingIsArmed()
	{
		Veteran();
		Start("HangerScene");
		// Veteran leaves every slot at 6, so Play only plays NoWeaponsSource and the scene stays.
		Gaze("PlayButton", 3f);
		Assert.True(Played("NoWeaponsSource"));
		Assert.Equal("HangerScene", Engine.SceneName);
	}
}
