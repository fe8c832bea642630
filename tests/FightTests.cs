/*
 * Tests the fight's HUD, pause handling, opening tip, game over and enemy box through the Play
 * helpers. Each test sets nVar fields directly, advances frames, and checks the scene objects
 * Update draws from them.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FightTests
{
	[Fact]
	public void EscapeClosesPanelsThenPausesAndResumes()
	{
		Fight();
		nVar.Panel_Mode = "Panel_Status";
		nVar.inPanel = 1;
		// The first Escape only closes panels and clears inPanel, without pausing.
		Run("key Escape", "frames 1");
		Assert.Equal(("", 0, 1f), (nVar.Panel_Mode, nVar.inPanel, Time.timeScale));
		Assert.False(Active("Panel_Status") || Active("Panel_Skill") || Active("Panel_Craft") || Active("BoxC") || Active("Panel_Level"));
		Run("key Escape", "frames 1");
		// The next Escape pauses by stopping time and opening the menu with just its title label.
		Assert.Equal((0f, "Yes"), (Time.timeScale, nVar.Pause_Mode));
		Assert.True(Active("Panel_Menu/Label"));
		Assert.False(Active("Panel_Menu/Label_Save") || Active("Panel_Menu/Label_Sound") || Active("Panel_Menu/Label_Quit"));
		nVar.inPanel = 1;
		// A third Escape resumes, clears inPanel again, hides the menu and plays Sound_Panel.
		string said = Run("key Escape", "frames 1");
		Assert.Equal((1f, "", 0), (Time.timeScale, nVar.Pause_Mode, nVar.inPanel));
		Assert.False(Active("Panel_Menu"));
		Assert.Contains("Sound_Panel plays", said);
	}

	[Fact]
	public void EscapeDoesNothingAfterTheEndOrDuringTheTip()
	{
		Fight();
		nVar.Game_Win = true;
		Run("key Escape", "frames 1");
		nVar.Game_Win = false;
		nVar.StartTip = 1;
		Run("key Escape", "frames 1");
		// After a win, or while the start tip runs, Escape neither pauses nor opens the menu.
		Assert.Equal((1f, ""), (Time.timeScale, nVar.Pause_Mode));
	}

	[Fact]
	public void OpeningTipFadesAndTutorialArrowsFollowTheirFlags()
	{
		Fight();
		Assert.False(Active("StartTip/Label_Tip"));
		// The start tip starts at alpha 0.99 and fades out between frames 99 and 101.
		Assert.Equal(0.99f, Image("StartTip").color.a, 4);
		Assert.False(Active("ArrowToResources") || Active("ArrowToSkill"));
		Run("frames 99");
		Assert.True(Active("StartTip"));
		Run("frames 2");
		Assert.False(Active("StartTip"));
		nVar.StartTip_UpgradeSkill = 1;
		Run("frames 1");
		Assert.False(Active("ArrowToSkill"));
		nVar.PLV = 2;
		Run("frames 1");
		// The skill arrow needs both its flag and a level above 1.
		Assert.True(Active("ArrowToSkill"));
	}

	[Fact]
	public void HudShowsTheNewGame()
	{
		Fight();
		// At level 1 the XP maximum shows 12, the value PXP_Max is derived to.
		Assert.Equal(("Lv.1", "250 / 250", "0 / 12", "50"), (Text("S_LV"), Text("S_MP"), Text("S_XP"), Text("ArrowA")));
		Assert.Equal(("9 - 10", "1.00s / Arrow", "150%", "+5"), (Text("vAttack"), Text("vAttack_Speed"), Text("vCritical_Damage"), Text("vMP_Regen")));
		Assert.Equal(("1000 / 1000", "+5", "0.30s / Hit"), (Text("vwHP"), Text("vwHP_Regen"), Text("vwAttack_Speed")));
		Assert.Equal(("Lv.1", "0 / 100", "0 / 10", "1000 / 1000"), (Text("Box_Gate/Box_TR/D_LV"), Text("Box_Gate/Box_TR/Level"), Text("Box_Gate/Box_TR/Wave"), Text("C_HP")));
		Assert.Equal(("Sawmill Lv.0", 1f), (Text("vTSawmill/Text"), Image("C_HP_Bar").fillAmount));
		Assert.True(Interactable("bPR"));
	}

	[Fact]
	public void HudBarsAndSkillLocksFollowTheState()
	{
		Fight();
		nVar.PMP = 62.5f;
		nVar.GLV = 25;
		nVar.GLVC = 3;
		nVar.C_HP = 400;
		nVar.mC_D = 2;
		nVar.spAD = 19;
		nVar.spC_HP_Max = 20;
		Run("frames 1");
		// Bars are ratios: 62.5/250 is 0.25, GLV 25 of 100 is 0.25, wave 3 of 10 is 0.3 and gate
		// HP 400/1000 is 0.4.
		Assert.Equal(0.25f, Image("S_MP_Bar").fillAmount, 2);
		Assert.Equal((0.25f, 0.3f), (Image("Box_Gate/Box_TR/Level_BG/Level_Bar").fillAmount, Image("Box_Gate/Box_TR/Wave_BG/Wave_Bar").fillAmount));
		Assert.Equal(0.4f, Image("C_HP_Bar").fillAmount, 2);
		Assert.Equal("17 - 20", Text("vwAttack"));
		Assert.True(Interactable("bAD"));
		// At spAD 19 its button still works. At spC_HP_Max 20 it is locked and labelled "Lv.20".
		Assert.False(Interactable("bC_HP_Max"));
		Assert.Equal("Lv.20", Text("spC_HP_Max"));
	}

	[Fact]
	public void LandPlotsShowTheirCode()
	{
		// Plot codes S, M and C show wood, ore and gold with their count. L shows "Land for Sale".
		Fight("PLV=1", "T1=S", "T1C=12", "T2=L", "T3=M", "T3C=4", "T8=C", "T8C=2");
		Assert.Equal(("Wood 12", 1f), (Text("vT1/Text"), Image("vT1/BGBar").fillAmount));
		Assert.True(Active("vT1/S"));
		Assert.False(Active("vT1/L") || Active("vT1/F") || Active("vT1/M") || Active("vT1/C"));
		Assert.Equal(("Land for Sale", "Ore 4", "Gold 2"), (Text("vT2/Text"), Text("vT3/Text"), Text("vT8/Text")));
		Assert.False(Active("vT4/Text"));
		nVar.T1 = "L";
		Run("frames 1");
		Assert.Equal(("Land for Sale", 0f), (Text("vT1/Text"), Image("vT1/BGBar").fillAmount));
		nVar.T1 = "";
		Run("frames 1");
		Assert.False(Active("vT1/Text") || Active("vT1/L"));
	}

	[Fact]
	public void GameOverShowsOnceAndStopsTheFight()
	{
		Fight();
		nVar.C_HP = 0;
		nVar.C_Heal = 0;
		Obj("Panel_Game_Over").SetActive(false);
		Run("frames 1");
		Assert.True(nVar.Game_Over && Active("Panel_Game_Over"));
		Assert.Equal(1, nVar.Sound_GameOver);
		// The panel is hidden by hand to prove it is shown only once. The time freeze comes
		// exactly 60 frames later.
		Obj("Panel_Game_Over").SetActive(false);
		Run("frames 59");
		Assert.Equal(1f, Time.timeScale);
		Run("frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Active("Panel_Game_Over"));
	}

	[Fact]
	public void EnemyBoxShowsUntilItsTimeRunsOut()
	{
		Fight();
		Assert.False(Active("Box_Enemy"));
		nVar.E_Status_Time = 2;
		nVar.E_Name = "Orc";
		nVar.E_HP = 5;
		nVar.E_HP_Max = 20;
		Run("frames 1");
		Assert.True(Active("Box_Enemy"));
		Assert.Equal(("Orc", "5 / 20", 0.25f), (Text("E_Name"), Text("E_HP"), Image("E_HP_Bar").fillAmount));
		Run("frames 60");
		// The box shows while E_Status_Time counts down one per second, and disappears after about
		// two seconds.
		Assert.Equal((1, true), (nVar.E_Status_Time, Active("Box_Enemy")));
		Run("frames 61");
		Assert.False(nVar.E_Status || Active("Box_Enemy"));
	}
}
