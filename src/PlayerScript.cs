/*
 * Runs the archer side of a defense game from one MonoBehaviour, and all of its state lives in
 * members of nVar. Each frame, Update turns keys and mouse input into arrow-type choices, bottle
 * use, shots, Rolling Stone and Thunderbolt casts, and helper characters that appear by player
 * level. Timed effects run as coroutines. Bool flags (Mana, Heal, HealG, No_Arrow and the tip
 * flags) keep one chain of each kind running at a time. SetPeople counts down without end and
 * fills PeopleTip with a random offer, which the UI answers through People_Accept or
 * People_Decline, and helper clicks put their own offers into the same tip. The other public
 * methods are UI handlers that fill the shared PSTip tooltip or buy one-time passive skills with
 * Wood, Food, Ore and Gold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Steamworks;

public class PlayerScript : MonoBehaviour {
	/// <summary>
	/// Scene objects wired in the Inspector. Arm's position is the origin for the aim angle,
	/// ArmFocus is where new arrows spawn, and Arrow is the prefab whose children hold the three
	/// arrow looks.
	/// </summary>
	public GameObject Arm, ArmFocus, ArmShoot, ArrowA, Arrow, ArrowHead_Fire, ArrowHead_Frost, Fire, QNoArrows, TextDamage;
	/// <summary>
	/// Box_Status is the horizontal anchor that Start lays the actors out from, and Box_Gate bounds
	/// the stone's roll and the trap placement range.
	/// </summary>
	public GameObject Box_Status, LevelupEffect, Player, Warrior, Castle, Enemy, Stoneman, Stone, Box_Gate, Wizards, Ninja, Trap_Ground, TrapNinja_Ground, TorchFire1, TorchFire2, Quote;
	/// <summary>
	/// Bounds, in countdown ticks, for drawing the next random offer. Start and Update overwrite
	/// them from nVar.PLV for every level up to 100, so these initial values only matter above
	/// that.
	/// </summary>
	private int PeopleTime_Min = 60, PeopleTime_Max = 120;
	/// <summary>
	/// PSTip is the single tooltip shared by every hover handler. The *_Load images hold skill
	/// cooldowns in their fillAmount, where 0 means ready.
	/// </summary>
	public GameObject PS, PSTip, UseArrow, UseArrowFire, UseArrowFrost, UseBottleG, UseBottleB, UseRollingStone, RollingStone_Load, UseThunderbolt, Thunderbolt, Thunderbolt_Load;
	/// <summary>
	/// Passive skill buttons, used only to place PSTip above the hovered one.
	/// </summary>
	public GameObject PS_FastHand, PS_RapidShot, PS_HeadShot, PS_Flame, PS_BigIce, PS_Pusher, PS_Impact, PS_Focus, PS_TeamWork, PS_Energize, PS_GodBless, PS_MoreStrength, PS_Powerful, PS_MiniStun, PS_RollingStun;
	/// <summary>
	/// Roll from 1 to 3 that picks which of three shot sounds to flag.
	/// </summary>
	private int rSound;
	/// <summary>
	/// Mouse position minus the arm position, the vector used for the aim angle.
	/// </summary>
	private Vector2 Offset;
	
	public GameObject Panel_Status, Panel_Skill, Panel_Craft, BoxC, Panel_Level;
	/// <summary>
	/// Mana and Heal are true while a SetMana or SetHeal step is pending. HealG is true while a
	/// green bottle chain runs, and No_Arrow while the one-second QNoArrows bubble is up. Each flag
	/// stops a second copy from starting.
	/// </summary>
	private bool Mana, Heal, No_Arrow, HealG;
	public GameObject PeopleTip;
	/// <summary>
	/// Ticks left before SetPeople shows a random offer. At 0 nothing counts down, which happens
	/// while an offer is showing or after a helper click; values above 1 count down by one per
	/// tick.
	/// </summary>
	private int PeopleTime;
	/// <summary>
	/// Each flag is set when its tip starts and cleared when the tip's cooldown ends, so a tip
	/// cannot restart every frame while its trigger condition keeps holding.
	/// </summary>
	private bool Tip_Stoneman, Tip_Wizards_Boss, Tip_Wizards_Boss_End, Tip_Ninja;
	
	public string Steam_Name = "";
	
	/// <summary>
	/// Achievement state read from Steam in Start. Update calls SetAchievement for a milestone only
	/// while its flag is false.
	/// </summary>
	public bool aLV_10, aLV_20, aLV_30, aLV_40, aLV_50, aLV_60, aLV_70, aLV_80, aLV_90, aLV_100, aTHE_DEFENDER, aGOD_OF_DAMAGE;
    /// <summary>
    /// Set to 1 when Update requests an achievement, which makes Update call StoreStats.
    /// </summary>
    private int Update_Achievement;
	
	void Start()
	{
		// The persona name is fetched only when the Steam API reports it is initialized, and it is
		// only logged.
		if (SteamManager.Initialized)
		{
			string name = SteamFriends.GetPersonaName();
			Debug.Log("Player : " + name);
		}
		
		// Reads each achievement's unlocked state into the matching field, so Update can skip the
		// ones already earned.
		SteamUserStats.GetAchievement("LV_10", out aLV_10);
		SteamUserStats.GetAchievement("LV_20", out aLV_20);
		SteamUserStats.GetAchievement("LV_30", out aLV_30);
		SteamUserStats.GetAchievement("LV_40", out aLV_40);
		SteamUserStats.GetAchievement("LV_50", out aLV_50);
		SteamUserStats.GetAchievement("LV_60", out aLV_60);
		SteamUserStats.GetAchievement("LV_70", out aLV_70);
		SteamUserStats.GetAchievement("LV_80", out aLV_80);
		SteamUserStats.GetAchievement("LV_90", out aLV_90);
		SteamUserStats.GetAchievement("LV_100", out aLV_100);
		SteamUserStats.GetAchievement("THE_DEFENDER", out aTHE_DEFENDER);
		SteamUserStats.GetAchievement("GOD_OF_DAMAGE", out aGOD_OF_DAMAGE);
		
		// Places each actor at a fixed horizontal offset from Box_Status and keeps its own height.
		// For example, the Player sits 245 units right of Box_Status and the Castle 30 units
		// right.
		Player.transform.position = new Vector2(Box_Status.transform.position.x + 245, Player.transform.position.y);
		Warrior.transform.position = new Vector2(Box_Status.transform.position.x + 350, Warrior.transform.position.y);
		Castle.transform.position = new Vector2(Box_Status.transform.position.x + 30, Castle.transform.position.y);
		Enemy.transform.position = new Vector2(Box_Status.transform.position.x + 350, Enemy.transform.position.y);
		Stoneman.transform.position = new Vector2(Box_Status.transform.position.x + 282, Stoneman.transform.position.y);
		Wizards.transform.position = new Vector2(Box_Status.transform.position.x + 170, Wizards.transform.position.y);
		Ninja.transform.position = new Vector2(Box_Status.transform.position.x + 150, Ninja.transform.position.y);
		TorchFire1.transform.position = new Vector2(Box_Status.transform.position.x + 214, TorchFire1.transform.position.y);
		TorchFire2.transform.position = new Vector2(Box_Status.transform.position.x + 254, TorchFire2.transform.position.y);
		
		// Shows the Rolling Stone and Thunderbolt skill buttons only when those skills are owned
		// (flag 1). Update repeats these checks each frame, so a skill bought later gets its
		// button.
		if (nVar.NS_RollingStone == 1)
			UseRollingStone.SetActive(true);
		else
			UseRollingStone.SetActive(false);
		if (nVar.NS_Thunderbolt == 1)
			UseThunderbolt.SetActive(true);
		else
			UseThunderbolt.SetActive(false);
		// Parks the stone 500 units right of Box_Gate. Update moves the stone only while its x is
		// below that point, so this keeps it still until SetRollingStone brings it back.
		if (nVar.NS_RollingStone == 1)
			Stone.transform.position = new Vector2(Box_Gate.transform.position.x + 500, Stone.transform.position.y);
		
		// The warning bubble, both arrowheads and the craft hint start hidden. The bubble and hint
		// are shown by the No Arrows path in Update.
		QNoArrows.SetActive(false);
		
		ArrowHead_Fire.SetActive(false);
		ArrowHead_Frost.SetActive(false);
		Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(false);
		
		// Keeps the arm's starting position in nVar.PP.
		nVar.PP = Arm.transform.position;
		// PXP_Max is set to 12 times the square of PLV. At PLV 10 that is 12 * 10 * 10 = 1200, and
		// at PLV 11 it is 1452.
		nVar.PXP_Max = 12 * nVar.PLV * nVar.PLV;

		// Any passive skill already bought (flag 1) has its button disabled, the same state each
		// Buy_*_Click leaves after a purchase. This way the skill panel matches owned skills from
		// the first frame.
		if (nVar.PS_FastHand == 1)
			PS.transform.Find("PSFastHand").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_RapidShot == 1)
			PS.transform.Find("PSRapidShot").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_HeadShot == 1)
			PS.transform.Find("PSHeadShot").gameObject.GetComponent<Button>().interactable = false;
		
		if (nVar.PS_Flame == 1)
			PS.transform.Find("PSFlame").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_BigIce == 1)
			PS.transform.Find("PSBigIce").gameObject.GetComponent<Button>().interactable = false;
		
		if (nVar.PS_Pusher == 1)
			PS.transform.Find("PSPusher").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_Impact == 1)
			PS.transform.Find("PSImpact").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_Focus == 1)
			PS.transform.Find("PSFocus").gameObject.GetComponent<Button>().interactable = false;
		
		if (nVar.PS_TeamWork == 1)
			PS.transform.Find("PSTeamWork").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_Energize == 1)
			PS.transform.Find("PSEnergize").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_GodBless == 1)
			PS.transform.Find("PSGodBless").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_MoreStrength == 1)
			PS.transform.Find("PSMoreStrength").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_Powerful == 1)
			PS.transform.Find("PSPowerful").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_MiniStun == 1)
			PS.transform.Find("PSMiniStun").gameObject.GetComponent<Button>().interactable = false;
		if (nVar.PS_RollingStun == 1)
			PS.transform.Find("PSRollingStun").gameObject.GetComponent<Button>().interactable = false;
		
		// Both tooltips start hidden. The hover handlers, SetPeople and the helper clicks show
		// them.
		PSTip.SetActive(false);
		
		PeopleTip.SetActive(false);
		
		// Higher levels shorten the wait between random offers. Update repeats this table every
		// frame, so later draws follow the current level.
		if (nVar.PLV <= 40)
		{
			PeopleTime_Min = 90;
			PeopleTime_Max = 210;
		}
		else if (nVar.PLV <= 60)
		{
			PeopleTime_Min = 80;
			PeopleTime_Max = 180;
		}
		else if (nVar.PLV <= 80)
		{
			PeopleTime_Min = 70;
			PeopleTime_Max = 150;
		}
		else if (nVar.PLV <= 100)
		{
			PeopleTime_Min = 60;
			PeopleTime_Max = 120;
		}
		// The + 1 makes PeopleTime_Max reachable because the int Random.Range max is exclusive. At
		// PLV 40 or below, the first offer comes after 90 to 210 ticks.
		PeopleTime = Random.Range(PeopleTime_Min, PeopleTime_Max + 1);
		// SetPeople starts itself again at the end of every tick, so this single call keeps the
		// offer countdown running for the life of the component.
		StartCoroutine(SetPeople());
	}
	
	// Update is called once per frame
	void Update()
	{
		// The mouse position is stored every frame, even while paused. The aim code below and the
		// Thunderbolt placement read it.
		nVar.MP = Input.mousePosition;
		
		// Everything inside this block stops while timeScale is 0 or the game is over or won. Only
		// the stone motion at the end runs outside it, and that motion uses deltaTime, which is 0
		// while paused.
		if (Time.timeScale != 0 && !nVar.Game_Over && !nVar.Game_Win)
		{
			// Q, W and E pick the Normal, Fire and Frost arrow types. W and E need at least one
			// arrow in ArrowA, but Q does not. The arrowhead sprite changes here only while
			// nVar.PA is true; otherwise SetArm sets it from nVar.PAT when the reload ends.
			if (Input.GetKeyDown(KeyCode.Q))
			{
				nVar.PAT = "Normal";
				
				if (nVar.PA)
				{
					ArrowHead_Fire.SetActive(false);
					ArrowHead_Frost.SetActive(false);
				}
			}
			if (Input.GetKeyDown(KeyCode.W) && nVar.ArrowA > 0)
			{
				nVar.PAT = "Fire";
				
				if (nVar.PA)
				{
					ArrowHead_Fire.SetActive(true);
					ArrowHead_Frost.SetActive(false);
				}
			}
			if (Input.GetKeyDown(KeyCode.E) && nVar.ArrowA > 0)
			{
				nVar.PAT = "Frost";
				
				if (nVar.PA)
				{
					ArrowHead_Fire.SetActive(false);
					ArrowHead_Frost.SetActive(true);
				}
			}
			
			// Green bottle: each key press uses one bottle and queues its ticks, the same as the
			// Bottle_Green icon in ClickIcon.
			if (Input.GetKeyDown(KeyCode.A) && nVar.BottleG > 0)
			{
				nVar.BottleG--;
				// Each bottle adds ten ticks. Update starts the heal chain when none is running.
				nVar.UseG += 10;
				nVar.Sound_BottleG = 1;
			}
			// Blue bottle: adds 60 percent of mPMP_Max, rounded up, and then clamps to the
			// maximum. With mPMP_Max 333 the gain is ceil(199.8) = 200, and from PMP 250 the total
			// of 450 is clamped to 333.
			if (Input.GetKeyDown(KeyCode.S) && nVar.BottleB > 0)
			{
				nVar.BottleB--;
				nVar.PMP += (Mathf.CeilToInt(nVar.mPMP_Max * 0.6f));
				
				if (nVar.PMP > nVar.mPMP_Max)
					nVar.PMP = nVar.mPMP_Max;
				
				// The floating text lives under the object named Text_Damage_Store for 0.7
				// seconds. It shows the full 60 percent amount even when the clamp cut the real
				// gain.
				GameObject TextA = Instantiate (TextDamage, new Vector3(0, 0, 0), this.transform.rotation);
				TextA.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
				TextA.transform.position = new Vector2(Arm.transform.position.x - 30, Arm.transform.position.y + 50);
				
				GameObject TextRed = TextA.transform.Find("Text_Red").gameObject;
				TextRed.GetComponent<Text>().text = "+ " + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
				TextRed.GetComponent<Text>().color = new Color(0, 0.5f, 0.9f, 1);
				Destroy(TextA, 0.7f);
				
				nVar.Sound_BottleB = 1;
			}
			
			// The level-up bubble shares QNoArrows and the No_Arrow lock with the warnings. If a
			// warning is showing, PLV_Up stays 1 and the bubble appears on a later frame, once
			// SetNoArrow clears the lock.
			if (nVar.PLV_Up == 1 && !No_Arrow)
			{
				nVar.PLV_Up = 0;
				No_Arrow = true;
				QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "Level up!";
				QNoArrows.SetActive(true);
				StartCoroutine(SetNoArrow());
			}
			
			// Aim zone: the mouse must be more than 80 units right of the arm and vertically
			// between 50 above PS and 30 above ArrowA. Aiming, shooting, Space and right click all
			// work only while the mouse is inside it.
			if (nVar.MP.x > Arm.transform.position.x + 80 && nVar.MP.y <= ArrowA.transform.position.y + 30 && nVar.MP.y >= PS.transform.position.y + 50)
			{
				// With no panel open, the arm turns toward the mouse. An offset of (100, 100)
				// gives Atan2 = 45 degrees, and that angle is also kept in nVar.MAA.
				if (nVar.Panel_Mode == "")
				{
					Offset = new Vector2(nVar.MP.x - Arm.transform.position.x, nVar.MP.y - Arm.transform.position.y);
					nVar.MAA = Mathf.Atan2(Offset.y, Offset.x) * Mathf.Rad2Deg;
					
					Arm.transform.rotation = Quaternion.Euler (0, 0, nVar.MAA);
					
					ArrowHead_Fire.transform.rotation = Quaternion.Euler(ArrowHead_Fire.transform.rotation.x, ArrowHead_Fire.transform.rotation.y, 0);
				}
				
				// GetMouseButton is true on every frame the button is held, so holding it fires
				// again and again. nVar.PA, which each shot clears and SetArm sets again, limits
				// the rate.
				if (Input.GetMouseButton(0))
				{
					// A click while a panel is open closes every panel instead of shooting. The
					// exception is a pointer over a panel: inPanel_Enter sets inPanel to 1, and
					// then the click does nothing here.
					if (nVar.Panel_Mode != "" && nVar.inPanel == 0)
					{
						nVar.Panel_Mode = "";
						
						Panel_Status.SetActive(false);
						Panel_Skill.SetActive(false);
						Panel_Craft.SetActive(false);
						BoxC.SetActive(false);
						Panel_Level.SetActive(false);
					}
					else if (nVar.Panel_Mode == "" && nVar.inPanel == 0 && nVar.PA)
					{
						// Out of arrows: the type falls back to Normal, and the No Arrows bubble
						// and the craft hint show for one second. The type test accepts all three
						// types set in this class, so the arrow count decides.
						if ((nVar.PAT == "Normal" || nVar.PAT == "Fire" || nVar.PAT == "Frost") && nVar.ArrowA <= 0)
						{
							nVar.PAT = "Normal";
							
							if (!No_Arrow)
							{
								No_Arrow = true;
								QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "No Arrows";
								QNoArrows.SetActive(true);
								Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(true);
								StartCoroutine(SetNoArrow());
							}
						}
						else if ((nVar.PAT == "Fire" && nVar.PMP < 35) || (nVar.PAT == "Frost" && nVar.PMP < 55))
						{
							nVar.PAT = "Normal";
							
							if (!No_Arrow)
							{
								No_Arrow = true;
								QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "No Mana";
								QNoArrows.SetActive(true);
								StartCoroutine(SetNoArrow());
							}
						}
						else
						{
							// Clearing nVar.PA blocks further shots until SetDelay and SetArm
							// finish. Mana is spent only for Fire and Frost; a Normal shot costs
							// only the arrow.
							nVar.PA = false;
							
							if (nVar.PAT == "Fire" && nVar.PMP >= 35)
							{
								nVar.PMP -= 35;
							}
							else if (nVar.PAT == "Frost" && nVar.PMP >= 55)
							{
								nVar.PMP -= 55;
							}
						
							// Both arrowheads are hidden and the arm switches to its shooting
							// pose. SetDelay restores the focus pose after the reload.
							ArrowHead_Fire.SetActive(false);
							ArrowHead_Frost.SetActive(false);
							
							ArmFocus.SetActive(false);
							ArmShoot.SetActive(true);
							
							// The arrow prefab has one child per type. Only the child for nVar.PAT
							// stays active, and the object's tag carries the type. Every type
							// takes one arrow from ArrowA. Unity rejects tags that are not defined
							// in the project, so these three tag names must exist there.
							GameObject AArrow = Instantiate (Arrow, new Vector3(ArmFocus.transform.position.x, ArmFocus.transform.position.y, 0), this.transform.rotation);
							GameObject AN = AArrow.transform.Find("Arrow_Normal").gameObject;
							GameObject AF = AArrow.transform.Find("Arrow_Fire").gameObject;
							GameObject AR = AArrow.transform.Find("Arrow_Frost").gameObject;
							
							if (nVar.PAT == "Normal")
							{
								nVar.ArrowA--;
								AN.SetActive(true);
								AArrow.tag = "Arrow_Normal";
							}
							else
								AN.SetActive(false);
							
							if (nVar.PAT == "Fire")
							{
								nVar.ArrowA--;
								AF.SetActive(true);
								AArrow.tag = "Arrow_Fire";
							}
							else
								AF.SetActive(false);
							
							if (nVar.PAT == "Frost")
							{
								nVar.ArrowA--;
								AR.SetActive(true);
								AArrow.tag = "Arrow_Frost";
							}
							else
								AR.SetActive(false);
							
							// The int form of Random.Range excludes its maximum, so rSound is 1, 2
							// or 3 with equal chance, and each value flags one of the shot sounds.
							rSound = Random.Range(1, 4);
							if (rSound == 1)
							{
								nVar.Sound_FA1 = 1;
							}
							else if (rSound == 2)
							{
								nVar.Sound_FA2 = 1;
							}
							else if (rSound == 3)
							{
								nVar.Sound_FA3 = 1;
							}
							
							// Starts the reload chain that brings the arm back and sets nVar.PA
							// again.
							StartCoroutine(SetDelay());
						}
					}
				}
				
				// Space casts Rolling Stone for 100 mana. Below 100 mana the No Mana bubble shows
				// even if the skill is not owned. Otherwise the cast needs the skill and a
				// RollingStone_Load fill of exactly 0.
				if (Input.GetKeyDown(KeyCode.Space))
				{
					if (nVar.PMP < 100)
					{
						if (!No_Arrow)
						{
							No_Arrow = true;
							QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "No Mana";
							QNoArrows.SetActive(true);
							StartCoroutine(SetNoArrow());
						}
					}
					else if (nVar.NS_RollingStone == 1 && nVar.PMP >= 100 && RollingStone_Load.GetComponent<Image>().fillAmount == 0)
					{
						// A fill of 1 starts the cooldown. Update drains it at 0.075 per second,
						// so the stone is ready again after about 13.3 seconds.
						nVar.PMP -= 100;
						
						RollingStone_Load.GetComponent<Image>().fillAmount = 1;
						StartCoroutine(SetRollingStone());
					}
				}
				
				// Right mouse casts Thunderbolt for 175 mana. It shows the same low-mana bubble
				// and keeps its cooldown in Thunderbolt_Load's fill, which must be exactly 0 to
				// cast. Holding the button cannot cast twice, because the fill is at 1 after a
				// cast.
				if (Input.GetMouseButton(1))
				{
					if (nVar.PMP < 175)
					{
						if (!No_Arrow)
						{
							No_Arrow = true;
							QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "No Mana";
							QNoArrows.SetActive(true);
							StartCoroutine(SetNoArrow());
						}
					}
					else if (nVar.NS_Thunderbolt == 1 && nVar.PMP >= 175 && Thunderbolt_Load.GetComponent<Image>().fillAmount == 0)
					{
						nVar.PMP -= 175;
						
						// The bolt is parented under the object named Enemy, placed at the mouse x
						// and a fixed y of 117, drawn at 0.8 alpha and removed after 10 seconds.
						// Its fill of 1 drains at 0.2 per second, so the next cast can come about
						// 5 seconds later.
						GameObject ThunderboltA = Instantiate (Thunderbolt, new Vector3(0, 0, 0), this.transform.rotation);
						ThunderboltA.transform.SetParent(GameObject.Find("Enemy").transform, false);
						ThunderboltA.GetComponent<SpriteRenderer> ().sortingOrder = 0;
						ThunderboltA.transform.localScale = new Vector3(1, 1, 1);
						ThunderboltA.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
						ThunderboltA.transform.position = new Vector2(nVar.MP.x, 117);
						Destroy(ThunderboltA, 10);
						Thunderbolt_Load.GetComponent<Image>().fillAmount = 1;
						nVar.Sound_Thunder = 1;
					}
				}
			}
			
			// PLV_Effect is a one-shot request. It is reset here, and the level-up effect is shown
			// under the Player for 2 seconds, 10 left and 15 below its position.
			if (nVar.PLV_Effect == 1)
			{
				nVar.PLV_Effect = 0;
				
				GameObject LevelupEffectA = Instantiate (LevelupEffect, new Vector3(0, 0, 0), this.transform.rotation);
				LevelupEffectA.transform.SetParent(GameObject.Find("Player").transform, false);
				LevelupEffectA.GetComponent<SpriteRenderer> ().sortingOrder = 1;
				LevelupEffectA.transform.position = new Vector2(Player.transform.position.x - 10, Player.transform.position.y - 15);
				Destroy(LevelupEffectA, 2);
			}
			
			// Starts one mana step whenever mana is below the maximum and P_Mana is positive.
			// Because the Mana flag allows only one pending SetMana, mana grows by P_Mana roughly
			// every 0.1 seconds.
			if (nVar.PMP < nVar.mPMP_Max && nVar.P_Mana > 0 && !nVar.Game_Over && !Mana)
			{
				Mana = true;
				StartCoroutine(SetMana());
			}
			
			// Same pattern for C_HP with C_Heal and the Heal flag, driving SetHeal.
			if (nVar.C_HP < nVar.mC_HP_Max && nVar.C_Heal > 0 && !nVar.Game_Over && !Heal)
			{
				Heal = true;
				StartCoroutine(SetHeal());
			}
			
			// Starts the green bottle chain when ticks are queued. While HealG is true, new
			// bottles only add ticks to the running chain.
			if (nVar.UseG > 0 && !HealG)
			{
				HealG = true;
				StartCoroutine(SetUseG());
			}
			
			// From level 30 the Stoneman appears, and the stone appears only if Rolling Stone is
			// owned. Below 30 both are hidden whatever is owned.
			if (nVar.PLV >= 30)
			{
				Stoneman.SetActive(true);
				
				if (nVar.NS_RollingStone == 1)
				{
					Stone.SetActive(true);
					
					// The Stoneman tip fires when C_HP is at or below twelve twentieths of the
					// maximum, the stone is ready, nVar.DayNight is true and Boss is not 2. With a
					// maximum of 1000 the threshold is 50 * 12 = 600.
					if (nVar.C_HP <= Mathf.CeilToInt(nVar.mC_HP_Max / 20) * 12 && RollingStone_Load.GetComponent<Image>().fillAmount <= 0 && nVar.DayNight && nVar.Boss != 2 && !Tip_Stoneman)
					{
						Tip_Stoneman = true;
						StartCoroutine(SetTip_Stoneman(1));
					}
				}
				else
				{
					Stone.SetActive(false);
				}
			}
			else
			{
				Stoneman.SetActive(false);
				Stone.SetActive(false);
			}
			
			// Repeated each frame so the button appears as soon as Rolling Stone is bought through
			// People_Accept.
			if (nVar.NS_RollingStone == 1)
				UseRollingStone.SetActive(true);
			else
				UseRollingStone.SetActive(false);
			
			// Drains the Rolling Stone cooldown and clamps it at 0, because the Space handler
			// needs the fill to be exactly 0 before it casts.
			if (RollingStone_Load.GetComponent<Image>().fillAmount > 0)
			{
				RollingStone_Load.GetComponent<Image>().fillAmount -= (0.075f * Time.deltaTime);
				
				if (RollingStone_Load.GetComponent<Image>().fillAmount < 0)
					RollingStone_Load.GetComponent<Image>().fillAmount = 0;
			}
			
			// From level 50 the Wizards appear. The first branch shows the boss tip when GLVR is
			// 100, GLVC is 3, Boss is 1 and DayNight_Circle has reached 0.95. The second branch
			// plays the win exchange once Boss is 2.
			if (nVar.PLV >= 50)
			{
				Wizards.SetActive(true);
				
				if (nVar.GLVR == 100 && nVar.GLVC == 3 && nVar.Boss == 1 && nVar.DayNight_Circle >= 0.95 && !Tip_Wizards_Boss)
				{
					Tip_Wizards_Boss = true;
					StartCoroutine(SetTip_Wizards_Boss(1));
				}
				else if (nVar.GLVR == 100 && nVar.Boss == 2 && !Tip_Wizards_Boss && !Tip_Wizards_Boss_End)
				{
					Tip_Wizards_Boss = true;
					Tip_Wizards_Boss_End = true;
					StartCoroutine(SetTip_Wizards_Boss(3));
				}
			}
			else
				Wizards.SetActive(false);
			
			if (nVar.NS_Thunderbolt == 1)
				UseThunderbolt.SetActive(true);
			else
				UseThunderbolt.SetActive(false);
			
			// Drains the Thunderbolt cooldown at 0.2 per second, about 5 seconds from full.
			if (Thunderbolt_Load.GetComponent<Image>().fillAmount > 0)
				Thunderbolt_Load.GetComponent<Image>().fillAmount -= (0.2f * Time.deltaTime);
			
			// From level 60 the Ninja appears. Its tip can start only while DayNight_Circle is
			// inside the window from 0.5 to 0.53 and Boss is not 2.
			if (nVar.PLV >= 60)
			{
				Ninja.SetActive(true);
				
				if (nVar.DayNight_Circle >= 0.5f && nVar.DayNight_Circle <= 0.53f && nVar.Boss != 2 && !Tip_Ninja)
				{
					Tip_Ninja = true;
					StartCoroutine(SetTip_Ninja(1));
				}
			}
			else
				Ninja.SetActive(false);
			
			// Same table as in Start, kept current so the next draw in People_Decline or
			// People_Accept uses the range for the present level.
			if (nVar.PLV <= 40)
			{
				PeopleTime_Min = 90;
				PeopleTime_Max = 210;
			}
			else if (nVar.PLV <= 60)
			{
				PeopleTime_Min = 80;
				PeopleTime_Max = 180;
			}
			else if (nVar.PLV <= 80)
			{
				PeopleTime_Min = 70;
				PeopleTime_Max = 150;
			}
			else if (nVar.PLV <= 100)
			{
				PeopleTime_Min = 60;
				PeopleTime_Max = 120;
			}
			
			// Keeps the bubble 40 right of and 50 above ArmFocus, and keeps it upright.
			QNoArrows.transform.position = new Vector2(ArmFocus.transform.position.x + 40, ArmFocus.transform.position.y + 50);
			QNoArrows.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			
			// Each milestone from 10 to 100 requests its achievement once PLV reaches it and its
			// cached flag is false. Several can be requested in the same frame: jumping to PLV 25
			// requests both LV_10 and LV_20.
			if (nVar.PLV >= 10 && !aLV_10)
			{
                SteamUserStats.SetAchievement("LV_10");
                Update_Achievement = 1;
			}
			
			if (nVar.PLV >= 20 && !aLV_20)
			{
                SteamUserStats.SetAchievement("LV_20");
                Update_Achievement = 1;
			}
			
			if (nVar.PLV >= 30 && !aLV_30)
			{
                SteamUserStats.SetAchievement("LV_30");
                Update_Achievement = 1;
			}
			
			if (nVar.PLV >= 40 && !aLV_40)
			{
                SteamUserStats.SetAchievement("LV_40");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 50 && !aLV_50)
			{
                SteamUserStats.SetAchievement("LV_50");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 60 && !aLV_60)
			{
                SteamUserStats.SetAchievement("LV_60");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 70 && !aLV_70)
			{
                SteamUserStats.SetAchievement("LV_70");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 80 && !aLV_80)
			{
                SteamUserStats.SetAchievement("LV_80");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 90 && !aLV_90)
			{
                SteamUserStats.SetAchievement("LV_90");
                Update_Achievement = 1;
			}

			if (nVar.PLV >= 100 && !aLV_100)
			{
                SteamUserStats.SetAchievement("LV_100");
                Update_Achievement = 1;
			}
			
			// THE_DEFENDER follows Boss reaching 2, the same state that starts the win exchange
			// above.
			if (nVar.Boss == 2 && !aTHE_DEFENDER)
			{
                SteamUserStats.SetAchievement("THE_DEFENDER");
                Update_Achievement = 1;
			}
			
			// GOD_OF_DAMAGE needs nVar.mAD of at least 7000.
			if (nVar.mAD >= 7000 && !aGOD_OF_DAMAGE)
			{
                SteamUserStats.SetAchievement("GOD_OF_DAMAGE");
                Update_Achievement = 1;
			}
			
			// StoreStats sends the requested achievements to Steam; SetAchievement alone changes
			// only the local state.
			if (Update_Achievement == 1)
                SteamUserStats.StoreStats();
		}
		
		// Runs even when the block above is skipped. The stone moves right at 450 units per second
		// and fades in at 1.5 alpha per second until it passes 500 right of Box_Gate. If that stop
		// point is 900 units ahead, the roll takes 2 seconds and the fade ends after about 0.67
		// seconds.
		if (nVar.NS_RollingStone == 1 && Stone.transform.position.x < Box_Gate.transform.position.x + 500)
		{
			if (Stone.GetComponent<SpriteRenderer>().color.a < 1)
				Stone.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Stone.GetComponent<SpriteRenderer>().color.a + (1.5f * Time.deltaTime));
			
			Stone.transform.position = new Vector2(Stone.transform.position.x + (450 * Time.deltaTime), Stone.transform.position.y);
		}
	}
	
	/// <summary>
	/// Reload: after nVar.mPR seconds the arm returns to its aiming pose, and SetArm then adds 0.1
	/// seconds. So the gap between shots with the button held is about mPR + 0.1 seconds, for
	/// example 0.7 seconds with mPR 0.6, plus frame timing.
	/// </summary>
	IEnumerator SetDelay()
	{
		yield return new WaitForSeconds(nVar.mPR);
		
		ArmFocus.SetActive(true);
		ArmShoot.SetActive(false);

		StartCoroutine(SetArm());
	}
	
	/// <summary>
	/// Shows the arrowhead for whatever type is chosen now, which can differ from the type just
	/// fired if Q, W, E or an icon was used during the reload. It then sets nVar.PA so Update can
	/// fire again.
	/// </summary>
	IEnumerator SetArm()
	{
		yield return new WaitForSeconds(0.1f);
		
		if (nVar.PAT == "Normal")
		{
			ArrowHead_Fire.SetActive(false);
			ArrowHead_Frost.SetActive(false);
		}
		else if (nVar.PAT == "Fire")
		{
			ArrowHead_Fire.SetActive(true);
			ArrowHead_Frost.SetActive(false);
		}
		else if (nVar.PAT == "Frost")
		{
			ArrowHead_Fire.SetActive(false);
			ArrowHead_Frost.SetActive(true);
		}
		
		nVar.PA = true;
	}
	
	/// <summary>
	/// Adds P_Mana once after 0.1 seconds, clamped to mPMP_Max, and then clears Mana so Update can
	/// start the next step. With P_Mana 3 that is about 30 mana per second, and from PMP 248 of 250
	/// the step goes straight to 250.
	/// </summary>
	IEnumerator SetMana()
	{
		yield return new WaitForSeconds(0.1f);
		
		if (nVar.PMP + nVar.P_Mana >= nVar.mPMP_Max)
		{
			nVar.PMP = nVar.mPMP_Max;
		}
		else
		{
			nVar.PMP += nVar.P_Mana;
		}
		
		Mana = false;
	}
	
	/// <summary>
	/// Same single step for C_HP: waits 0.1 seconds, adds C_Heal clamped to mC_HP_Max, then clears
	/// Heal so Update can queue another.
	/// </summary>
	IEnumerator SetHeal()
	{
		yield return new WaitForSeconds(0.1f);
		
		if (nVar.C_HP + nVar.C_Heal >= nVar.mC_HP_Max)
		{
			nVar.C_HP = nVar.mC_HP_Max;
		}
		else
		{
			nVar.C_HP += nVar.C_Heal;
		}
		
		if (nVar.C_HP > nVar.mC_HP_Max)
			nVar.C_HP = nVar.mC_HP_Max;
		
		Heal = false;
	}
	
	/// <summary>
	/// Each call waits, spends one queued tick, heals and then starts itself again. When UseG
	/// reaches 0 it clears HealG instead, which ends the chain and lets Update start a new one when
	/// more bottles are used.
	/// </summary>
	IEnumerator SetUseG()
	{
		yield return new WaitForSeconds(0.5f);
		
		// UseG counts the ticks left and HealG holds one chain at a time, so one potion gives 10
		// ticks half a second apart, about 50 percent over 5 seconds.
		if (nVar.UseG >= 1)
		{
			nVar.UseG--;
			
			// The heal per tick is a twentieth of mC_HP_Max, rounded up. With a maximum of 1000
			// that is 50 per tick, and C_HP is then clamped to the maximum.
			int Plus = Mathf.CeilToInt(nVar.mC_HP_Max / 20);
			nVar.C_HP += Plus;
			
			if (nVar.C_HP > nVar.mC_HP_Max)
				nVar.C_HP = nVar.mC_HP_Max;
			
			// Green floating text near the Warrior shows the nominal heal for 0.7 seconds, even
			// when the clamp gave less.
			GameObject TextA = Instantiate (TextDamage, new Vector3(0, 0, 0), this.transform.rotation);
			TextA.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
			TextA.transform.position = new Vector2(Warrior.transform.position.x - 60, Warrior.transform.position.y + 50);
			
			GameObject TextRed = TextA.transform.Find("Text_Red").gameObject;
			TextRed.GetComponent<Text>().text = "+ " + Plus;
			TextRed.GetComponent<Text>().color = new Color(0.3f, 0.8f, 0f, 1);
			Destroy(TextA, 0.7f);
			
			StartCoroutine(SetUseG());
		}
		else
			HealG = false;
	}
	
	/// <summary>
	/// Ends the QNoArrows bubble after 1 second, whichever message it showed, hides the craft hint
	/// and clears the No_Arrow lock. The warnings and the level-up bubble all wait on this lock.
	/// </summary>
	IEnumerator SetNoArrow()
	{
		yield return new WaitForSeconds(1f);
		
		QNoArrows.SetActive(false);
		Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(false);
		No_Arrow = false;
	}
	
	/// <summary>
	/// Step 1 shows the bubble for 3.5 seconds. Step 2 hides it and waits 5 more seconds before
	/// clearing Tip_Stoneman, so while its condition holds the tip repeats at most every 8.5
	/// seconds.
	/// </summary>
	IEnumerator SetTip_Stoneman(int step)
	{
		if (step == 1)
		{
			Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(true);
			
			// The width is set each time because step 4 of SetTip_Wizards_Boss reuses the same
			// bubble at 130 wide.
			Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(150, Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta.y);
			
			Quote.transform.Find("Tip_Stoneman").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Push them, then heal";
			
			yield return new WaitForSeconds(3.5f);
			StartCoroutine(SetTip_Stoneman(2));
		}
		else if (step == 2)
		{
			Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(false);
			
			yield return new WaitForSeconds(5);
			Tip_Stoneman = false;
		}
	}
	
	/// <summary>
	/// The steps are chained bubbles. 1 and 2 show and hide the boss tip and then cool down.
	/// 3, 4 and 5 are the win exchange shown by the ninja, then the stone man, then the wizard,
	/// about 3 seconds each.
	/// </summary>
	IEnumerator SetTip_Wizards_Boss(int step)
	{
		if (step == 1)
		{
			Quote.transform.Find("Tip_Wizard").gameObject.SetActive(true);
			
			Quote.transform.Find("Tip_Wizard").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Focus that BOSS!";

			yield return new WaitForSeconds(3.5f);
			// Each step starts the next as a new coroutine, so the chain keeps going across waits
			// without a loop.
			StartCoroutine(SetTip_Wizards_Boss(2));
		}
		else if (step == 2)
		{
			Quote.transform.Find("Tip_Wizard").gameObject.SetActive(false);

			yield return new WaitForSeconds(5);
			// If its condition still holds, the boss tip can show again 3.5 + 5 = 8.5 seconds
			// after it started.
			Tip_Wizards_Boss = false;
		}
		else if (step == 3)
		{
			Quote.transform.Find("Tip_Ninja").gameObject.SetActive(true);
			
			Quote.transform.Find("Tip_Ninja").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Yeah!";

			yield return new WaitForSeconds(3f);
			StartCoroutine(SetTip_Wizards_Boss(4));
		}
		else if (step == 4)
		{
			Quote.transform.Find("Tip_Ninja").gameObject.SetActive(false);
			Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(true);
			
			// Narrows the shared Stoneman bubble to 130 for the shorter text; SetTip_Stoneman sets
			// it back to 150 when its own tip shows.
			Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(130, Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta.y);
			Quote.transform.Find("Tip_Stoneman").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "We Win";
			
			yield return new WaitForSeconds(3);
			StartCoroutine(SetTip_Wizards_Boss(5));
		}
		else if (step == 5)
		{
			Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(false);
			Quote.transform.Find("Tip_Wizard").gameObject.SetActive(true);
			Quote.transform.Find("Tip_Wizard").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Good Job";
			
			yield return new WaitForSeconds(3);
			Quote.transform.Find("Tip_Wizard").gameObject.SetActive(false);
			// Only Tip_Wizards_Boss is cleared here. Tip_Wizards_Boss_End stays true, and with
			// Boss at 2 the boss tip's Boss == 1 test fails, so neither branch in Update runs
			// again.
			Tip_Wizards_Boss = false;
		}
	}
	
	/// <summary>
	/// Same show-then-cooldown pattern as the Stoneman tip: 3.5 seconds visible, then 5 seconds
	/// before Tip_Ninja clears.
	/// </summary>
	IEnumerator SetTip_Ninja(int step)
	{
		if (step == 1)
		{
			Quote.transform.Find("Tip_Ninja").gameObject.SetActive(true);
			
			Quote.transform.Find("Tip_Ninja").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Make more trap";

			yield return new WaitForSeconds(3.5f);
			StartCoroutine(SetTip_Ninja(2));
		}
		else if (step == 2)
		{
			Quote.transform.Find("Tip_Ninja").gameObject.SetActive(false);

			yield return new WaitForSeconds(5);
			Tip_Ninja = false;
		}
	}
	
	/// <summary>
	/// Closes whatever offer is showing, a helper's included, and restarts the random countdown
	/// from a new draw in the current level's range.
	/// </summary>
	public void People_Decline()
	{
		PeopleTip.SetActive(false);
		PeopleTime = Random.Range(PeopleTime_Min, PeopleTime_Max + 1);
		
		nVar.Sound_Click = 1;
	}
	
	/// <summary>
	/// Accepts only when all four stocks cover the quoted price. Otherwise it plays the cancel
	/// sound and leaves the offer open and the countdown at 0.
	/// </summary>
	public void People_Accept()
	{
		if (nVar.Wood >= nVar.PeopleWood && nVar.Food >= nVar.PeopleFood && nVar.Ore >= nVar.PeopleOre && nVar.Gold >= nVar.PeopleGold)
		{
			nVar.Wood -= nVar.PeopleWood;
			nVar.Food -= nVar.PeopleFood;
			nVar.Ore -= nVar.PeopleOre;
			nVar.Gold -= nVar.PeopleGold;
			
			// The effect depends on which offer last filled nVar.PeopleAdd. SetPeople sets Damage
			// or HP with PeopleAddVar as the amount, and the helper clicks set RollingStone,
			// Thunderbolt or Trap with PeopleAddVar 0.
			if (nVar.PeopleAdd == "Damage")
				nVar.BaseDamage += nVar.PeopleAddVar;
			else if (nVar.PeopleAdd == "HP")
				nVar.BaseHP += nVar.PeopleAddVar;
			else if (nVar.PeopleAdd == "RollingStone")
				nVar.NS_RollingStone = 1;
			else if (nVar.PeopleAdd == "Thunderbolt")
				nVar.NS_Thunderbolt = 1;
			else if (nVar.PeopleAdd == "Trap")
			{
				// Range(1, 4) gives 1 to 3, so one accept in three places a ninja trap lasting 400
				// seconds, between 500 right of Box_Status and 550 left of Box_Gate. The others
				// place a ground trap lasting 320 seconds, between 450 right of Box_Status and 100
				// left of Box_Gate. The float form of Random.Range includes both ends.
				if (Random.Range(1, 4) == 3)
				{
					GameObject Trap = Instantiate(TrapNinja_Ground, new Vector3(0, 0, 0), this.transform.rotation);
					Trap.transform.SetParent(GameObject.Find("Enemy").transform, false);
					Trap.transform.position = new Vector2(Random.Range(Box_Status.transform.position.x + 500, Box_Gate.transform.position.x - 550), Warrior.transform.position.y);
					Destroy(Trap, 400);
				}
				else
				{
					GameObject Trap = Instantiate(Trap_Ground, new Vector3(0, 0, 0), this.transform.rotation);
					Trap.transform.SetParent(GameObject.Find("Enemy").transform, false);
					Trap.transform.position = new Vector2(Random.Range(Box_Status.transform.position.x + 450, Box_Gate.transform.position.x - 100), Warrior.transform.position.y);
					Destroy(Trap, 320);
				}
			}
			
			// Every successful accept restarts the random countdown, helper purchases included.
			PeopleTip.SetActive(false);
			PeopleTime = Random.Range(PeopleTime_Min, PeopleTime_Max + 1);
			
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Ticks every 0.98 seconds of scaled time, so it stops while timeScale is 0. Above 1 it counts
	/// down. At 1 it builds an offer and sets the count to 0, which holds the countdown until
	/// Decline or Accept draws a new one.
	/// </summary>
	IEnumerator SetPeople()
	{
		yield return new WaitForSeconds(0.98f);
		
		if (PeopleTime > 1)
			PeopleTime--;
		else if (PeopleTime == 1)
		{
			PeopleTime = 0;
			
			// Range(1, 3) returns 1 or 2 with equal chance: a Blacksmith damage offer or a People
			// HP offer.
			int rPeople = Random.Range(1, 3);
			if (rPeople == 1)
			{
				// nVar.PLV / 3 is integer division, so the result is already whole before
				// CeilToInt, and the upper bound is inclusive through the + 1. For example, at PLV
				// 31 the bonus is 5 to 20.
				rPeople = Random.Range(5, 10 + Mathf.CeilToInt(nVar.PLV / 3) + 1);
				// Levels 95 to 99 add 6 and level 100 adds 15 on top of the draw. Levels 95 to 99
				// are matched before level 100, so the two bonuses never stack.
				if (nVar.PLV >= 95 && nVar.PLV < 100)
					rPeople += 6;
				else if (nVar.PLV == 100)
					rPeople += 15;
				
				nVar.PeopleAdd = "Damage";
				nVar.PeopleAddVar = rPeople;
				
				// The price grows linearly with the amount. A bonus of 10 costs 660 wood, 280
				// food, 170 ore and 350 gold.
				nVar.PeopleWood = rPeople * 66;
				nVar.PeopleFood = rPeople * 28;
				nVar.PeopleOre = rPeople * 17;
				nVar.PeopleGold = rPeople * 35;
				
				PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Blacksmith";
				PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Can upgrade your better weapons";
				PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "Base Damage +" + rPeople;
			}
			else if (rPeople == 2)
			{
				// HP amount, from 25 up to 50 + 4 * PLV inclusive. At PLV 20 that is 25 to 130.
				// Levels 95 to 99 add 60 and level 100 adds 150.
				rPeople = Random.Range(25, 50 + Mathf.CeilToInt(nVar.PLV * 4) + 1);
				if (nVar.PLV >= 95 && nVar.PLV < 100)
					rPeople += 60;
				else if (nVar.PLV == 100)
					rPeople += 150;
				
				nVar.PeopleAdd = "HP";
				nVar.PeopleAddVar = rPeople;
				
				// A bonus of 100 HP costs 700 wood, 500 food, 300 ore and 400 gold.
				nVar.PeopleWood = rPeople * 7;
				nVar.PeopleFood = rPeople * 5;
				nVar.PeopleOre = rPeople * 3;
				nVar.PeopleGold = rPeople * 4;
				
				PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "People";
				PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Can upgrade warrior clothes";
				PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "Warrior Max HP +" + rPeople;
			}
			
			// Shows the prices just stored, so the numbers the player sees are the numbers
			// People_Accept checks.
			PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
			PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
			PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
			PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
			
			// The cost rows and the remark are turned on again because the PSTip-style layouts
			// elsewhere may hide them. The offer then stays visible until Decline or a successful
			// Accept.
			PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
			PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
			PeopleTip.transform.Find("Food").gameObject.SetActive(true);
			PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
			PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
			PeopleTip.SetActive(true);
		}

		// Starts the next tick on every pass, whether or not an offer was built.
		StartCoroutine(SetPeople());
	}
	
	/// <summary>
	/// Works only before Rolling Stone is owned. It replaces whatever offer is in PeopleTip with
	/// the fixed price of 750 wood, 600 food, 350 ore and 500 gold. Setting PeopleTime to 0 halts
	/// the random countdown so SetPeople cannot overwrite the offer; People_Accept or
	/// People_Decline restarts it.
	/// </summary>
	public void Stoneman_Click()
	{
		if (nVar.NS_RollingStone == 0)
		{
			nVar.PeopleAdd = "RollingStone";
			nVar.PeopleAddVar = 0;
			
			nVar.PeopleWood = 750;
			nVar.PeopleFood = 600;
			nVar.PeopleOre = 350;
			nVar.PeopleGold = 500;
			
			PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Stone Man";
			PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Will give you a special skill";
			PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "Special Skill: Rolling Stone";
			
			PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
			PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
			PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
			PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
			
			PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
			PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
			PeopleTip.transform.Find("Food").gameObject.SetActive(true);
			PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
			PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
			PeopleTip.SetActive(true);
			
			nVar.Sound_Click = 1;
			PeopleTime = 0;
		}
	}
	
	/// <summary>
	/// Same as Stoneman_Click, for Thunderbolt at 1450 wood, 1750 food, 1950 ore and 1500 gold, and
	/// only until Thunderbolt is owned.
	/// </summary>
	public void Wizards_Click()
	{
		if (nVar.NS_Thunderbolt == 0)
		{
			nVar.PeopleAdd = "Thunderbolt";
			nVar.PeopleAddVar = 0;
			
			nVar.PeopleWood = 1450;
			nVar.PeopleFood = 1750;
			nVar.PeopleOre = 1950;
			nVar.PeopleGold = 1500;
			
			PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Wizards";
			PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Will give you a special skill";
			PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "Special Skill: Thunderbolt";
			
			PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
			PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
			PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
			PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
			
			PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
			PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
			PeopleTip.transform.Find("Food").gameObject.SetActive(true);
			PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
			PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
			PeopleTip.SetActive(true);
			
			nVar.Sound_Click = 1;
			PeopleTime = 0;
		}
	}
	
	/// <summary>
	/// Unlike the other helpers, the trap offer has no owned check, so it can be bought again and
	/// again, and each accept places one trap. It needs no food or ore. It also holds the random
	/// countdown at 0 until answered.
	/// </summary>
	public void Ninja_Click()
	{
		nVar.PeopleAdd = "Trap";
		nVar.PeopleAddVar = 0;
		
		nVar.PeopleWood = 250;
		nVar.PeopleFood = 0;
		nVar.PeopleOre = 0;
		nVar.PeopleGold = 200;
		
		PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Ninja";
		PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Will do something for you";
		PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "Make a random trap";
		
		PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
		PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
		PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
		PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
		
		PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
		PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
		PeopleTip.transform.Find("Food").gameObject.SetActive(true);
		PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
		PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
		PeopleTip.SetActive(true);
		
		nVar.Sound_Click = 1;
		PeopleTime = 0;
	}
	
	/// <summary>
	/// Icon clicks do what the Q, W, E, A and S keys do, chosen by the name of the UI object the
	/// EventSystem has selected. They do not check timeScale, and only the bottle icons check
	/// Game_Over, because this handler runs outside Update's pause and game-end test.
	/// </summary>
	public void ClickIcon() {
		if (EventSystem.current.currentSelectedGameObject.name == "Arrow")
		{
			nVar.PAT = "Normal";
			
			if (nVar.PA)
			{
				ArrowHead_Fire.SetActive(false);
				ArrowHead_Frost.SetActive(false);
			}
		}

		// As with the W and E keys, Fire and Frost can be picked only while ArrowA is above 0; the
		// mana check happens when firing.
		if (EventSystem.current.currentSelectedGameObject.name == "Arrow_Fire" && nVar.ArrowA > 0)
		{
			nVar.PAT = "Fire";
			
			if (nVar.PA)
			{
				ArrowHead_Fire.SetActive(true);
				ArrowHead_Frost.SetActive(false);
			}
		}
		
		if (EventSystem.current.currentSelectedGameObject.name == "Arrow_Frost" && nVar.ArrowA > 0)
		{
			nVar.PAT = "Frost";
			
			if (nVar.PA)
			{
				ArrowHead_Fire.SetActive(false);
				ArrowHead_Frost.SetActive(true);
			}
		}
		
		// Each green bottle queues 10 heal ticks for SetUseG, which Update starts if no chain is
		// running.
		if (EventSystem.current.currentSelectedGameObject.name == "Bottle_Green" && !nVar.Game_Over && nVar.BottleG > 0)
		{
			nVar.BottleG--;
			nVar.UseG += 10;
			nVar.Sound_BottleG = 1;
		}
		
		if (EventSystem.current.currentSelectedGameObject.name == "Bottle_Blue" && !nVar.Game_Over && nVar.BottleB > 0)
		{
			nVar.BottleB--;
			nVar.PMP += (Mathf.CeilToInt(nVar.mPMP_Max * 0.6f));
			
			if (nVar.PMP > nVar.mPMP_Max)
				nVar.PMP = nVar.mPMP_Max;
			
			// Same floating text as the S key, placed at the arm's x rather than 30 to its left.
			GameObject TextA = Instantiate (TextDamage, new Vector3(0, 0, 0), this.transform.rotation);
			TextA.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
			TextA.transform.position = new Vector2(Arm.transform.position.x, Arm.transform.position.y + 50);
			
			GameObject TextRed = TextA.transform.Find("Text_Red").gameObject;
			TextRed.GetComponent<Text>().text = "+ " + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
			TextRed.GetComponent<Text>().color = new Color(0, 0.5f, 0.9f, 1);
			Destroy(TextA, 0.7f);
			
			nVar.Sound_BottleB = 1;
		}
	}
	
	/// <summary>
	/// While inPanel is 1, Update's left-click handling neither closes panels nor fires, so clicks
	/// inside a panel reach only its controls.
	/// </summary>
	public void inPanel_Enter()
	{
		nVar.inPanel = 1;
	}
	
	/// <summary>
	/// Resets the flag so clicks in the aim zone can close panels and fire again.
	/// </summary>
	public void inPanel_Exit()
	{
		nVar.inPanel = 0;
	}
	
	/// <summary>
	/// Fills the shared PSTip for the plain Arrow icon: a 350 by 90 box placed 210 right of the
	/// icon, with the remark cleared and all four cost rows hidden.
	/// </summary>
	public void UseArrow_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Arrow";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Shoot to enemy";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 90);
		PSTip.transform.position = new Vector2(UseArrow.transform.position.x + 210, UseArrow.transform.position.y);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(false);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	/// <summary>
	/// Each *_Exit hides the one shared PSTip, so only one tooltip shows at a time, and the next
	/// *_Enter rewrites all of its fields.
	/// </summary>
	public void UseArrow_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Fire Arrow tip: a taller 350 by 110 box, shifted 10 down, that holds the mana remark.
	/// </summary>
	public void UseArrowFire_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Fire Arrow";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Shoot to enemy and burn in areas";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
		PSTip.transform.position = new Vector2(UseArrowFire.transform.position.x + 210, UseArrowFire.transform.position.y - 10);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(true);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: 35 Mana";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseArrowFire_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Frost Arrow tip with the same taller layout as the Fire Arrow tip.
	/// </summary>
	public void UseArrowFrost_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Frost Arrow";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Shoot to enemy and make slow in areas";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
		PSTip.transform.position = new Vector2(UseArrowFrost.transform.position.x + 210, UseArrowFrost.transform.position.y - 10);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(true);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: 55 Mana";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseArrowFrost_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Green bottle tip. Head, detail and remark are the only rows shown, with the costs hidden.
	/// </summary>
	public void UseBottleG_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Green Bottle";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "5% Health regeneration for 10 times";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
		PSTip.transform.position = new Vector2(UseBottleG.transform.position.x + 210, UseBottleG.transform.position.y - 10);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(true);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*This effect will stop when enemy attack";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseBottleG_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Blue bottle tip in the short 90 layout, with no remark.
	/// </summary>
	public void UseBottleB_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Blue Bottle";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Restore 60% of Mana";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 90);
		PSTip.transform.position = new Vector2(UseBottleB.transform.position.x + 210, UseBottleB.transform.position.y);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(false);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseBottleB_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Rolling Stone tip in the taller layout; like the other skill tips it shows text only, with
	/// no costs.
	/// </summary>
	public void UseRollingStone_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Rolling Stone";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Create rolling stone to the enemy";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
		PSTip.transform.position = new Vector2(UseRollingStone.transform.position.x + 210, UseRollingStone.transform.position.y - 10);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(true);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: 150 Mana (Press space bar to use)";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseRollingStone_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Thunderbolt tip in the same taller layout.
	/// </summary>
	public void UseThunderbolt_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Thunderbolt";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Create lightning on the area";
		
		PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
		PSTip.transform.position = new Vector2(UseThunderbolt.transform.position.x + 210, UseThunderbolt.transform.position.y - 10);
		
		PSTip.transform.Find("Remark").gameObject.SetActive(true);
		PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: 250 Mana (Right click to use)";
		PSTip.transform.Find("Wood").gameObject.SetActive(false);
		PSTip.transform.Find("Food").gameObject.SetActive(false);
		PSTip.transform.Find("Ore").gameObject.SetActive(false);
		PSTip.transform.Find("Gold").gameObject.SetActive(false);
		
		PSTip.SetActive(true);
	}
	
	public void UseThunderbolt_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Passive skill tooltip with two layouts. When the skill is not owned, a 300 by 180 box sits
	/// 112 above the button with a requirement remark and the four costs. When it is owned, a 300
	/// by 90 box sits 68 above the button with only head and detail. The cost strings repeat the
	/// numbers tested in Buy_FastHand_Click, so a price change needs both.
	/// </summary>
	public void Buy_FastHand_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Fast Hand";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Archer attack speed -0.05s";
		
		if (nVar.PS_FastHand == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Bow Master Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "950";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_FastHand_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Buys only when the skill is not owned, all four stocks suffice and nVar.spPR is at least 15,
	/// which the tip shows as the Bow Master Lv.15 requirement. On success the open tip switches to
	/// its owned layout, the costs are taken, the flag is set and the button disabled, as Start
	/// does for owned skills. Otherwise the cancel sound plays.
	/// </summary>
	public void Buy_FastHand_Click()
	{
		if (nVar.PS_FastHand == 0 && nVar.Wood >= 750 && nVar.Food >= 950 && nVar.Ore >= 450 && nVar.Gold >= 500 && nVar.spPR >= 15)
		{
			// The pointer is still over the button after the click, so the tip is switched to the
			// owned layout here rather than waiting for the next hover.
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 750;
			nVar.Food -= 950;
			nVar.Ore -= 450;
			nVar.Gold -= 500;
			nVar.PS_FastHand = 1;
			// The PS_FastHand == 0 test already blocks a second purchase; the disabled button
			// shows the skill as owned.
			PS.transform.Find("PSFastHand").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Same two layouts as Buy_FastHand_Enter, with Rapid Shot's costs of 2000 wood, 1750 food, 500
	/// ore and 1000 gold.
	/// </summary>
	public void Buy_RapidShot_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Rapid Shot";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Archer attack speed -0.05s";
		
		if (nVar.PS_RapidShot == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Passive Skill: Fast Hand";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "2000";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_RapidShot_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Rapid Shot needs Fast Hand to be owned rather than a skill level, and otherwise follows the
	/// same flow as Buy_FastHand_Click.
	/// </summary>
	public void Buy_RapidShot_Click()
	{
		if (nVar.PS_RapidShot == 0 && nVar.Wood >= 2000 && nVar.Food >= 1750 && nVar.Ore >= 500 && nVar.Gold >= 1000 && nVar.PS_FastHand >= 1)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 2000;
			nVar.Food -= 1750;
			nVar.Ore -= 500;
			nVar.Gold -= 1000;
			nVar.PS_RapidShot = 1;
			PS.transform.Find("PSRapidShot").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Head Shot tooltip, with costs of 1000 wood, 750 food, 450 ore and 500 gold when not owned.
	/// </summary>
	public void Buy_HeadShot_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Head Shot";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase all damage +50%";
		
		if (nVar.PS_HeadShot == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Arrow Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_HeadShot_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spAD of at least 15, shown in the tip as Arrow Lv.15.
	/// </summary>
	public void Buy_HeadShot_Click()
	{
		if (nVar.PS_HeadShot == 0 && nVar.Wood >= 1000 && nVar.Food >= 750 && nVar.Ore >= 450 && nVar.Gold >= 500 && nVar.spAD >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 1000;
			nVar.Food -= 750;
			nVar.Ore -= 450;
			nVar.Gold -= 500;
			nVar.PS_HeadShot = 1;
			PS.transform.Find("PSHeadShot").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Flame tooltip, with costs of 650 wood, 750 food, 850 ore and 500 gold.
	/// </summary>
	public void Buy_Flame_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Flame";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase burn damage +20%";
		
		if (nVar.PS_Flame == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Fire Arrow Lv.10";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "650";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Flame_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spAF of at least 10, which matches the Lv.10 in the tip rather than the 15 that
	/// most skills use.
	/// </summary>
	public void Buy_Flame_Click()
	{
		if (nVar.PS_Flame == 0 && nVar.Wood >= 650 && nVar.Food >= 750 && nVar.Ore >= 850 && nVar.Gold >= 500 && nVar.spAF >= 10)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 650;
			nVar.Food -= 750;
			nVar.Ore -= 850;
			nVar.Gold -= 500;
			nVar.PS_Flame = 1;
			PS.transform.Find("PSFlame").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// BigIce tooltip, with costs of 500 wood, 500 food, 850 ore and 450 gold.
	/// </summary>
	public void Buy_BigIce_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "BigIce";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase area to block enemies";
		
		if (nVar.PS_BigIce == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Frost Arrow Lv.10";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_BigIce_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spAR of at least 10, shown in the tip as Frost Arrow Lv.10.
	/// </summary>
	public void Buy_BigIce_Click()
	{
		if (nVar.PS_BigIce == 0 && nVar.Wood >= 500 && nVar.Food >= 500 && nVar.Ore >= 850 && nVar.Gold >= 450 && nVar.spAR >= 10)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 500;
			nVar.Food -= 500;
			nVar.Ore -= 850;
			nVar.Gold -= 450;
			nVar.PS_BigIce = 1;
			PS.transform.Find("PSBigIce").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Pusher tooltip, with costs of 500 wood, 750 food, 250 ore and 450 gold.
	/// </summary>
	public void Buy_Pusher_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Pusher";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Arrow make enemy little knock back";
		
		if (nVar.PS_Pusher == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: Archer Lv.25";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "250";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Pusher_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Gated on the player level itself, PLV of at least 25, rather than a skill level.
	/// </summary>
	public void Buy_Pusher_Click()
	{
		if (nVar.PS_Pusher == 0 && nVar.Wood >= 500 && nVar.Food >= 750 && nVar.Ore >= 250 && nVar.Gold >= 450 && nVar.PLV >= 25)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 500;
			nVar.Food -= 750;
			nVar.Ore -= 250;
			nVar.Gold -= 450;
			nVar.PS_Pusher = 1;
			PS.transform.Find("PSPusher").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Impact tooltip, with costs of 1750 wood, 1250 food, 850 ore and 750 gold.
	/// </summary>
	public void Buy_Impact_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Impact";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase critical damage +30%";
		
		if (nVar.PS_Impact == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Precise Shot Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Impact_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spAC of at least 15, shown in the tip as Precise Shot Lv.15.
	/// </summary>
	public void Buy_Impact_Click()
	{
		if (nVar.PS_Impact == 0 && nVar.Wood >= 1750 && nVar.Food >= 1250 && nVar.Ore >= 850 && nVar.Gold >= 750 && nVar.spAC >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 1750;
			nVar.Food -= 1250;
			nVar.Ore -= 850;
			nVar.Gold -= 750;
			nVar.PS_Impact = 1;
			PS.transform.Find("PSImpact").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Focus tooltip, with costs of 1000 wood, 1250 food, 450 ore and 850 gold.
	/// </summary>
	public void Buy_Focus_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Focus";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase critical rate 5%";
		
		if (nVar.PS_Focus == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Sharp Eyes Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Focus_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spPC of at least 15, shown in the tip as Sharp Eyes Lv.15.
	/// </summary>
	public void Buy_Focus_Click()
	{
		if (nVar.PS_Focus == 0 && nVar.Wood >= 1000 && nVar.Food >= 1250 && nVar.Ore >= 450 && nVar.Gold >= 850 && nVar.spPC >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 1000;
			nVar.Food -= 1250;
			nVar.Ore -= 450;
			nVar.Gold -= 850;
			nVar.PS_Focus = 1;
			PS.transform.Find("PSFocus").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Teamwork tooltip, with costs of 1000 wood, 800 food, 450 ore and 1250 gold.
	/// </summary>
	public void Buy_TeamWork_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Teamwork";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase warrior damage +35%";
		
		if (nVar.PS_TeamWork == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Weapon Master Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "800";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_TeamWork_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spC_D of at least 15, shown in the tip as Weapon Master Lv.15.
	/// </summary>
	public void Buy_TeamWork_Click()
	{
		if (nVar.PS_TeamWork == 0 && nVar.Wood >= 1000 && nVar.Food >= 800 && nVar.Ore >= 450 && nVar.Gold >= 1250 && nVar.spC_D >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 1000;
			nVar.Food -= 800;
			nVar.Ore -= 450;
			nVar.Gold -= 1250;
			nVar.PS_TeamWork = 1;
			PS.transform.Find("PSTeamWork").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Energize tooltip, with costs of 450 wood, 850 food, 1250 ore and 750 gold.
	/// </summary>
	public void Buy_Energize_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Energize";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase MP regeneration +60%";
		
		if (nVar.PS_Energize == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Mana Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Energize_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spP_Mana of at least 15, shown in the tip as Mana Lv.15.
	/// </summary>
	public void Buy_Energize_Click()
	{
		if (nVar.PS_Energize == 0 && nVar.Wood >= 450 && nVar.Food >= 850 && nVar.Ore >= 1250 && nVar.Gold >= 750 && nVar.spP_Mana >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 450;
			nVar.Food -= 850;
			nVar.Ore -= 1250;
			nVar.Gold -= 750;
			nVar.PS_Energize = 1;
			PS.transform.Find("PSEnergize").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// God Bless tooltip, with costs of 750 wood, 1750 food, 450 ore and 1000 gold.
	/// </summary>
	public void Buy_GodBless_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "God Bless";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase HP regeneration +175%";
		
		if (nVar.PS_GodBless == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Recover Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_GodBless_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spC_Heal of at least 15, shown in the tip as Recover Lv.15.
	/// </summary>
	public void Buy_GodBless_Click()
	{
		if (nVar.PS_GodBless == 0 && nVar.Wood >= 750 && nVar.Food >= 1750 && nVar.Ore >= 450 && nVar.Gold >= 1000 && nVar.spC_Heal >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 750;
			nVar.Food -= 1750;
			nVar.Ore -= 450;
			nVar.Gold -= 1000;
			nVar.PS_GodBless = 1;
			PS.transform.Find("PSGodBless").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// More Strength tooltip, with costs of 800 wood, 1250 food, 500 ore and 1450 gold.
	/// </summary>
	public void Buy_MoreStrength_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "More Strength";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Increase max HP +35%";
		
		if (nVar.PS_MoreStrength == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Skill: Strength Lv.15";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "800";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1450";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_MoreStrength_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs nVar.spC_HP_Max of at least 15, shown in the tip as Strength Lv.15.
	/// </summary>
	public void Buy_MoreStrength_Click()
	{
		if (nVar.PS_MoreStrength == 0 && nVar.Wood >= 800 && nVar.Food >= 1250 && nVar.Ore >= 500 && nVar.Gold >= 1450 && nVar.spC_HP_Max >= 15)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 800;
			nVar.Food -= 1250;
			nVar.Ore -= 500;
			nVar.Gold -= 1450;
			nVar.PS_MoreStrength = 1;
			PS.transform.Find("PSMoreStrength").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Powerful tooltip, with costs of 750 wood, 1250 food, 500 ore and 1250 gold.
	/// </summary>
	public void Buy_Powerful_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Powerful";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Block 35% damage";
		
		if (nVar.PS_Powerful == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: Archer Lv.50";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_Powerful_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Gated on PLV of at least 50, the highest level requirement among these skills.
	/// </summary>
	public void Buy_Powerful_Click()
	{
		if (nVar.PS_Powerful == 0 && nVar.Wood >= 750 && nVar.Food >= 1250 && nVar.Ore >= 500 && nVar.Gold >= 1250 && nVar.PLV >= 50)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 750;
			nVar.Food -= 1250;
			nVar.Ore -= 500;
			nVar.Gold -= 1250;
			nVar.PS_Powerful = 1;
			PS.transform.Find("PSPowerful").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Mini Stun tooltip, with costs of 750 wood, 650 food, 450 ore and 750 gold.
	/// </summary>
	public void Buy_MiniStun_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Mini Stun";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "15% Chance on hit to stun";
		
		if (nVar.PS_MiniStun == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require: Archer Lv.25";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "650";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_MiniStun_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Gated on PLV of at least 25, the same as Pusher.
	/// </summary>
	public void Buy_MiniStun_Click()
	{
		if (nVar.PS_MiniStun == 0 && nVar.Wood >= 750 && nVar.Food >= 650 && nVar.Ore >= 450 && nVar.Gold >= 750 && nVar.PLV >= 25)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 750;
			nVar.Food -= 650;
			nVar.Ore -= 450;
			nVar.Gold -= 750;
			nVar.PS_MiniStun = 1;
			PS.transform.Find("PSMiniStun").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Rolling Stun tooltip, with costs of 750 wood, 1250 food, 1000 ore and 450 gold.
	/// </summary>
	public void Buy_RollingStun_Enter()
	{
		PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Rolling Stun";
		PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "Rolling Stone stun enemy 2.5 sec";
		
		if (nVar.PS_RollingStun == 0)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
			PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 112);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(true);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*Require Special Skill: Rolling Stone";
			PSTip.transform.Find("Wood").gameObject.SetActive(true);
			PSTip.transform.Find("Food").gameObject.SetActive(true);
			PSTip.transform.Find("Ore").gameObject.SetActive(true);
			PSTip.transform.Find("Gold").gameObject.SetActive(true);
			
			PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
			PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
			PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
			PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
		}
		else
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 68);
			
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
		}
		
		PSTip.SetActive(true);
	}
	
	public void Buy_RollingStun_Exit()
	{
		PSTip.SetActive(false);
	}
	
	/// <summary>
	/// Needs Rolling Stone to be owned (NS_RollingStone 1), which is bought only through the
	/// Stoneman offer in People_Accept.
	/// </summary>
	public void Buy_RollingStun_Click()
	{
		if (nVar.PS_RollingStun == 0 && nVar.Wood >= 750 && nVar.Food >= 1250 && nVar.Ore >= 1000 && nVar.Gold >= 450 && nVar.NS_RollingStone == 1)
		{
			PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
			PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 68);
		
			PSTip.transform.Find("Remark").gameObject.SetActive(false);
			PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
			PSTip.transform.Find("Wood").gameObject.SetActive(false);
			PSTip.transform.Find("Food").gameObject.SetActive(false);
			PSTip.transform.Find("Ore").gameObject.SetActive(false);
			PSTip.transform.Find("Gold").gameObject.SetActive(false);
			
			nVar.Wood -= 750;
			nVar.Food -= 1250;
			nVar.Ore -= 1000;
			nVar.Gold -= 450;
			nVar.PS_RollingStun = 1;
			PS.transform.Find("PSRollingStun").gameObject.GetComponent<Button>().interactable = false;
			nVar.Sound_Levelup = 1;
		}
		else
			nVar.Sound_Cancel = 1;
	}
	
	/// <summary>
	/// Waits 0.01 seconds, flags the launch sound, then makes the stone invisible and moves it 60
	/// left of the Warrior. Update then finds it left of its stop point and rolls it right while
	/// fading it in.
	/// </summary>
	IEnumerator SetRollingStone()
	{
		yield return new WaitForSeconds(0.01f);
		
		nVar.Sound_StoneGo = 1;
		Stone.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		Stone.transform.position = new Vector2(Warrior.transform.position.x - 60, Stone.transform.position.y);
	}
	
	/// <summary>
	/// Only logs the click.
	/// </summary>
	public void PClick()
	{
		Debug.Log("Castle Click");
	}
}
