/*
 * Runs the main menu. Start sizes the UI canvas to the screen width, reads twelve Steam
 * achievements to lock their matching buttons, resets shared flags in nVar and starts the menu
 * music. Update flickers a torch light sprite by changing its alpha and green channel on every
 * third frame. ClickButton is the one handler for all menu buttons and branches on the name of the
 * selected UI object. It either switches between the Label, Label_Load and Label_Quit sub-panels
 * under Panel_Menu, or sets the static GameLoading value and loads SceneFight.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using InsaneScatterbrain;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Steamworks;

public class GameScriptMenu : MonoBehaviour
{
    public GameObject Canvas;

    public string Steam_Name = "";
    /// <summary>
    /// Static, so the value set by ClickButton survives the load of SceneFight: 0 for a new game, 1
    /// for the last save, 10 for the auto save.
    /// </summary>
    public static int GameLoading;

    public GameObject Panel_Menu;
    public GameObject TorchFireLight;

    public AudioSource Sound_ThemeMenu;
    public AudioSource Sound_Click;

    /// <summary>
    /// Filled by Start through out parameters from the Steam achievement of the same name; each
    /// flag pairs with the b-prefixed button declared below.
    /// </summary>
    public bool aLV_10;
    public bool aLV_20;
    public bool aLV_30;
    public bool aLV_40;
    public bool aLV_50;
    public bool aLV_60;
    public bool aLV_70;
    public bool aLV_80;
    public bool aLV_90;
    public bool aLV_100;
    public bool aTHE_DEFENDER;
    public bool aGOD_OF_DAMAGE;

    public GameObject bLV10;
    public GameObject bLV20;
    public GameObject bLV30;
    public GameObject bLV40;
    public GameObject bLV50;
    public GameObject bLV60;
    public GameObject bLV70;
    public GameObject bLV80;
    public GameObject bLV90;
    public GameObject bLV100;
    public GameObject bTD;
    public GameObject bGOD;

    void Start()
    {
        // The scale grows with screen width and is capped at 1, so it only shrinks the UI. At 1280
        // pixels it is 0.768; at 1920 it would be 1.152 and is clamped to 1. The cap starts at
        // about 1667 pixels.
        float mScale = Screen.width * 0.0006f;

        if (mScale > 1)
        { mScale = 1; }

        Canvas.GetComponent<CanvasScaler>().scaleFactor = mScale;

        // Steamworks
        Steamworks.SteamUserStats.GetAchievement("LV_10", out aLV_10);
        Steamworks.SteamUserStats.GetAchievement("LV_20", out aLV_20);
        Steamworks.SteamUserStats.GetAchievement("LV_30", out aLV_30);
        Steamworks.SteamUserStats.GetAchievement("LV_40", out aLV_40);
        Steamworks.SteamUserStats.GetAchievement("LV_50", out aLV_50);
        Steamworks.SteamUserStats.GetAchievement("LV_60", out aLV_60);
        Steamworks.SteamUserStats.GetAchievement("LV_70", out aLV_70);
        Steamworks.SteamUserStats.GetAchievement("LV_80", out aLV_80);
        Steamworks.SteamUserStats.GetAchievement("LV_90", out aLV_90);
        Steamworks.SteamUserStats.GetAchievement("LV_100", out aLV_100);
        Steamworks.SteamUserStats.GetAchievement("THE_DEFENDER", out aTHE_DEFENDER);
        Steamworks.SteamUserStats.GetAchievement("GOD_OF_DAMAGE", out aGOD_OF_DAMAGE);

        // Start only disables buttons and never enables them, so an earned achievement leaves its
        // button as the scene set it.
        if (aLV_10 == false) { bLV10.GetComponent<Button>().interactable = false; }
        if (aLV_20 == false) { bLV20.GetComponent<Button>().interactable = false; }
        if (aLV_30 == false) { bLV30.GetComponent<Button>().interactable = false; }
        if (aLV_40 == false) { bLV40.GetComponent<Button>().interactable = false; }
        if (aLV_50 == false) { bLV50.GetComponent<Button>().interactable = false; }
        if (aLV_60 == false) { bLV60.GetComponent<Button>().interactable = false; }
        if (aLV_70 == false) { bLV70.GetComponent<Button>().interactable = false; }
        if (aLV_80 == false) { bLV80.GetComponent<Button>().interactable = false; }
        if (aLV_90 == false) { bLV90.GetComponent<Button>().interactable = false; }
        if (aLV_100 == false) { bLV100.GetComponent<Button>().interactable = false; }
        if (aTHE_DEFENDER == false) { bTD.GetComponent<Button>().interactable = false; }
        if (aGOD_OF_DAMAGE == false) { bGOD.GetComponent<Button>().interactable = false; }

        // Time.timeScale is global and carries across scene loads. At 0, Time.deltaTime would be 0
        // and the torch animation in Update would freeze.
        Time.timeScale = 1f;

        QualitySettings.vSyncCount = 0;
        // Unity only applies targetFrameRate when vSyncCount is 0, which is why vSync is switched
        // off first.
        Application.targetFrameRate = 90;

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no save of either kind the Load
        // button is disabled and its text greyed. The empty branch leaves it as the scene set it.
        if (PlayerPrefs.GetInt("PLV") > 0 || PlayerPrefs.GetInt("PLV_AS") > 0)
        {
        }
        else
        {
            Panel_Menu.transform.Find("Label").gameObject.transform.Find("BLoad").gameObject.GetComponent<Button>().interactable = false;
            Panel_Menu.transform.Find("Label").gameObject.transform.Find("BLoad").gameObject.transform.Find("Text").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1);
        }
        
        // These nVar fields are static and shared with other scripts, so they are reset here
        // before any new or loaded game starts.
        nVar.Boss = 0;
        nVar.Game_Over = false;
        nVar.Game_Win = false;
        nVar.inPanel = 0;

        Sound_ThemeMenu.Play();
    }

    /// <summary>
    /// Frame divisor for the torch animation. Each step adds only one frame's deltaTime, so the
    /// effective rate is a third of the nominal rate.
    /// </summary>
    int interval = 3;

    void Update()
    {
        if (Time.frameCount % interval == 0)
        {
            // The alpha first rises to 0.15. At 90 fps one step adds about 0.0056, and 30 steps a
            // second give about 0.17 a second. After that, green creeps from 0.5 toward 0.6 and
            // snaps back to 0.5, which loops as a flicker of about 1.5 seconds.
            if (TorchFireLight.GetComponent<SpriteRenderer>().color.a < 0.15f)
            {
                TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0, TorchFireLight.GetComponent<SpriteRenderer>().color.a + 0.5f * Time.deltaTime);
            }
            else if (TorchFireLight.GetComponent<SpriteRenderer>().color.a >= 0.15f)
            {
                if (TorchFireLight.GetComponent<SpriteRenderer>().color.g < 0.6f)
                {
                    TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1, TorchFireLight.GetComponent<SpriteRenderer>().color.g + 0.2f * Time.deltaTime, 0, TorchFireLight.GetComponent<SpriteRenderer>().color.a);
                }
                else
                {
                    TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0, TorchFireLight.GetComponent<SpriteRenderer>().color.a);
                }
            }
        }
    }

    public void ClickButton()
    {
        // Clicking a button makes it the EventSystem's selected object, so its name identifies the
        // button. The checks are independent ifs, and a name matches at most one of them.
        string name = EventSystem.current.currentSelectedGameObject.name;

        if (name == "BNew")
        {
            GameLoading = 0;
                        
            Sound_Click.Play();
            SceneManager.LoadScene("SceneFight");
        }

        // Fills both save-slot buttons on the load panel from PlayerPrefs before showing it. Keys
        // ending in _AS hold the auto save. For example, PLV_AS=5, PXP_AS=120, GLVR_AS=3 and
        // GLV_AS=4 give "Archer Lv.5 EXP 120 - Gate Lv.3/4".
        if (name == "BLoad")
        {
            // check AutoSave
            if (PlayerPrefs.GetInt("PLV_AS") <= 0)
            {
                // A level of 0 or less means the slot is empty. The button is disabled, its texts
                // are greyed and "-" is shown, and nothing in this script enables it again.
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.GetComponent<Button>().interactable = false;
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1);

                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").gameObject.GetComponent<Text>().text = "(Auto Save)";
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").gameObject.GetComponent<Text>().text = "-";
            }
            else
            {
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_Top_AS").gameObject.GetComponent<Text>().text = "(Auto Save)";
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BAutoSave").gameObject.transform.Find("Text_AS").gameObject.GetComponent<Text>().text = "Archer Lv." + PlayerPrefs.GetInt("PLV_AS") + " EXP " + PlayerPrefs.GetInt("PXP_AS") + " - Gate Lv." + PlayerPrefs.GetInt("GLVR_AS") + "/" + PlayerPrefs.GetInt("GLV_AS");
            }

            // check Save
            if (PlayerPrefs.GetInt("PLV") <= 0)
            {
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.GetComponent<Button>().interactable = false;
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1);

                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").gameObject.GetComponent<Text>().text = "Last Save";
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "-";
            }
            else
            {
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text_Top").gameObject.GetComponent<Text>().text = "Last Save";
                Panel_Menu.transform.Find("Label_Load").gameObject.transform.Find("BLastSave").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Archer Lv." + PlayerPrefs.GetInt("PLV") + " EXP " + PlayerPrefs.GetInt("PXP") + " - Gate Lv." + PlayerPrefs.GetInt("GLVR") + "/" + PlayerPrefs.GetInt("GLV");
            }

            // Each branch that switches panels sets all three sub-panels, so exactly one of them
            // is left active.
            Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
            Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(true);
            Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);

            Sound_Click.Play();
        }

        if (name == "BAutoSave")
        {
            GameLoading = 10;
            
            Sound_Click.Play();
            SceneManager.LoadScene("SceneFight");
        }

        if (name == "BLastSave")
        {
            GameLoading = 1;

            Sound_Click.Play();
            SceneManager.LoadScene("SceneFight");
        }

        // BCancel and BQuitNo both return to the main Label panel.
        if (name == "BCancel")
        {
            Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
            Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
            Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);

            Sound_Click.Play();
        }

        if (name == "BQuit")
        {
            Panel_Menu.transform.Find("Label").gameObject.SetActive(false);
            Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
            Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(true);

            Sound_Click.Play();
        }

        if (name == "BQuitNo")
        {
            Panel_Menu.transform.Find("Label").gameObject.SetActive(true);
            Panel_Menu.transform.Find("Label_Load").gameObject.SetActive(false);
            Panel_Menu.transform.Find("Label_Quit").gameObject.SetActive(false);

            Sound_Click.Play();
        }

        if (name == "BQuitYes")
        {
            // Steamworks
            SteamAPI.Shutdown();

            Sound_Click.Play();
            Application.Quit();
        }
    }
}
