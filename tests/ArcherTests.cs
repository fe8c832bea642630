/*
 * Drives the archer's side of a fight through the Play helpers. Each test starts a fight with
 * "name=value" overrides, feeds input and frame counts through Run's command strings, then checks
 * nVar fields and scene objects found by path. Run returns the text the game logged, which some
 * tests search. Frame counts here are timing assumptions, with about 60 frames to a second, so
 * changing a cooldown, reload or coroutine delay means updating them. Achievement state is read
 * back with Steamworks' SteamUserStats.
 */
using System;
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class ArcherTests
{
	[Fact]
	public void FightStartLaysOutActorsAndOwnedSkills()
	{
		// Values given to Start are loaded through the BLastSave button. Placing Box_Status and
		// Player first fixes the points the other actors are laid out from.
		Start("PLV=3", "PS_FastHand=1", "NS_RollingStone=1");
		string said = Run("click BLastSave ClickButton", "place Box_Status 100 20", "place Player 0 75", "frames 1");
		// Vectors are compared as strings because Vector3.ToString rounds its components, so tiny
		// float drift does not fail the test.
		Assert.Equal(new Vector3(345, 75, 0).ToString(), Obj("Player").transform.position.ToString());
		Assert.Equal((450f, 130f, 450f, 382f), (Obj("Warrior").transform.position.x, Obj("Castle").transform.position.x, Obj("Enemy").transform.position.x, Obj("Stoneman").transform.position.x));
		Assert.Equal((270f, 250f, 314f, 354f), (Obj("Wizards").transform.position.x, Obj("Ninja").transform.position.x, Obj("TorchFire1").transform.position.x, Obj("TorchFire2").transform.position.x));
		// Only the owned special skill's button shows, and the stone waits parked at x 500.
		Assert.Equal((true, false, 500f), (Active("UseRollingStone"), Active("UseThunderbolt"), Obj("Stone").transform.position.x));
		// An owned passive skill's button is disabled, while one not yet bought stays clickable.
		Assert.False(Interactable("PS/PSFastHand"));
		Assert.True(Interactable("PS/PSRapidShot"));
		Assert.Equal(108, nVar.PXP_Max);
		Assert.False(Active("QNoArrows") || Active("PSTip") || Active("PeopleTip") || Active("Box_Status/ArrowToCraft") || Active("ArrowHead_Fire"));
		// The greeting uses the operating system's user name from Environment.UserName.
		Assert.Contains("Player : " + Environment.UserName, said);
	}

	[Fact]
	public void ArrowTypeFromKeysAndIconsNeedsArrowsForFireAndFrost()
	{
		Fight();
		Run("key W", "frames 1");
		// Keys Q, W and E choose Normal, Fire and Frost. Only the matching arrowhead shows.
		Assert.Equal(("Fire", true, false), (nVar.PAT, Active("ArrowHead_Fire"), Active("ArrowHead_Frost")));
		Run("key E", "frames 1");
		Assert.Equal(("Frost", false, true), (nVar.PAT, Active("ArrowHead_Fire"), Active("ArrowHead_Frost")));
		Run("key Q", "frames 1");
		Assert.Equal(("Normal", false, false), (nVar.PAT, Active("ArrowHead_Fire"), Active("ArrowHead_Frost")));
		Run("click Arrow_Fire ClickIcon");
		Assert.Equal(("Fire", true), (nVar.PAT, Active("ArrowHead_Fire")));
		Run("click Arrow_Frost ClickIcon");
		Assert.Equal(("Frost", true), (nVar.PAT, Active("ArrowHead_Frost")));
		Run("click Arrow ClickIcon");
		Assert.Equal(("Normal", false), (nVar.PAT, Active("ArrowHead_Frost")));
		// With no arrows, neither keys nor icons can pick Fire or Frost, so the type stays Normal.
		nVar.ArrowA = 0;
		Run("key W", "frames 1", "click Arrow_Frost ClickIcon", "key E", "frames 1");
		Assert.Equal("Normal", nVar.PAT);
	}

	[Fact]
	public void BottlesHealTheGateInTicksAndRestoreManaClamped()
	{
		// Regeneration is zeroed so that only the bottles change HP and mana.
		Fight("BottleG=1", "BottleB=2", "C_Heal=0", "P_Mana=0", "C_HP=100", "PMP=0");
		Run("key A", "frames 1");
		// A green bottle queues 10 heal ticks in UseG rather than healing at once.
		Assert.Equal((0, 10, 1), (nVar.BottleG, nVar.UseG, nVar.Sound_BottleG));
		Run("frames 30");
		Assert.Equal(150f, nVar.C_HP);
		Assert.Equal("+ 50", Text("Text_Damage_Store/TextDamage(Clone)/Text_Red"));
		Run("frames 300");
		// Ten ticks of 50 take the gate from 100 to 600, and UseG ends at 0.
		Assert.Equal((600f, 0), (nVar.C_HP, nVar.UseG));
		Run("key S", "frames 1");
		Assert.Equal((150f, 1, 1), (nVar.PMP, nVar.BottleB, nVar.Sound_BottleB));
		Run("click Bottle_Blue ClickIcon");
		// A blue bottle adds 150, but the second one stops at the 250 maximum instead of 300.
		Assert.Equal((250f, 0), (nVar.PMP, nVar.BottleB));
		nVar.PMP = 10;
		// With both bottle counts at zero, keys and icons change nothing.
		Run("key S", "frames 1", "click Bottle_Blue ClickIcon", "key A", "frames 1", "click Bottle_Green ClickIcon");
		Assert.Equal((10f, 0), (nVar.PMP, nVar.UseG));
	}

	[Fact]
	public void BottleIconsDoNothingAfterGameOver()
	{
		Fight("BottleG=1", "BottleB=1", "PMP=0", "P_Mana=0");
		nVar.Game_Over = true;
		Run("click Bottle_Green ClickIcon", "click Bottle_Blue ClickIcon");
		Assert.Equal((1, 1, 0f), (nVar.BottleG, nVar.BottleB, nVar.PMP));
	}

	[Fact]
	public void AimAndShootSpendsAnArrowAndReloads()
	{
		Fight();
		Aim();
		Run("frames 1");
		Assert.Equal(18.435f, nVar.MAA, 3);
		// A z-axis quaternion's z component is sin(angle/2), hence dividing degrees by 360 rather
		// than 180.
		Assert.Equal((float)Math.Sin(18.435 * Math.PI / 360), Obj("Arm").transform.rotation.z, 4);
		Run("hold 0", "frames 1", "release 0");
		Assert.Equal((49, false), (nVar.ArrowA, nVar.PA));
		Assert.Equal("Arrow_Normal", Obj("Arrow(Clone)").tag);
		Assert.True(Active("Arrow(Clone)/Arrow_Normal") && !Active("Arrow(Clone)/Arrow_Fire") && Active("ArmShoot") && !Active("ArmFocus"));
		// Exactly one of the three shot sounds is requested per arrow.
		Assert.Equal(1, nVar.Sound_FA1 + nVar.Sound_FA2 + nVar.Sound_FA3);
		// Reloading takes just over 65 frames: the bow is still not ready at 65 and ready at 66.
		Run("frames 65");
		Assert.False(nVar.PA);
		Run("frames 1");
		Assert.True(nVar.PA && Active("ArmFocus"));
		// The first arrow is renamed so that Obj finds the next clone instead.
		Obj("Arrow(Clone)").name = "First";
		Run("key W", "frames 1", "hold 0", "frames 1", "release 0");
		// A fire arrow costs 35 mana on top of the arrow, taking mana from 250 to 215.
		Assert.Equal((48, 215f), (nVar.ArrowA, nVar.PMP));
		Assert.Equal("Arrow_Fire", Obj("Arrow(Clone)").tag);
	}

	[Fact]
	public void TypeChosenWhileReloadingShowsOnceTheBowIsReady()
	{
		Fight();
		Aim();
		Run("hold 0", "frames 1", "release 0", "key E", "frames 1");
		// A type picked during reload is stored at once, but its arrowhead only appears when the
		// bow is ready again.
		Assert.Equal(("Frost", false), (nVar.PAT, Active("ArrowHead_Frost")));
		Run("frames 70");
		Assert.True(Active("ArrowHead_Frost"));
	}

	[Fact]
	public void NoArrowsAndNoManaShowOneMessageForASecond()
	{
		// 30 mana is below the 35 a fire arrow needs, and there are no arrows.
		Fight("ArrowA=0", "PMP=30", "P_Mana=0");
		Aim();
		nVar.PAT = "Fire";
		Run("hold 0", "frames 1");
		Assert.Equal(("No Arrows", "Normal", true), (Text("QNoArrows/Text"), nVar.PAT, Active("Box_Status/ArrowToCraft")));
		Assert.True(Active("QNoArrows"));
		nVar.ArrowA = 5;
		nVar.PAT = "Fire";
		// The message stays for its full second even after arrows come back.
		Run("frames 1");
		Assert.Equal("No Arrows", Text("QNoArrows/Text"));
		Run("release 0", "frames 60");
		Assert.False(Active("QNoArrows") || Active("Box_Status/ArrowToCraft"));
		nVar.PAT = "Fire";
		Run("hold 0", "frames 1", "release 0");
		// Lack of mana refuses the shot before an arrow is spent and drops the type to Normal.
		Assert.Equal(("No Mana", "Normal", 5, 30f), (Text("QNoArrows/Text"), nVar.PAT, nVar.ArrowA, nVar.PMP));
		Assert.True(Active("QNoArrows"));
	}

	[Fact]
	public void PointerOutsideTheFieldNeitherAimsNorShoots()
	{
		Fight();
		Aim();
		// Each of these pointer positions is outside the area where aiming counts, so no angle is
		// set and no arrow leaves.
		Run("mouse 180 200", "hold 0", "frames 1", "mouse 400 20", "frames 1", "mouse 400 440", "frames 1", "release 0");
		Assert.Equal((50, 0f), (nVar.ArrowA, nVar.MAA));
	}

	[Fact]
	public void ClickOutsideAnOpenPanelClosesItInsteadOfShooting()
	{
		Fight();
		Aim();
		nVar.Panel_Mode = "Panel_Craft";
		// inPanel 1 means the pointer is over the open panel, so a press there neither closes the
		// panel nor aims.
		nVar.inPanel = 1;
		Run("hold 0", "frames 1");
		Assert.Equal(("Panel_Craft", true, 0f), (nVar.Panel_Mode, Active("Panel_Craft"), nVar.MAA));
		nVar.inPanel = 0;
		Run("frames 1", "release 0");
		// Once the pointer is outside the panel, the click closes every panel and fires nothing.
		Assert.Equal(("", 50), (nVar.Panel_Mode, nVar.ArrowA));
		Assert.False(Active("Panel_Status") || Active("Panel_Skill") || Active("Panel_Craft") || Active("BoxC") || Active("Panel_Level"));
	}

	[Fact]
	public void RollingStoneRollsFromBehindTheWarriorAndCoolsDown()
	{
		// Level 30 brings the Stoneman. P_Mana is zeroed so only spending changes mana.
		Fight("PLV=30", "NS_RollingStone=1", "P_Mana=0");
		Aim();
		Run("key Space", "frames 1");
		// Rolling Stone costs 100 mana, taking it from 250 to 150.
		Assert.Equal(150f, nVar.PMP);
		// The load image loses 0.075/60 each frame: 0.075 after one frame and 0.225 after three.
		Assert.Equal(1 - 0.075f / 60, Image("RollingStone_Load").fillAmount, 4);
		Run("frames 1");
		// The stone appears at x 290, fully transparent, and then moves 7.5 per frame.
		Assert.Equal((290f, 0f, 1), (Obj("Stone").transform.position.x, Obj("Stone").GetComponent<SpriteRenderer>().color.a, nVar.Sound_StoneGo));
		Run("frames 1");
		Assert.Equal(297.5f, Obj("Stone").transform.position.x, 3);
		Assert.Equal(1 - 0.225f / 60, Image("RollingStone_Load").fillAmount, 4);
		Run("key Space", "frames 1");
		// Pressing again while the skill is loading costs nothing.
		Assert.Equal(150f, nVar.PMP);
		Run("frames 60");
		// About a second later the stone is back near its parking spot at 500.
		Assert.True(Obj("Stone").transform.position.x >= 500 && Obj("Stone").transform.position.x < 510);
	}

	[Fact]
	public void SpecialSkillsNeedTheSkillAndTheirMana()
	{
		Fight("PMP=175", "P_Mana=0");
		Aim();
		Run("key Space", "frames 1", "hold 1", "frames 1", "release 1");
		// With neither special skill owned, both inputs do nothing and show no message.
		Assert.Equal((175f, 0f, 0f, false), (nVar.PMP, Image("RollingStone_Load").fillAmount, Image("Thunderbolt_Load").fillAmount, Active("QNoArrows")));
		nVar.PMP = 99;
		// 99 mana is one short of Rolling Stone's 100, so the notice says "No Mana".
		Run("key Space", "frames 1");
		Assert.Equal("No Mana", Text("QNoArrows/Text"));
	}

	[Fact]
	public void ThunderboltStrikesAtThePointer()
	{
		Fight("NS_Thunderbolt=1", "P_Mana=0");
		Aim();
		Run("hold 1", "frames 1", "release 1");
		GameObject strike = Obj("Enemy/Thunderbolt(Clone)");
		Assert.Equal(new Vector3(400, 117, 0).ToString(), strike.transform.position.ToString());
		// Thunderbolt costs 175 mana, taking it from 250 to 75.
		Assert.Equal((0.8f, 75f, 1), (strike.GetComponent<SpriteRenderer>().color.a, nVar.PMP, nVar.Sound_Thunder));
		Assert.Equal(1 - 0.2f / 60, Image("Thunderbolt_Load").fillAmount, 4);
		nVar.PMP = 250;
		Run("hold 1", "frames 1", "release 1");
		// A second cast during the cooldown is refused without spending mana.
		Assert.Equal(250f, nVar.PMP);
	}

	[Fact]
	public void LevelUpShowsEffectAndNoticeAfterAnyOtherMessage()
	{
		Fight("ArrowA=0");
		Aim();
		Run("hold 0", "frames 1", "release 0");
		nVar.PLV_Up = 1;
		nVar.PLV_Effect = 1;
		Run("frames 1");
		// The level-up notice waits while another message is showing, and PLV_Up stays set.
		Assert.Equal((1, "No Arrows"), (nVar.PLV_Up, Text("QNoArrows/Text")));
		Assert.Equal(1, Obj("Player/LevelupEffect(Clone)").GetComponent<SpriteRenderer>().sortingOrder);
		Run("frames 60");
		// Once "No Arrows" has run its second, the level-up notice replaces it and PLV_Up clears.
		Assert.Equal((0, "Level up!", true), (nVar.PLV_Up, Text("QNoArrows/Text"), Active("QNoArrows")));
	}

	[Fact]
	public void ManaAndGateHpRegenerateUpToTheirMaximum()
	{
		Fight("PMP=100", "C_HP=500", "C_Heal=2");
		Run("frames 6");
		// Six frames add one P_Mana of 0.5 and one C_Heal of 2.
		Assert.Equal((100.5f, 502f), (nVar.PMP, nVar.C_HP));
		nVar.PMP = 249.8f;
		nVar.C_HP = 999;
		Run("frames 7");
		// Regeneration stops at the maxima, 250 and 1000, instead of overshooting.
		Assert.Equal((250f, 1000f), (nVar.PMP, nVar.C_HP));
	}

	[Fact]
	public void AlliesJoinAtTheirLevelsWithTheirTips()
	{
		Fight("PLV=29");
		Assert.False(Active("Stoneman") || Active("Wizards") || Active("Ninja"));
		// Allies join at levels 30, 50 and 60. The stone stays hidden until Rolling Stone is
		// owned.
		nVar.PLV = 30;
		Run("frames 1");
		Assert.Equal((true, false, false), (Active("Stoneman"), Active("Stone"), Active("Wizards")));
		nVar.PLV = 50;
		Run("frames 1");
		Assert.Equal((true, false), (Active("Wizards"), Active("Ninja")));
		nVar.PLV = 60;
		// The ninja tip appears at this day-night point and is gone after 210 frames.
		nVar.DayNight_Circle = 0.5f;
		Run("frames 1");
		Assert.Equal((true, true, "Make more trap"), (Active("Ninja"), Active("Quote/Tip_Ninja"), Text("Quote/Tip_Ninja/Text")));
		Run("frames 210");
		Assert.False(Active("Quote/Tip_Ninja"));
	}

	[Fact]
	public void StonemanTipNeedsALowGateByDay()
	{
		Fight("PLV=30", "NS_RollingStone=1", "C_HP=601", "C_Heal=0");
		nVar.DayNight = true;
		Obj("Quote/Tip_Stoneman").SetActive(false);
		Run("frames 1");
		Assert.False(Active("Quote/Tip_Stoneman"));
		// By day the Stoneman tip needs gate HP at 600 or less. At 601 it stays hidden.
		nVar.C_HP = 600;
		Run("frames 1");
		Assert.Equal((true, "Push them, then heal", 150f), (Active("Quote/Tip_Stoneman"), Text("Quote/Tip_Stoneman/Text"), Obj("Quote/Tip_Stoneman").GetComponent<RectTransform>().sizeDelta.x));
	}

	[Fact]
	public void WizardsCheerTheBossWin()
	{
		Fight("PLV=50", "GLVR=100");
		// Boss 2 starts a chain of quotes that changes every 180 frames.
		nVar.Boss = 2;
		Run("frames 1");
		Assert.Equal("Yeah!", Text("Quote/Tip_Ninja/Text"));
		Run("frames 180");
		Assert.Equal(("We Win", 130f), (Text("Quote/Tip_Stoneman/Text"), Obj("Quote/Tip_Stoneman").GetComponent<RectTransform>().sizeDelta.x));
		Run("frames 180");
		Assert.Equal((false, "Good Job"), (Active("Quote/Tip_Stoneman"), Text("Quote/Tip_Wizard/Text")));
	}

	[Fact]
	public void AchievementsAreSetAndStored()
	{
		// Level 10 and mAD 7000 earn LV_10 and GOD_OF_DAMAGE, and Boss 2 earns THE_DEFENDER. LV_20
		// stays locked.
		Fight("PLV=10", "mAD=7000");
		nVar.Boss = 2;
		string said = Run("frames 1");
		Assert.Contains("THE_DEFENDER unlocked", said);
		foreach (string name in new[] { "LV_10", "THE_DEFENDER", "GOD_OF_DAMAGE", "LV_20" })
		{
			SteamUserStats.GetAchievement(name, out bool achieved);
			Assert.Equal(name != "LV_20", achieved);
		}
	}

	// Frames until the offer shows, a second at a time.
	static int WaitForOffer()
	{
		int frames = 0;
		// The 13000-frame cap ends the wait if no offer ever appears. The result is rounded up to
		// 60 frames.
		for (; frames < 13000 && !Active("PeopleTip"); frames += 60)
			Run("frames 60");
		return frames;
	}

	[Fact]
	public void TimedOfferShowsItsPriceAndIsPaidOrDeclined()
	{
		Fight();
		// Offers come between 90 and 210 seconds apart. The bounds allow for frame rate and the
		// 60-frame step.
		Assert.InRange(WaitForOffer(), 90 * 59 - 60, 210 * 59 + 60);
		int bonus = nVar.PeopleAddVar;
		bool damage = nVar.PeopleAdd == "Damage";
		// The price scales with the bonus. A Damage offer of 5 costs 330 wood, 140 food, 85 ore
		// and 175 gold.
		Assert.Equal(damage ? new[] { 66, 28, 17, 35 } : new[] { 7, 5, 3, 4 }, new[] { nVar.PeopleWood, nVar.PeopleFood, nVar.PeopleOre, nVar.PeopleGold }.Select(p => p / bonus));
		Assert.Equal((damage ? "Blacksmith" : "People", nVar.PeopleWood.ToString()), (Text("PeopleTip/Head"), Text("PeopleTip/Wood/Text")));
		Assert.InRange(bonus, damage ? 5 : 25, damage ? 10 : 54);
		nVar.Wood = nVar.PeopleWood;
		nVar.Food = nVar.PeopleFood;
		nVar.Ore = nVar.PeopleOre;
		// One gold short is refused with the cancel sound, and nothing is spent.
		nVar.Gold = nVar.PeopleGold - 1;
		Run("click PeopleTip People_Accept");
		Assert.Equal((1, true, nVar.PeopleWood), (nVar.Sound_Cancel, Active("PeopleTip"), nVar.Wood));
		nVar.Gold++;
		Run("click PeopleTip People_Accept");
		// Paying exactly leaves zero resources and adds the bonus to BaseDamage or BaseHP.
		Assert.Equal((bonus, 0, 0, false), (damage ? nVar.BaseDamage : nVar.BaseHP, nVar.Wood, nVar.Gold, Active("PeopleTip")));
		Assert.InRange(WaitForOffer(), 90 * 59 - 60, 210 * 59 + 60);
		// Declining closes the offer, and the next one still arrives on the same schedule.
		Run("click PeopleTip People_Decline");
		Assert.Equal((1, false), (nVar.Sound_Click, Active("PeopleTip")));
		Assert.InRange(WaitForOffer(), 90 * 59 - 60, 210 * 59 + 60);
	}

	[Fact]
	public void AlliesOfferSpecialSkillsAndTraps()
	{
		Fight("PLV=60", "Wood=9999", "Food=9999", "Ore=9999", "Gold=9999");
		Run("place Box_Gate 1000 0", "click Stoneman Stoneman_Click");
		Assert.Equal(("Stone Man", "Special Skill: Rolling Stone", "750", true), (Text("PeopleTip/Head"), Text("PeopleTip/Remark"), Text("PeopleTip/Wood/Text"), Active("PeopleTip")));
		Run("click PeopleTip People_Accept", "click Wizards Wizards_Click");
		// Rolling Stone cost 750 wood (9999 to 9249). The Wizards ask 1450 for Thunderbolt.
		Assert.Equal((1, 9249, "1450"), (nVar.NS_RollingStone, nVar.Wood, Text("PeopleTip/Wood/Text")));
		Run("click PeopleTip People_Accept", "click Stoneman Stoneman_Click", "click Wizards Wizards_Click");
		// Once both skills are owned, clicking their allies opens no offer.
		Assert.Equal((1, 7799, false), (nVar.NS_Thunderbolt, nVar.Wood, Active("PeopleTip")));
		Run("click Ninja Ninja_Click", "click PeopleTip People_Accept");
		// The Ninja's trap took 250 wood (7799 to 7549). The food and gold sums also include the
		// two skills' costs.
		Assert.Equal((7549, 9999 - 600 - 1750, 9999 - 500 - 1500 - 200), (nVar.Wood, nVar.Food, nVar.Gold));
		Assert.True(Obj("Enemy/Trap_Ground(Clone)").transform.position.x >= 450 || Obj("Enemy/TrapNinja_Ground(Clone)").transform.position.x >= 450);
	}

	[Fact]
	public void TooltipsShowPriceUntilOwned()
	{
		Fight();
		Run("click PS_FastHand Buy_FastHand_Enter");
		// Before purchase the tooltip shows requirement and price at height 180.
		Assert.Equal(("Fast Hand", "*Require Skill: Bow Master Lv.15", "500", 180f), (Text("PSTip/Head"), Text("PSTip/Remark"), Text("PSTip/Gold/Text"), Obj("PSTip").GetComponent<RectTransform>().sizeDelta.y));
		Assert.True(Active("PSTip") && Active("PSTip/Wood"));
		nVar.PS_FastHand = 1;
		Run("click PS_FastHand Buy_FastHand_Enter");
		// After purchase it shrinks to 90 and hides the requirement and prices.
		Assert.Equal((90f, false, false), (Obj("PSTip").GetComponent<RectTransform>().sizeDelta.y, Active("PSTip/Remark"), Active("PSTip/Wood")));
		Run("click PS_FastHand Buy_FastHand_Exit");
		Assert.False(Active("PSTip"));
		Run("click UseArrowFire UseArrowFire_Enter");
		Assert.Equal(("Fire Arrow", "*Require: 35 Mana", true), (Text("PSTip/Head"), Text("PSTip/Remark"), Active("PSTip")));
	}

	[Theory]
	[InlineData("FastHand", "spPR", 15)]
	[InlineData("RapidShot", "PS_FastHand", 1)]
	[InlineData("HeadShot", "spAD", 15)]
	[InlineData("Flame", "spAF", 10)]
	[InlineData("BigIce", "spAR", 10)]
	[InlineData("Pusher", "PLV", 25)]
	[InlineData("Impact", "spAC", 15)]
	[InlineData("Focus", "spPC", 15)]
	[InlineData("TeamWork", "spC_D", 15)]
	[InlineData("Energize", "spP_Mana", 15)]
	[InlineData("GodBless", "spC_Heal", 15)]
	[InlineData("MoreStrength", "spC_HP_Max", 15)]
	[InlineData("Powerful", "PLV", 50)]
	[InlineData("MiniStun", "PLV", 25)]
	[InlineData("RollingStun", "NS_RollingStone", 1)]
	public void PassiveSkillIsBoughtAtItsTooltipPriceOnceItsRequirementIsMet(string skill, string requirement, int level)
	{
		Fight();
		Run("click PS_" + skill + " Buy_" + skill + "_Enter");
		// The price is read from the tooltip, so these tests follow any change to skill costs.
		int[] price = new[] { "Wood", "Food", "Ore", "Gold" }.Select(r => int.Parse(Text("PSTip/" + r + "/Text"))).ToArray();
		Action<int> pay = gold => (nVar.Wood, nVar.Food, nVar.Ore, nVar.Gold) = (price[0], price[1], price[2], gold);
		pay(price[3]);
		// Requirements are static nVar fields set by name. One level short must refuse the
		// purchase.
		typeof(nVar).GetField(requirement).SetValue(null, level - 1);
		Run("click PS/PS" + skill + " Buy_" + skill + "_Click");
		typeof(nVar).GetField(requirement).SetValue(null, level);
		pay(price[3] - 1);
		Run("click PS/PS" + skill + " Buy_" + skill + "_Click");
		// Exactly one cancel sound is counted across the two refused clicks, and nothing was paid.
		Assert.Equal((1, 0, price[0]), (nVar.Sound_Cancel, typeof(nVar).GetField("PS_" + skill).GetValue(null), nVar.Wood));
		pay(price[3]);
		Run("click PS/PS" + skill + " Buy_" + skill + "_Click");
		// Paying the exact price buys the skill, plays the level-up sound and empties every
		// resource.
		Assert.Equal((1, 1, 0, 0, 0, 0), (nVar.Sound_Levelup, typeof(nVar).GetField("PS_" + skill).GetValue(null), nVar.Wood, nVar.Food, nVar.Ore, nVar.Gold));
		Assert.False(Interactable("PS/PS" + skill));
	}

	[Fact]
	public void PointerInPanelAndCastleClick()
	{
		Fight();
		Run("click Panel_Craft inPanel_Enter");
		Assert.Equal(1, nVar.inPanel);
		Run("click Panel_Craft inPanel_Exit");
		Assert.Equal(0, nVar.inPanel);
		// Clicking the castle logs "Castle Click".
		Assert.Contains("Castle Click", Run("click Castle PClick"));
	}
}
