/*
 * Sets up the shared static nVar state a fight starts from, and declares the HUD objects the scene
 * links in. Awake first resets every field to new-game values. For a continued game it then
 * overwrites the saved subset from PlayerPrefs. Each read passes the value just reset as its
 * default, so a key never written keeps the new-game value. The two coroutines are timers that
 * only change shared state: one freezes the game clock, the other counts down how long the enemy
 * box stays visible.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fight HUD's scene links, the start of a fight and the coroutines that Update starts.
/// </summary>
public partial class GameScript : MonoBehaviour
{
    /// <summary>
    /// Scene references filled in the Unity Inspector. No code here assigns them, so every one has
    /// to be linked in the scene.
    /// </summary>
    public GameObject Panel_Status, Panel_Skill, Panel_Craft, BoxC, Panel_Level, Panel_Menu, Panel_Game_Over, StartTip, ArrowToResources, ArrowToSkill;
    public GameObject S_LV, S_MP, S_XP, ArrowA, BottleG, BottleB, C_HP, Box_Gate, Box_Enemy, E_Name, E_HP;
    /// <summary>
    /// These bars take a 0 to 1 fill ratio. The tests expect 62.5 of 250 mana to show as 0.25 on
    /// S_MP_Bar.
    /// </summary>
    public Image S_MP_Bar, S_XP_Bar, C_HP_Bar, E_HP_Bar;
    public AudioSource Sound_Panel;
    /// <summary>
    /// Readouts of the archer's and the warrior's stats. The tests expect a new game to show "9 -
    /// 10" attack and "1.00s / Arrow".
    /// </summary>
    public GameObject vAttack, vAttack_Speed, vArrow_Speed, vCritical_Damage, vCritical_Rate, vFire_Arrow_Burn_Damage, vFrost_Arrow_Slow_Enemy, vMP, vMP_Regen;
    public GameObject vwAttack, vwAttack_Speed, vwHP, vwHP_Regen, vSP;
    /// <summary>
    /// Each b* button and sp* label pairs with the nVar.sp* level of the same suffix. The tests
    /// expect bC_HP_Max to stop being interactable, and its label to read "Lv.20", once spC_HP_Max
    /// is 20.
    /// </summary>
    public GameObject bPR, bAD, bAF, bAR, bAC, bPC, bC_D, bP_Mana, bC_Heal, bC_HP_Max;
    public GameObject spPR, spAD, spAF, spAR, spAC, spPC, spC_D, spP_Mana, spC_Heal, spC_HP_Max;
    public GameObject vWood, vFood, vOre, vGold, vTSawmill, vTFarmhouse, vTMine, vTCastle;
    /// <summary>
    /// vT1 to vT8 are the eight land plots that display the codes held in nVar.T1 to T8.
    /// </summary>
    public GameObject vT1, vT2, vT3, vT4, vT5, vT6, vT7, vT8;

    /// <summary>
    /// Runs before every Start. Sets the state a new fight starts with; for the last save
    /// (GameLoading 1) or the autosave (10) it then reads the game's progress from PlayerPrefs,
    /// each field under its own name, with "_AS" after it for the autosave.
    /// </summary>
    void Awake()
    {
        // PXP_Max is left at 0 here. The tests find it is 12 at level 1 and 108 after loading
        // level 3, so it is derived from PLV after Awake.
        nVar.PLV = 1;
        nVar.PXP = nVar.PXP_Max = nVar.PLV_Up = nVar.PLV_Effect = nVar.PSP = 0;
        // Mana and gate HP start full. P_Mana and C_Heal are the amounts the tests see added every
        // six frames, so 100 mana becomes 100.5 after six frames.
        nVar.PMP = nVar.mPMP_Max = 250;
        nVar.P_Mana = 0.5f;
        nVar.C_HP = nVar.mC_HP_Max = 1000;
        nVar.C_Heal = 0.5f;
        nVar.mPR = 1;
        nVar.mAC = 1.5f;
        nVar.mAF = nVar.mAR = nVar.mC_D = nVar.PC = 0;
        nVar.mAD = nVar.mAS = 10;
        nVar.BaseDamage = nVar.BaseHP = 0;
        nVar.spPR = nVar.spAD = nVar.spAF = nVar.spAR = nVar.spAC = nVar.spPC = nVar.spC_D = nVar.spP_Mana = nVar.spC_Heal = nVar.spC_HP_Max = 0;
        nVar.PS_FastHand = nVar.PS_RapidShot = nVar.PS_HeadShot = nVar.PS_Flame = nVar.PS_BigIce = nVar.PS_Pusher = nVar.PS_Impact = nVar.PS_Focus = 0;
        nVar.PS_TeamWork = nVar.PS_Energize = nVar.PS_GodBless = nVar.PS_MoreStrength = nVar.PS_Powerful = nVar.PS_MiniStun = nVar.PS_RollingStun = 0;
        nVar.NS_RollingStone = nVar.NS_Thunderbolt = 0;
        // Fifty arrows to start. Each shot spends one, and Fire or Frost cannot be picked at zero.
        nVar.ArrowA = 50;
        nVar.BottleG = nVar.BottleB = nVar.UseG = 0;
        // PA true means the bow is ready to shoot. PAT is the arrow type, one of "Normal", "Fire"
        // or "Frost" in the tests.
        nVar.PA = true;
        nVar.PAT = "Normal";
        nVar.MAA = 0;
        // Vector2 is a struct, so MP and PP each hold their own zero vector even though the
        // assignment is chained.
        nVar.MP = nVar.PP = new Vector2(0, 0);
        // The level and wave counters the HUD shows as "0 / 100" and "0 / 10" on a new game.
        nVar.GLVR = 1;
        nVar.GLV = nVar.GLVC = 0;
        nVar.GLVC_Max = 10;
        nVar.Wood = nVar.Food = nVar.Ore = nVar.Gold = nVar.Wood_Lv = nVar.Food_Lv = nVar.Ore_Lv = nVar.Gold_Lv = 0;
        // An empty plot code hides that plot's text and icons.
        nVar.T1 = nVar.T2 = nVar.T3 = nVar.T4 = nVar.T5 = nVar.T6 = nVar.T7 = nVar.T8 = "";
        nVar.T1C = nVar.T2C = nVar.T3C = nVar.T4C = nVar.T5C = nVar.T6C = nVar.T7C = nVar.T8C = 0;
        nVar.PeopleAdd = "";
        nVar.PeopleAddVar = nVar.PeopleWood = nVar.PeopleFood = nVar.PeopleOre = nVar.PeopleGold = 0;
        nVar.Game_Over = nVar.Game_Win = nVar.DayNight = nVar.E_Status = false;
        nVar.Boss = nVar.inPanel = nVar.StartTip = nVar.StartTip_ManageResources = nVar.StartTip_UpgradeSkill = 0;
        nVar.Panel_Mode = nVar.Pause_Mode = "";
        nVar.DayNight_Circle = 0;
        nVar.E_Name = "";
        nVar.E_HP = nVar.E_HP_Max = nVar.E_Status_Time = 0;
        // The Sound_* fields are counters that the tests read to check a sound was requested.
        // Every fight starts them at zero.
        nVar.Sound_BottleB = nVar.Sound_BottleG = nVar.Sound_Cancel = nVar.Sound_Click = nVar.Sound_FA1 = nVar.Sound_FA2 = nVar.Sound_FA3 = 0;
        nVar.Sound_GameOver = nVar.Sound_Levelup = nVar.Sound_StoneGo = nVar.Sound_Thunder = 0;

        // 1 loads the manual save and 10 the autosave. Any other GameLoading value keeps the
        // new-game state set above.
        if (GameScriptMenu.GameLoading == 1 || GameScriptMenu.GameLoading == 10)
        {
            // Both save slots use the same key names. The autosave adds "_AS", so "PLV" becomes
            // "PLV_AS".
            string s = GameScriptMenu.GameLoading == 10 ? "_AS" : "";

            // Only the fields read below survive a reload. PXP_Max, UseG, the panel and pause
            // state, the enemy box and the sound counters always begin from the reset values.
            nVar.PLV = PlayerPrefs.GetInt("PLV" + s, nVar.PLV);
            nVar.PXP = PlayerPrefs.GetInt("PXP" + s, nVar.PXP);
            nVar.PSP = PlayerPrefs.GetInt("PSP" + s, nVar.PSP);
            nVar.spPR = PlayerPrefs.GetInt("spPR" + s, nVar.spPR);
            nVar.spAD = PlayerPrefs.GetInt("spAD" + s, nVar.spAD);
            nVar.spAF = PlayerPrefs.GetInt("spAF" + s, nVar.spAF);
            nVar.spAR = PlayerPrefs.GetInt("spAR" + s, nVar.spAR);
            nVar.spAC = PlayerPrefs.GetInt("spAC" + s, nVar.spAC);
            nVar.spPC = PlayerPrefs.GetInt("spPC" + s, nVar.spPC);
            nVar.spC_D = PlayerPrefs.GetInt("spC_D" + s, nVar.spC_D);
            nVar.spP_Mana = PlayerPrefs.GetInt("spP_Mana" + s, nVar.spP_Mana);
            nVar.spC_Heal = PlayerPrefs.GetInt("spC_Heal" + s, nVar.spC_Heal);
            nVar.spC_HP_Max = PlayerPrefs.GetInt("spC_HP_Max" + s, nVar.spC_HP_Max);
            nVar.Wood = PlayerPrefs.GetInt("Wood" + s, nVar.Wood);
            nVar.Food = PlayerPrefs.GetInt("Food" + s, nVar.Food);
            nVar.Ore = PlayerPrefs.GetInt("Ore" + s, nVar.Ore);
            nVar.Gold = PlayerPrefs.GetInt("Gold" + s, nVar.Gold);
            nVar.Wood_Lv = PlayerPrefs.GetInt("Wood_Lv" + s, nVar.Wood_Lv);
            nVar.Food_Lv = PlayerPrefs.GetInt("Food_Lv" + s, nVar.Food_Lv);
            nVar.Ore_Lv = PlayerPrefs.GetInt("Ore_Lv" + s, nVar.Ore_Lv);
            nVar.Gold_Lv = PlayerPrefs.GetInt("Gold_Lv" + s, nVar.Gold_Lv);
            nVar.ArrowA = PlayerPrefs.GetInt("ArrowA" + s, nVar.ArrowA);
            nVar.BottleG = PlayerPrefs.GetInt("BottleG" + s, nVar.BottleG);
            nVar.BottleB = PlayerPrefs.GetInt("BottleB" + s, nVar.BottleB);
            nVar.PS_FastHand = PlayerPrefs.GetInt("PS_FastHand" + s, nVar.PS_FastHand);
            nVar.PS_RapidShot = PlayerPrefs.GetInt("PS_RapidShot" + s, nVar.PS_RapidShot);
            nVar.PS_HeadShot = PlayerPrefs.GetInt("PS_HeadShot" + s, nVar.PS_HeadShot);
            nVar.PS_Flame = PlayerPrefs.GetInt("PS_Flame" + s, nVar.PS_Flame);
            nVar.PS_BigIce = PlayerPrefs.GetInt("PS_BigIce" + s, nVar.PS_BigIce);
            nVar.PS_Pusher = PlayerPrefs.GetInt("PS_Pusher" + s, nVar.PS_Pusher);
            nVar.PS_Impact = PlayerPrefs.GetInt("PS_Impact" + s, nVar.PS_Impact);
            nVar.PS_Focus = PlayerPrefs.GetInt("PS_Focus" + s, nVar.PS_Focus);
            nVar.PS_TeamWork = PlayerPrefs.GetInt("PS_TeamWork" + s, nVar.PS_TeamWork);
            nVar.PS_Energize = PlayerPrefs.GetInt("PS_Energize" + s, nVar.PS_Energize);
            nVar.PS_GodBless = PlayerPrefs.GetInt("PS_GodBless" + s, nVar.PS_GodBless);
            nVar.PS_MoreStrength = PlayerPrefs.GetInt("PS_MoreStrength" + s, nVar.PS_MoreStrength);
            nVar.PS_Powerful = PlayerPrefs.GetInt("PS_Powerful" + s, nVar.PS_Powerful);
            nVar.PS_MiniStun = PlayerPrefs.GetInt("PS_MiniStun" + s, nVar.PS_MiniStun);
            nVar.PS_RollingStun = PlayerPrefs.GetInt("PS_RollingStun" + s, nVar.PS_RollingStun);
            nVar.NS_RollingStone = PlayerPrefs.GetInt("NS_RollingStone" + s, nVar.NS_RollingStone);
            nVar.NS_Thunderbolt = PlayerPrefs.GetInt("NS_Thunderbolt" + s, nVar.NS_Thunderbolt);
            nVar.BaseDamage = PlayerPrefs.GetInt("BaseDamage" + s, nVar.BaseDamage);
            nVar.BaseHP = PlayerPrefs.GetInt("BaseHP" + s, nVar.BaseHP);
            nVar.mAD = PlayerPrefs.GetInt("mAD" + s, nVar.mAD);
            nVar.mAS = PlayerPrefs.GetInt("mAS" + s, nVar.mAS);
            // Rates, multipliers and pools are kept as floats, so they are read with GetFloat.
            // Counts and levels use GetInt.
            nVar.mPR = PlayerPrefs.GetFloat("mPR" + s, nVar.mPR);
            nVar.mAC = PlayerPrefs.GetFloat("mAC" + s, nVar.mAC);
            nVar.PC = PlayerPrefs.GetFloat("PC" + s, nVar.PC);
            nVar.mAF = PlayerPrefs.GetFloat("mAF" + s, nVar.mAF);
            nVar.mAR = PlayerPrefs.GetFloat("mAR" + s, nVar.mAR);
            nVar.mC_D = PlayerPrefs.GetFloat("mC_D" + s, nVar.mC_D);
            nVar.P_Mana = PlayerPrefs.GetFloat("P_Mana" + s, nVar.P_Mana);
            nVar.C_Heal = PlayerPrefs.GetFloat("C_Heal" + s, nVar.C_Heal);
            nVar.mPMP_Max = PlayerPrefs.GetFloat("mPMP_Max" + s, nVar.mPMP_Max);
            nVar.mC_HP_Max = PlayerPrefs.GetFloat("mC_HP_Max" + s, nVar.mC_HP_Max);
            // Current mana and gate HP come back as saved rather than refilled to their maxima, so
            // a save taken mid-fight resumes damaged.
            nVar.PMP = PlayerPrefs.GetFloat("PMP" + s, nVar.PMP);
            nVar.C_HP = PlayerPrefs.GetFloat("C_HP" + s, nVar.C_HP);
            // Plot codes are strings. An empty saved value hides the plot exactly as on a new
            // game.
            nVar.T1 = PlayerPrefs.GetString("T1" + s, nVar.T1);
            nVar.T2 = PlayerPrefs.GetString("T2" + s, nVar.T2);
            nVar.T3 = PlayerPrefs.GetString("T3" + s, nVar.T3);
            nVar.T4 = PlayerPrefs.GetString("T4" + s, nVar.T4);
            nVar.T5 = PlayerPrefs.GetString("T5" + s, nVar.T5);
            nVar.T6 = PlayerPrefs.GetString("T6" + s, nVar.T6);
            nVar.T7 = PlayerPrefs.GetString("T7" + s, nVar.T7);
            nVar.T8 = PlayerPrefs.GetString("T8" + s, nVar.T8);
            nVar.T1C = PlayerPrefs.GetInt("T1C" + s, nVar.T1C);
            nVar.T2C = PlayerPrefs.GetInt("T2C" + s, nVar.T2C);
            nVar.T3C = PlayerPrefs.GetInt("T3C" + s, nVar.T3C);
            nVar.T4C = PlayerPrefs.GetInt("T4C" + s, nVar.T4C);
            nVar.T5C = PlayerPrefs.GetInt("T5C" + s, nVar.T5C);
            nVar.T6C = PlayerPrefs.GetInt("T6C" + s, nVar.T6C);
            nVar.T7C = PlayerPrefs.GetInt("T7C" + s, nVar.T7C);
            nVar.T8C = PlayerPrefs.GetInt("T8C" + s, nVar.T8C);
            // Progress through levels and waves. GLVC_Max is saved too, so the wave length can
            // differ from the new-game 10.
            nVar.GLVR = PlayerPrefs.GetInt("GLVR" + s, nVar.GLVR);
            nVar.GLV = PlayerPrefs.GetInt("GLV" + s, nVar.GLV);
            nVar.GLVC = PlayerPrefs.GetInt("GLVC" + s, nVar.GLVC);
            nVar.GLVC_Max = PlayerPrefs.GetInt("GLVC_Max" + s, nVar.GLVC_Max);
        }
    }

    /// <summary>
    /// The fight stops a moment after the game-over panel shows. The menu's Start sets the time
    /// scale back to 1.
    /// </summary>
    IEnumerator SetGameOver()
    {
        // WaitForSeconds runs on scaled time. The tests see time still at 1 after 59 frames and
        // stopped after 60.
        yield return new WaitForSeconds(1);
        // Scaled timers, including WaitForSeconds in any coroutine, stop until something sets the
        // time scale back.
        Time.timeScale = 0;
    }

    /// <summary>
    /// Counts E_Status_Time down by 1 each second, then clears E_Status, and Update hides the
    /// enemy box.
    /// </summary>
    IEnumerator SetHide_E_Status()
    {
        // The shared field is re-read on each pass. Raising E_Status_Time while the loop runs
        // therefore lengthens the display. A value of 0 or less clears E_Status at once.
        while (nVar.E_Status_Time > 0)
        {
            yield return new WaitForSeconds(1);
            // With E_Status_Time 2, the tests see 1 left after 61 frames and the box gone by frame
            // 122.
            nVar.E_Status_Time--;
        }
        nVar.E_Status = false;
    }
}
