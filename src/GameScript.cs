/*
 * Refreshes the game's on-screen HUD and panels every frame from the shared nVar values, and
 * handles the Escape key. Update first handles Escape: it closes any open panel, or else toggles
 * pause through Time.timeScale and the menu. It then fades the start overlay and hides tutorial
 * arrows. Next it copies player, wall, skill, resource, gate-level, gate and enemy values into
 * Text and Image components. Finally it renders eight land tiles from their one-letter codes.
 * Besides the UI, it writes back only Panel_Mode, inPanel, Pause_Mode, Game_Over, Sound_GameOver,
 * E_Status and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameScript : MonoBehaviour
{
    /// <summary>
    /// Unity still calls Update while Time.timeScale is 0, which is why the same Escape handler can
    /// both pause and resume. All the text and bar updates below also keep running during a pause.
    /// They rebuild every string and repeat each transform.Find lookup on every frame.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape does nothing once the game is lost or won, or while StartTip equals 1.
            if (!nVar.Game_Over && !nVar.Game_Win && nVar.StartTip != 1)
            {
                // When one of these four panel modes is active, Escape only closes panels and
                // never opens the pause menu. All five panel objects are hidden together,
                // whichever one was open.
                if (nVar.Panel_Mode == "Panel_Status" || nVar.Panel_Mode == "Panel_Craft" || nVar.Panel_Mode == "Panel_FAC" || nVar.Panel_Mode == "Panel_Level")
                {
                    nVar.Panel_Mode = "";
                    nVar.inPanel = 0;
                    Panel_Status.SetActive(false);
                    Panel_Skill.SetActive(false);
                    Panel_Craft.SetActive(false);
                    BoxC.SetActive(false);
                    Panel_Level.SetActive(false);
                    Sound_Panel.Play();
                }
                else
                {
                    // The toggle treats exactly 1 as running. Any other timeScale value, such as
                    // 0.5, falls into the else branch and is set back to 1, which resumes the
                    // game.
                    if (Time.timeScale == 1)
                    {
                        // Setting timeScale to 0 stops scaled time, which freezes anything driven
                        // by Time.deltaTime. Update itself keeps running.
                        Time.timeScale = 0;
                        nVar.Pause_Mode = "Yes";

                        Panel_Menu.SetActive(true);

                        // The menu opens with only its "Label" child visible. The save, sound and
                        // quit children are hidden each time the menu is opened, so it never
                        // reopens on one of those views.
                        Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
                        Panel_Menu.transform.Find("Label_Save").gameObject.SetActive(false);
                        Panel_Menu.transform.Find("Label_Sound").gameObject.SetActive(false);
                        Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);
                    }
                    else
                    {
                        // Resuming also clears inPanel, so the panel flag is reset along with the
                        // pause state.
                        Time.timeScale = 1;
                        nVar.Pause_Mode = "";
                        nVar.inPanel = 0;
                        Panel_Menu.SetActive(false);
                    }
                    // The panel sound plays on both pause and resume.
                    Sound_Panel.Play();
                }
            }
        }

        //Start
        if (nVar.StartTip == 0)
        {
            // While StartTip is 0, the tip label is hidden and the overlay's alpha drops by 0.01
            // per frame. From alpha 1 that takes about 100 frames to reach 0, roughly 1.7 s at 60
            // fps. The fade is counted in frames, so it lasts longer at lower frame rates.
            StartTip.transform.Find("Label_Tip").gameObject.SetActive(false);

            if (StartTip.GetComponent<Image>().color.a > 0)
            {
                // The colour is rebuilt as black with the new alpha, so any RGB tint on the image
                // is replaced on the first step.
                StartTip.GetComponent<Image>().color = new Color(0, 0, 0, StartTip.GetComponent<Image>().color.a - 0.01f);
            }
            else
            {
                // Once alpha reaches 0, the overlay is deactivated. This block keeps running every
                // frame while StartTip stays 0, which simply re-hides it.
                StartTip.SetActive(false);
            }
        }

        // A value of 0 hides the arrow. No branch here shows the resources arrow.
        if (nVar.StartTip_ManageResources == 0)
        {
            ArrowToResources.SetActive(false);
        }

        // The skill arrow is shown only when StartTip_UpgradeSkill is 1 and the player level is
        // exactly 2. At any other level with value 1, the arrow keeps whatever state it already
        // had.
        if (nVar.StartTip_UpgradeSkill == 0)
        {
            ArrowToSkill.SetActive(false);
        } else if (nVar.StartTip_UpgradeSkill == 1 && nVar.PLV == 2)
        {
            ArrowToSkill.SetActive(true);
        }


        //-------- Status --------
        S_LV.GetComponent<Text>().text = "Lv." + nVar.PLV;
        // "F0" rounds to a whole number, so 29.6 MP of 120 displays as "30 / 120".
        S_MP.GetComponent<Text>().text = nVar.PMP.ToString("F0") + " / " + nVar.mPMP_Max.ToString("F0");
        // Bar fill is current over maximum. For example, 30 MP of 120 gives 0.25.
        S_MP_Bar.fillAmount = nVar.PMP / nVar.mPMP_Max;
        // PXP and PXP_Max are concatenated as they are, with no number format.
        S_XP.GetComponent<Text>().text = nVar.PXP + " / " + nVar.PXP_Max;
        // XP uses the same ratio. For example, 45 of 180 fills a quarter of the bar. The float
        // cast keeps integer division from rounding every partial bar down to 0.
        S_XP_Bar.fillAmount = (float)nVar.PXP / nVar.PXP_Max;

        // Concatenating with "" turns each count into its plain string form.
        ArrowA.GetComponent<Text>().text = "" + nVar.ArrowA;
        BottleG.GetComponent<Text>().text = "" + nVar.BottleG;
        BottleB.GetComponent<Text>().text = "" + nVar.BottleB;

        //-------- Panel Player --------
        vAttack.GetComponent<Text>().text = Mathf.CeilToInt(nVar.mAD * 0.85f) + " - " + nVar.mAD;
        // The attack line above shows a range from ceil(85% of mAD) to mAD. For example, mAD 40
        // shows "34 - 40". mPR is the seconds per arrow, shown with two decimals.
        vAttack_Speed.GetComponent<Text>().text = nVar.mPR.ToString("F2") + "s / Arrow";
        vArrow_Speed.GetComponent<Text>().text = "" + nVar.mAS;
        // mAC is shown as a percentage, so 1.5 displays as "150%". PC is already a percentage and
        // is shown without scaling.
        vCritical_Damage.GetComponent<Text>().text = (nVar.mAC * 100).ToString("F0") + "%";
        vCritical_Rate.GetComponent<Text>().text = nVar.PC.ToString("F0") + "%";
        // The burn and slow values are fractions scaled to percentages. For example, 0.25 displays
        // as "25%".
        vFire_Arrow_Burn_Damage.GetComponent<Text>().text = (nVar.mAF * 100).ToString("F0") + "%";
        vFrost_Arrow_Slow_Enemy.GetComponent<Text>().text = (nVar.mAR * 100).ToString("F0") + "%";
        vMP.GetComponent<Text>().text = nVar.PMP.ToString("F0") + " / " + nVar.mPMP_Max.ToString("F0");
        // P_Mana is multiplied by 10 for display, so 0.5 shows as "+5".
        vMP_Regen.GetComponent<Text>().text = "+" + (nVar.P_Mana * 10).ToString("F0");

        //-------- Panel Wall --------
        int WallDamage = Mathf.CeilToInt(nVar.mAD * nVar.mC_D);
        // WallDamage is ceil(mAD × mC_D), and the range starts at 85% of that. For example, mAD 40
        // and mC_D 1.5 give 60, displayed as "51 - 60".
        vwAttack.GetComponent<Text>().text = Mathf.CeilToInt(WallDamage * 0.85f) + " - " + WallDamage;
        // The wall's hit interval text is the fixed value 0.3, not a value read from nVar.
        vwAttack_Speed.GetComponent<Text>().text = 0.3f.ToString("F2") + "s / Hit";
        // Wall HP uses "F0", which rounds, so 99.7 displays as 100. The gate HP text further down
        // truncates instead.
        vwHP.GetComponent<Text>().text = nVar.C_HP.ToString("F0") + " / " + nVar.mC_HP_Max.ToString("F0");
        // C_Heal is scaled by 10 for display, the same way as the MP regen.
        vwHP_Regen.GetComponent<Text>().text = "+" + (nVar.C_Heal * 10).ToString("F0");

        // This line shows the unspent skill points.
        vSP.GetComponent<Text>().text = "" + nVar.PSP;
        // Each of the ten skills below follows the same pattern. Its button is disabled once its
        // level reaches 20, and its level label is refreshed. Nothing here sets interactable back
        // to true, so a button stays disabled even if the level later drops below 20.
        if (nVar.spPR >= 20)
        {
            bPR.GetComponent<Button>().interactable = false;
        }
        // The label shows the raw level, so a value above 20 is still displayed as it is.
        spPR.GetComponent<Text>().text = "Lv." + nVar.spPR;
        if (nVar.spAD >= 20)
        {
            bAD.GetComponent<Button>().interactable = false;
        }
        spAD.GetComponent<Text>().text = "Lv." + nVar.spAD;
        if (nVar.spAF >= 20)
        {
            bAF.GetComponent<Button>().interactable = false;
        }
        spAF.GetComponent<Text>().text = "Lv." + nVar.spAF;
        if (nVar.spAR >= 20)
        {
            bAR.GetComponent<Button>().interactable = false;
        }
        spAR.GetComponent<Text>().text = "Lv." + nVar.spAR;
        if (nVar.spAC >= 20)
        {
            bAC.GetComponent<Button>().interactable = false;
        }
        spAC.GetComponent<Text>().text = "Lv." + nVar.spAC;
        if (nVar.spPC >= 20)
        {
            bPC.GetComponent<Button>().interactable = false;
        }
        spPC.GetComponent<Text>().text = "Lv." + nVar.spPC;
        if (nVar.spC_D >= 20)
        {
            bC_D.GetComponent<Button>().interactable = false;
        }
        // The mC_D multiplier used for WallDamage above belongs to this same skill group.
        spC_D.GetComponent<Text>().text = "Lv." + nVar.spC_D;
        if (nVar.spP_Mana >= 20)
        {
            bP_Mana.GetComponent<Button>().interactable = false;
        }
        spP_Mana.GetComponent<Text>().text = "Lv." + nVar.spP_Mana;
        if (nVar.spC_Heal >= 20)
        {
            bC_Heal.GetComponent<Button>().interactable = false;
        }
        spC_Heal.GetComponent<Text>().text = "Lv." + nVar.spC_Heal;
        if (nVar.spC_HP_Max >= 20)
        {
            bC_HP_Max.GetComponent<Button>().interactable = false;
        }
        // This is the last of the ten skill rows.
        spC_HP_Max.GetComponent<Text>().text = "Lv." + nVar.spC_HP_Max;

        //-------- Panel Craft --------        
        vWood.GetComponent<Text>().text = "" + nVar.Wood;
        // These resource counts are shown as plain integers, the same way as the Wood count above
        // it.
        vFood.GetComponent<Text>().text = "" + nVar.Food;
        vOre.GetComponent<Text>().text = "" + nVar.Ore;
        vGold.GetComponent<Text>().text = "" + nVar.Gold;

        //-------- Panel Level --------
        Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("D_LV").gameObject.GetComponent<Text>().text = "Lv." + nVar.GLVR;
        // The gate level is always shown out of a fixed 100, whatever its actual maximum.
        Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Level").gameObject.GetComponent<Text>().text = "" + nVar.GLV + " / 100";
        // The float cast keeps integer division from turning every partial bar into 0. For
        // example, GLV 37 fills 0.37 of the bar.
        Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Level_BG").gameObject.transform.Find("Level_Bar").gameObject.GetComponent<Image>().fillAmount = (float)nVar.GLV / 100;

        // The wave counter shows GLVC out of GLVC_Max. Its bar on the next line uses the same
        // float-cast ratio, so 3 of 12 fills 0.25.
        Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Wave").gameObject.GetComponent<Text>().text = "" + nVar.GLVC + " / " + nVar.GLVC_Max;
        Box_Gate.transform.Find("Box_TR").gameObject.transform.Find("Wave_BG").gameObject.transform.Find("Wave_Bar").gameObject.GetComponent<Image>().fillAmount = (float)nVar.GLVC / nVar.GLVC_Max;

        //-------- Gate --------
        C_HP.GetComponent<Text>().text = "" + (int)nVar.C_HP + " / " + (int)nVar.mC_HP_Max;
        // The text on the line above casts to int, which truncates, so 99.7 of 200 shows "99 /
        // 200". The bar uses the raw float ratio, about 0.4985.
        C_HP_Bar.fillAmount = nVar.C_HP / nVar.mC_HP_Max;

        // The game-over check runs only while neither Game_Over nor Game_Win is set. Because
        // Game_Over is set to true first, SetGameOver is started only once, and later frames with
        // HP still at or below 0 skip this block.
        if (nVar.C_HP <= 0 && !nVar.Game_Over && !nVar.Game_Win)
        {
            nVar.Game_Over = true;
            Panel_Game_Over.SetActive(true);
            nVar.Sound_GameOver = 1;
            StartCoroutine(SetGameOver());
        }

        //-------- Enemy --------
        if (nVar.E_Status_Time > 0)
        {
            // The enemy box stays visible while E_Status_Time is above 0. This method never
            // changes E_Status_Time, so the box hides only when that value drops to 0 or below.
            Box_Enemy.SetActive(true);
            E_Name.GetComponent<Text>().text = nVar.E_Name;
            E_HP.GetComponent<Text>().text = nVar.E_HP + " / " + nVar.E_HP_Max;
            // The float cast keeps the ratio fractional. For example, 45 of 60 HP fills 0.75.
            E_HP_Bar.fillAmount = (float)nVar.E_HP / nVar.E_HP_Max;
            // E_Status guards against starting SetHide_E_Status on every frame. This method never
            // clears E_Status, so while it stays true, a later showing of the box starts no new
            // coroutine.
            if (!nVar.E_Status)
            {
                nVar.E_Status = true;
                StartCoroutine(SetHide_E_Status());
            }
        }
        else
        {
            Box_Enemy.SetActive(false);
        }

        //-------- Resource --------
        vTSawmill.transform.Find("Text").gameObject.GetComponent<Text>().text = "Sawmill Lv." + nVar.Wood_Lv;
        // Each building label adds its own level, for example "Farm Lv.3".
        vTFarmhouse.transform.Find("Text").gameObject.GetComponent<Text>().text = "Farm Lv." + nVar.Food_Lv;
        vTMine.transform.Find("Text").gameObject.GetComponent<Text>().text = "Mine Lv." + nVar.Ore_Lv;
        vTCastle.transform.Find("Text").gameObject.GetComponent<Text>().text = "Castle Lv." + nVar.Gold_Lv;

        //-------- Land --------
        if (nVar.T1 == "L")
        {
            // Each of the eight tiles, T1 to T8, is drawn from its code: "L" for sale, "S" wood,
            // "F" food, "M" ore, "C" gold, or "" for empty. Every code's branch shows its matching
            // icon child, and its else hides that icon, so at most one of the five icons is
            // visible. Any other code hides all five icons and leaves the text unchanged.
            vT1.transform.Find("L").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
            // Only tile 1 sets its BGBar. The fill is 0 for land for sale or empty, and 1 for any
            // resource building. Tiles 2 to 8 never touch their BGBar here.
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
        }
        else
        {
            vT1.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T1 == "S")
        {
            vT1.transform.Find("S").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.SetActive(true);
            // The matching count field follows the label, so a T1C of 12 shows "Wood 12".
            vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T1C;
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1f;
        }
        else
        {
            vT1.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T1 == "F")
        {
            vT1.transform.Find("F").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T1C;
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1f;
        }
        else
        {
            vT1.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T1 == "M")
        {
            vT1.transform.Find("M").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T1C;
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1f;
        }
        else
        {
            vT1.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T1 == "C")
        {
            vT1.transform.Find("C").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.SetActive(true);
            vT1.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T1C;
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 1f;
        }
        else
        {
            vT1.transform.Find("C").gameObject.SetActive(false);
        }

        // An empty code needs no icon handling here, because each icon's else branch above has
        // already hidden it. Only the text and the bar are cleared.
        if (nVar.T1 == "")
        {
            vT1.transform.Find("Text").gameObject.SetActive(false);
            vT1.transform.Find("BGBar").gameObject.GetComponent<Image>().fillAmount = 0f;
        }

        // Tile 2 repeats tile 1's logic with T2 and T2C, but without the BGBar fill.
        if (nVar.T2 == "L")
        {
            vT2.transform.Find("L").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT2.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T2 == "S")
        {
            vT2.transform.Find("S").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T2C;
        }
        else
        {
            vT2.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T2 == "F")
        {
            vT2.transform.Find("F").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T2C;
        }
        else
        {
            vT2.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T2 == "M")
        {
            vT2.transform.Find("M").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T2C;
        }
        else
        {
            vT2.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T2 == "C")
        {
            vT2.transform.Find("C").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.SetActive(true);
            vT2.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T2C;
        }
        else
        {
            vT2.transform.Find("C").gameObject.SetActive(false);
        }

        // With an empty code, the text child is hidden and its old string is left in place. It is
        // overwritten the next time a code is assigned.
        if (nVar.T2 == "")
        {
            vT2.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 3 uses the same branches, driven by T3 and T3C.
        if (nVar.T3 == "L")
        {
            vT3.transform.Find("L").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT3.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T3 == "S")
        {
            vT3.transform.Find("S").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T3C;
        }
        else
        {
            vT3.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T3 == "F")
        {
            vT3.transform.Find("F").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T3C;
        }
        else
        {
            vT3.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T3 == "M")
        {
            vT3.transform.Find("M").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T3C;
        }
        else
        {
            vT3.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T3 == "C")
        {
            vT3.transform.Find("C").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.SetActive(true);
            vT3.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T3C;
        }
        else
        {
            vT3.transform.Find("C").gameObject.SetActive(false);
        }

        if (nVar.T3 == "")
        {
            vT3.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 4 uses the same branches, driven by T4 and T4C.
        if (nVar.T4 == "L")
        {
            vT4.transform.Find("L").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT4.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T4 == "S")
        {
            vT4.transform.Find("S").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T4C;
        }
        else
        {
            vT4.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T4 == "F")
        {
            vT4.transform.Find("F").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T4C;
        }
        else
        {
            vT4.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T4 == "M")
        {
            vT4.transform.Find("M").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T4C;
        }
        else
        {
            vT4.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T4 == "C")
        {
            vT4.transform.Find("C").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.SetActive(true);
            vT4.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T4C;
        }
        else
        {
            vT4.transform.Find("C").gameObject.SetActive(false);
        }

        if (nVar.T4 == "")
        {
            vT4.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 5 uses the same branches, driven by T5 and T5C.
        if (nVar.T5 == "L")
        {
            vT5.transform.Find("L").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT5.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T5 == "S")
        {
            vT5.transform.Find("S").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T5C;
        }
        else
        {
            vT5.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T5 == "F")
        {
            vT5.transform.Find("F").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T5C;
        }
        else
        {
            vT5.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T5 == "M")
        {
            vT5.transform.Find("M").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T5C;
        }
        else
        {
            vT5.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T5 == "C")
        {
            vT5.transform.Find("C").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.SetActive(true);
            vT5.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T5C;
        }
        else
        {
            vT5.transform.Find("C").gameObject.SetActive(false);
        }

        if (nVar.T5 == "")
        {
            vT5.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 6 uses the same branches, driven by T6 and T6C.
        if (nVar.T6 == "L")
        {
            vT6.transform.Find("L").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT6.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T6 == "S")
        {
            vT6.transform.Find("S").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T6C;
        }
        else
        {
            vT6.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T6 == "F")
        {
            vT6.transform.Find("F").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T6C;
        }
        else
        {
            vT6.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T6 == "M")
        {
            vT6.transform.Find("M").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T6C;
        }
        else
        {
            vT6.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T6 == "C")
        {
            vT6.transform.Find("C").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.SetActive(true);
            vT6.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T6C;
        }
        else
        {
            vT6.transform.Find("C").gameObject.SetActive(false);
        }
        
        if (nVar.T6 == "")
        {
            vT6.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 7 uses the same branches, driven by T7 and T7C.
        if (nVar.T7 == "L")
        {
            vT7.transform.Find("L").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT7.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T7 == "S")
        {
            vT7.transform.Find("S").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T7C;
        }
        else
        {
            vT7.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T7 == "F")
        {
            vT7.transform.Find("F").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T7C;
        }
        else
        {
            vT7.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T7 == "M")
        {
            vT7.transform.Find("M").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T7C;
        }
        else
        {
            vT7.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T7 == "C")
        {
            vT7.transform.Find("C").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.SetActive(true);
            vT7.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T7C;
        }
        else
        {
            vT7.transform.Find("C").gameObject.SetActive(false);
        }

        if (nVar.T7 == "")
        {
            vT7.transform.Find("Text").gameObject.SetActive(false);
        }

        // Tile 8 is the last tile and uses the same branches, driven by T8 and T8C.
        if (nVar.T8 == "L")
        {
            vT8.transform.Find("L").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "Land for Sale";
        }
        else
        {
            vT8.transform.Find("L").gameObject.SetActive(false);
        }

        if (nVar.T8 == "S")
        {
            vT8.transform.Find("S").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "Wood " + nVar.T8C;
        }
        else
        {
            vT8.transform.Find("S").gameObject.SetActive(false);
        }

        if (nVar.T8 == "F")
        {
            vT8.transform.Find("F").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "Food " + nVar.T8C;
        }
        else
        {
            vT8.transform.Find("F").gameObject.SetActive(false);
        }
        
        if (nVar.T8 == "M")
        {
            vT8.transform.Find("M").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "Ore " + nVar.T8C;
        }
        else
        {
            vT8.transform.Find("M").gameObject.SetActive(false);
        }

        if (nVar.T8 == "C")
        {
            vT8.transform.Find("C").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.SetActive(true);
            vT8.transform.Find("Text").gameObject.GetComponent<Text>().text = "Gold " + nVar.T8C;
        }
        else
        {
            vT8.transform.Find("C").gameObject.SetActive(false);
        }

        // When T8 is empty, its icons are already hidden by the else branches above, so only its
        // text is turned off.
        if (nVar.T8 == "")
        {
            vT8.transform.Find("Text").gameObject.SetActive(false);
        }
    }
}
