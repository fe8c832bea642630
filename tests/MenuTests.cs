/*
 * Tests the main menu through the Play helpers. Start takes optional key=value prefs and must come
 * before Run. Run performs scripted steps such as screen size, frame counts and button clicks, and
 * returns the logged text. Obj, Text, Active and Interactable then read the resulting UI. The
 * tests cover canvas scaling, achievement and save gating, the load panel, switching between
 * labels, the torch light and scene loading.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void MenuOpensScaledWithLockedAchievementsAndLoad()
	{
		Start();
		SteamUserStats.SetAchievement("LV_10");
		// Leftover fight and panel state and a zero time scale are set before the first frame, so
		// the later assertions show that opening the menu clears them.
		nVar.Boss = 2;
		nVar.Game_Over = nVar.Game_Win = true;
		nVar.inPanel = 1;
		Time.timeScale = 0;
		string said = Run("screen 1280 720", "frames 1");
		Assert.Equal(0.768f, Obj("Canvas").GetComponent<CanvasScaler>().scaleFactor, 4);
		Assert.True(Interactable("bLV10"));
		Assert.False(Interactable("bLV100"));
		Assert.False(Interactable("bGOD"));
		// No save prefs were given, so Load is disabled and its caption is dimmed to half red.
		Assert.False(Interactable("Panel_Menu/Label/BLoad"));
		Assert.Equal(0.5f, Obj("Panel_Menu/Label/BLoad/Text").GetComponent<Text>().color.r);
		Assert.Equal((0, false, false, 0), (nVar.Boss, nVar.Game_Over, nVar.Game_Win, nVar.inPanel));
		Assert.Equal((1f, 0, 90), (Time.timeScale, QualitySettings.vSyncCount, Application.targetFrameRate));
		Assert.Contains("Sound_ThemeMenu plays", said);
	}

	[Fact]
	public void ScaleIsCappedAndEitherSaveEnablesLoad()
	{
		Start("PLV_AS=2");
		Run("screen 2000 900", "frames 1");
		// At 2000 by 900 the scale factor stays at 1 instead of growing past it.
		Assert.Equal(1f, Obj("Canvas").GetComponent<CanvasScaler>().scaleFactor);
		Assert.True(Interactable("Panel_Menu/Label/BLoad"));
		// A manual save alone (PLV) also enables Load, just as the autosave (PLV_AS) did above.
		Start("PLV=1");
		Run("frames 1");
		Assert.True(Interactable("Panel_Menu/Label/BLoad"));
	}

	[Fact]
	public void TorchFadesInThenFlickersGreen()
	{
		Start();
		Run("frames 1");
		SpriteRenderer torch = Obj("TorchFireLight").GetComponent<SpriteRenderer>();
		// The alpha starts at 0 so the fade-in is visible: after three frames it is 0.5/60, about
		// 0.0083, and after sixty more it lies between 0.15 and 0.16.
		torch.color = new Color(1, 0.5f, 0, 0);
		Run("frames 3");
		Assert.Equal(0.5f / 60, torch.color.a, 5);
		Run("frames 60");
		Assert.InRange(torch.color.a, 0.15f, 0.16f);
		// Green just under 0.6 with alpha 0.2 first rises by 0.2/60, then snaps back to 0.5 three
		// frames later.
		torch.color = new Color(1, 0.599f, 0, 0.2f);
		Run("frames 3");
		Assert.Equal(0.599f + 0.2f / 60, torch.color.g, 5);
		Run("frames 3");
		Assert.Equal(new Color(1, 0.5f, 0, 0.2f), torch.color);
	}

	[Fact]
	public void NewGameLoadsTheFight()
	{
		// GameLoading starts at 1 so the test proves that New Game resets it to 0.
		GameScriptMenu.GameLoading = 1;
		Start("PLV=9");
		string said = Run("click BNew ClickButton");
		Assert.Equal(0, GameScriptMenu.GameLoading);
		Assert.Contains("Sound_Click plays\nScene SceneFight loaded", said.Replace("\r", ""));
		Run("frames 1");
		Assert.Equal("Lv.1", Text("S_LV"));
	}

	[Fact]
	public void LoadPanelShowsEachSlot()
	{
		Start("PLV_AS=3", "PXP_AS=40", "GLVR_AS=2", "GLV_AS=15");
		Run("frames 1", "click BLoad ClickButton");
		Assert.Equal("Archer Lv.3 EXP 40 - Gate Lv.2/15", Text("Panel_Menu/Label_Load/BAutoSave/Text_AS"));
		Assert.True(Interactable("Panel_Menu/Label_Load/BAutoSave"));
		Assert.Equal("-", Text("Panel_Menu/Label_Load/BLastSave/Text"));
		Assert.Equal(0.5f, Obj("Panel_Menu/Label_Load/BLastSave/Text_Top").GetComponent<Text>().color.g);
		Assert.False(Interactable("Panel_Menu/Label_Load/BLastSave"));
		Assert.Equal((false, true, false), (Active("Label"), Active("Label_Load"), Active("Label_Quit")));
	}

	[Fact]
	public void EachSaveStartsItsOwnFight()
	{
		string[] prefs = { "PLV=12", "Wood=900", "PLV_AS=7", "Wood_AS=55" };
		Start(prefs);
		Run("click BLoad ClickButton", "click BLastSave ClickButton", "frames 1");
		// The last save loads with GameLoading 1 and the plain keys; the autosave below uses 10
		// and the _AS keys.
		Assert.Equal((1, "Lv.12", "900"), (GameScriptMenu.GameLoading, Text("S_LV"), Text("vWood")));
		Start(prefs);
		Run("click BLoad ClickButton", "click BAutoSave ClickButton", "frames 1");
		Assert.Equal((10, "Lv.7", "55"), (GameScriptMenu.GameLoading, Text("S_LV"), Text("vWood")));
	}

	[Fact]
	public void CancelQuitAndQuitNoShowExactlyOneLabel()
	{
		Start("PLV=1");
		Run("frames 1", "click BLoad ClickButton", "click BCancel ClickButton");
		Assert.Equal((true, false, false), (Active("Label"), Active("Label_Load"), Active("Label_Quit")));
		Run("click BQuit ClickButton");
		Assert.Equal((false, false, true), (Active("Label"), Active("Label_Load"), Active("Label_Quit")));
		Run("click BQuitNo ClickButton");
		Assert.Equal((true, false, false), (Active("Label"), Active("Label_Load"), Active("Label_Quit")));
	}

	[Fact]
	public void QuitYesShutsSteamDownAndEnds()
	{
		Start();
		string said = Run("frames 1", "click BQuitYes ClickButton", "frames 1");
		// Cutting the log at "Steam" drops earlier lines. The expected order shows Steam shuts
		// down before the click sound and Quit, and removing "\r" makes line endings match.
		Assert.Equal("Steam shut down\nSound_Click plays\nQuit\n", said.Substring(said.IndexOf("Steam")).Replace("\r", ""));
		Assert.True(Ended);
	}
}
