using UnityEngine;

/// <summary>
/// The game's shared state, read and written by every script. The initializers are the state at
/// rest; GameScript.Awake sets the state a fight starts with.
/// </summary>
public static class nVar
{
    // Archer: level, experience, mana, stats and skills
    public static int PLV, PXP, PXP_Max, PLV_Up, PLV_Effect, PSP;
    public static float PMP, mPMP_Max, P_Mana, mPR, mAC, mAF, mAR, mC_D, PC;
    public static int mAD, mAS, BaseDamage, BaseHP;
    public static int spPR, spAD, spAF, spAR, spAC, spPC, spC_D, spP_Mana, spC_Heal, spC_HP_Max;
    public static int PS_FastHand, PS_RapidShot, PS_HeadShot, PS_Flame, PS_BigIce, PS_Pusher, PS_Impact, PS_Focus, PS_TeamWork, PS_Energize, PS_GodBless, PS_MoreStrength, PS_Powerful, PS_MiniStun, PS_RollingStun;
    public static int NS_RollingStone, NS_Thunderbolt;

    // Shooting: arrows, bottles, the arrow type, aim and pointer
    public static int ArrowA, BottleG, BottleB, UseG;
    public static bool PA = true;
    public static string PAT = "Normal";
    public static float MAA;
    public static Vector2 MP, PP;

    // Gate, resources and land plots
    public static float C_HP, mC_HP_Max, C_Heal;
    public static int GLV, GLVR, GLVC, GLVC_Max;
    public static int Wood, Food, Ore, Gold, Wood_Lv, Food_Lv, Ore_Lv, Gold_Lv;
    public static string T1 = "", T2 = "", T3 = "", T4 = "", T5 = "", T6 = "", T7 = "", T8 = "";
    public static int T1C, T2C, T3C, T4C, T5C, T6C, T7C, T8C;

    // Offers
    public static string PeopleAdd;
    public static int PeopleAddVar, PeopleWood, PeopleFood, PeopleOre, PeopleGold;

    // Fight state, panels, tips and the enemy box
    public static bool Game_Over, Game_Win, DayNight, E_Status;
    public static int Boss, inPanel, StartTip, StartTip_ManageResources, StartTip_UpgradeSkill;
    public static string Panel_Mode = "", Pause_Mode = "";
    public static float DayNight_Circle;
    public static string E_Name;
    public static int E_HP, E_HP_Max, E_Status_Time;

    // Sound flags, raised here for the sound player
    public static int Sound_BottleB, Sound_BottleG, Sound_Cancel, Sound_Click, Sound_FA1, Sound_FA2, Sound_FA3, Sound_GameOver, Sound_Levelup, Sound_StoneGo, Sound_Thunder;
}
