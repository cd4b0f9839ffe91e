/*
 * Drives a uGUI menu with a main panel and a level selection panel, and gates the level buttons on
 * stored unlock flags. Update re-reads the Level2 to Level24 preferences every frame and enables
 * only the buttons whose key equals 1. Choosing an unlocked level stores its number under Level,
 * shows the Loading overlay and starts a five-second countdown that then loads the JeepParking
 * scene. Awake can skip straight to level selection when Next is 1, and Back shows an ad at most
 * once per scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {
    public GameObject MainPanel;
	public GameObject LevelSelection;

	/// <summary>
	/// There is one button per level from 2 to 24; level 1 has no field because Level1 never checks
	/// an unlock flag.
	/// </summary>
	public Button BL2;
	public Button BL3;
	public Button BL4;
	public Button BL5;
	public Button BL6;
	public Button BL7;
	public Button BL8;
	public Button BL9;
	public Button BL10;
	public Button BL11;
	public Button BL12;
	public Button BL13;
	public Button BL14;
	public Button BL15;
	public Button BL16;
	public Button BL17;
	public Button BL18;
	public Button BL19;
	public Button BL20;
	public Button BL21;
	public Button BL22;
	public Button BL23;
	public Button BL24;

    /// <summary>
    /// TimerBool starts the countdown and Timer holds the seconds left; Start sets them to false
    /// and 5.
    /// </summary>
    bool TimerBool;
    float Timer;

    public GameObject Loading;
    public Text Levelstext;

    bool Once;
    /// <summary>
    /// Guards Back so the ad is shown only on the first Back after Start.
    /// </summary>
    bool StartAppOnce;

    /// <summary>
    /// Runs before Start, so when the Next preference is 1 the panels are switched before the first
    /// frame; otherwise the panels keep their scene state.
    /// </summary>
    void Awake()
    {
       
        if (PlayerPrefs.GetInt("Next") == 1)
        {
            MainPanel.SetActive(false); LevelSelection.SetActive(true);
        }

    }
    void Start()
    {

        Once = true;
        // Countdown length in seconds; Update loads the scene once it reaches zero or below.
        Timer = 5f;
        TimerBool = false;
        AdsManager.Instance.InitStartApp();
        StartAppOnce = true;
        // Restores the normal time scale. Timer advances by Time.deltaTime, which stays 0 while
        // timeScale is 0, so without this the countdown could never finish.
        Time.timeScale = 1;
        // Hidden until a level is chosen; each LevelN method shows it.
        Loading.SetActive(false);

    }

    void Update()
    {

        if (TimerBool)
        {
            // Counts down in scaled seconds, and only after a level method sets TimerBool.
            Timer -= Time.deltaTime;
        }

        // With Timer starting at 5, this fires about five seconds after a level is chosen, roughly
        // 300 frames at 60 fps.
        if (Timer <= 0)
        {
            Application.LoadLevel("JeepParking");
        }
        // Recomputed every frame so that a flag written elsewhere shows at once. GetInt returns 0
        // for an absent key, which disables the button. For example, after clearing level 3,
        // Level4 is 1 and BL4 becomes interactable.
        if (PlayerPrefs.GetInt("Level2") == 1)
			BL2.interactable = true;
		else
			BL2.interactable = false;
		if (PlayerPrefs.GetInt ("Level3") == 1)
			BL3.interactable = true;
		else
			BL3.interactable = false;
		if (PlayerPrefs.GetInt ("Level4") == 1)
			BL4.interactable = true;
		else
			BL4.interactable = false;
		if (PlayerPrefs.GetInt ("Level5") == 1)
			BL5.interactable = true;
		else
			BL5.interactable = false;	
		if (PlayerPrefs.GetInt ("Level6") == 1)
			BL6.interactable = true;
		else
			BL6.interactable = false;
		if (PlayerPrefs.GetInt ("Level7") == 1)
			BL7.interactable = true;
		else
			BL7.interactable = false;	
		if (PlayerPrefs.GetInt ("Level8") == 1)
			BL8.interactable = true;
		else
			BL8.interactable = false;
		if (PlayerPrefs.GetInt ("Level9") == 1)
			BL9.interactable = true;
		else
			BL9.interactable = false;
		if (PlayerPrefs.GetInt ("Level10") == 1)
			BL10.interactable = true;
		else
			BL10.interactable = false;
		if (PlayerPrefs.GetInt ("Level11") == 1)
			BL11.interactable = true;
		else
			BL11.interactable = false;	
		if (PlayerPrefs.GetInt ("Level12") == 1)
			BL12.interactable = true;
		else
			BL12.interactable = false;
		if (PlayerPrefs.GetInt ("Level13") == 1)
			BL13.interactable = true;
		else
			BL13.interactable = false;	
		if (PlayerPrefs.GetInt ("Level14") == 1)
			BL14.interactable = true;
		else
			BL14.interactable = false;

		if (PlayerPrefs.GetInt ("Level15") == 1)
			BL15.interactable = true;
		else
			BL15.interactable = false;
		if (PlayerPrefs.GetInt ("Level16") == 1)
			BL16.interactable = true;
		else
			BL16.interactable = false;	
		if (PlayerPrefs.GetInt ("Level17") == 1)
			BL17.interactable = true;
		else
			BL17.interactable = false;
		if (PlayerPrefs.GetInt ("Level18") == 1)
			BL18.interactable = true;
		else
			BL18.interactable = false;	
		if (PlayerPrefs.GetInt ("Level19") == 1)
			BL19.interactable = true;
		else
			BL19.interactable = false;
		if (PlayerPrefs.GetInt ("Level20") == 1)
			BL20.interactable = true;
		else
			BL20.interactable = false;	
		if (PlayerPrefs.GetInt ("Level21") == 1)
			BL21.interactable = true;
		else
			BL21.interactable = false;
		if (PlayerPrefs.GetInt ("Level22") == 1)
			BL22.interactable = true;
		else
			BL22.interactable = false;	
		if (PlayerPrefs.GetInt ("Level23") == 1)
			BL23.interactable = true;
		else
			BL23.interactable = false;
		if (PlayerPrefs.GetInt ("Level24") == 1)
			BL24.interactable = true;
		else
			BL24.interactable = false;
	}

	/// <summary>
	/// Swaps the panels to show level selection; here and in Back, exactly one of the two panels is
	/// active.
	/// </summary>
	public void Play()
    {

        MainPanel.SetActive(false);
        print("yeaj");
        LevelSelection.SetActive(true);
        

	}

	/// <summary>
	/// Opens the game's store page in the platform's handler.
	/// </summary>
	public void RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledev.parking.game&hl=en");	
	}

	/// <summary>
	/// Clears Next so that the next launch opens on the main panel instead of level selection.
	/// </summary>
	public void Exit()
	{
        PlayerPrefs.SetInt("Next", 0);
        Application.Quit ();
	}

	/// <summary>
	/// Opens the developer's store listing.
	/// </summary>
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SampleDev&hl=en");
	}

    /// <summary>
    /// Returns to the main panel and clears Next. The ad shows only while StartAppOnce is still
    /// true, so repeated Back presses within one scene load show it once.
    /// </summary>
    public void Back()
    {
        PlayerPrefs.SetInt("Next", 0);
        if (StartAppOnce == true)
        {
            AdsManager.Instance.ShowStartApp();
            StartAppOnce = false;
        }
        
        LevelSelection.SetActive(false);
        MainPanel.SetActive(true);
    }

    /// <summary>
    /// Level 1 has no unlock check, so it can always be started. It writes 1 under Level, which
    /// Parking reads when the player reaches the goal, and starts the loading countdown.
    /// </summary>
    public void Level1()
    {
        PlayerPrefs.SetInt("Level", 1);
        Loading.SetActive(true);	
        Levelstext.text = "Level 1";
        TimerBool = true;
    }

    /// <summary>
    /// Ignores the press unless Level2 is 1, matching the button state that Update maintains. On
    /// success it records 2 under Level and starts the same countdown as Level1. Level3 to Level24
    /// follow this pattern with their own numbers.
    /// </summary>
    public void Level2()
    {

        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            PlayerPrefs.SetInt("Level", 2);
            Loading.SetActive(true);
            Levelstext.text = "Level 2";
            // Pressing a second unlocked level before the countdown ends overwrites Level and the
            // label but does not reset Timer.
            TimerBool = true;
        }
            
        
    }

    public void Level3()
    {

        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            PlayerPrefs.SetInt("Level", 3);
            Loading.SetActive(true);
            Levelstext.text = "Level 3";
            TimerBool = true;
        }
            
        
    }

    public void Level4()
    {
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            PlayerPrefs.SetInt("Level", 4);
            Loading.SetActive(true);
            Levelstext.text = "Level 4";
            TimerBool = true;
        }
    }

    public void Level5()
    {
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            PlayerPrefs.SetInt("Level", 5);
            Loading.SetActive(true);
            Levelstext.text = "Level 5";
            TimerBool = true;
        }
    }

    public void Level6()
    {

        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            PlayerPrefs.SetInt("Level", 6);
            Loading.SetActive(true);
            Levelstext.text = "Level 6";
            TimerBool = true;
        }
    }

    public void Level7()
    {
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            PlayerPrefs.SetInt("Level", 7);
            Loading.SetActive(true);
            Levelstext.text = "Level 7";
            TimerBool = true;
        }
    }

    public void Level8()
    {
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            PlayerPrefs.SetInt("Level", 8);
            Loading.SetActive(true);
            Levelstext.text = "Level 8";
            TimerBool = true;
        }
    }

    public void Level9()
    {
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            PlayerPrefs.SetInt("Level", 9);
            Loading.SetActive(true);
            Levelstext.text = "Level 9";
            TimerBool = true;
        }
    }

    public void Level10()
    {
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            PlayerPrefs.SetInt("Level", 10);
            Loading.SetActive(true);
            Levelstext.text = "Level 10";
            TimerBool = true;
        }
    }

    public void Level11()
    {
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            PlayerPrefs.SetInt("Level", 11);
            Loading.SetActive(true);
            Levelstext.text = "Level 11";
            TimerBool = true;
        }
    }

    public void Level12()
    {

        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            PlayerPrefs.SetInt("Level", 12);
            Loading.SetActive(true);
            Levelstext.text = "Level 12";
            TimerBool = true;
        }
    }

    /// <summary>
    /// Same as Level2 with the number 13. The print writes a console trace on every press,
    /// including presses on a locked level.
    /// </summary>
    public void Level13()
    {
        print("whyn");
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            PlayerPrefs.SetInt("Level", 13);
            Loading.SetActive(true);
            Levelstext.text = "Level 13";
            TimerBool = true;
        }
    }

    public void Level14()
    {
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            PlayerPrefs.SetInt("Level", 14);
            Loading.SetActive(true);
            Levelstext.text = "Level 14";
            TimerBool = true;
        }
    }

    public void Level15()
    {
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            PlayerPrefs.SetInt("Level", 15);
            Loading.SetActive(true);
            Levelstext.text = "Level 15";
            TimerBool = true;
        }
    }

    public void Level16()
    {
        if (PlayerPrefs.GetInt("Level16") == 1)
        {
            PlayerPrefs.SetInt("Level", 16);
            Loading.SetActive(true);
            Levelstext.text = "Level 16";
            TimerBool = true;
        }
    }

    public void Level17()
    {
        if (PlayerPrefs.GetInt("Level17") == 1)
        {
            PlayerPrefs.SetInt("Level", 17);
            Loading.SetActive(true);
            Levelstext.text = "Level 17";
            TimerBool = true;
        }
    }

    public void Level18()
    {
        if (PlayerPrefs.GetInt("Level18") == 1)
        {
            PlayerPrefs.SetInt("Level", 18);
            Loading.SetActive(true);
            Levelstext.text = "Level 18";
            TimerBool = true;
        }
    }

    public void Level19()
    {
        if (PlayerPrefs.GetInt("Level19") == 1)
        {
            PlayerPrefs.SetInt("Level", 19);
            Loading.SetActive(true);
            Levelstext.text = "Level 19";
            TimerBool = true;
        }
    }

    public void Level20()
    {
        if (PlayerPrefs.GetInt("Level20") == 1)
        {
            PlayerPrefs.SetInt("Level", 20);
            Loading.SetActive(true);
            Levelstext.text = "Level 20";
            TimerBool = true;
        }
    }

    public void Level21()
    {
        if (PlayerPrefs.GetInt("Level21") == 1)
        {
            PlayerPrefs.SetInt("Level", 21);
            Loading.SetActive(true);
            Levelstext.text = "Level 21";
            TimerBool = true;
        }
    }

    public void Level22()
    {
        if (PlayerPrefs.GetInt("Level22") == 1)
        {
            PlayerPrefs.SetInt("Level", 22);
            Loading.SetActive(true);
            Levelstext.text = "Level 22";
            TimerBool = true;
        }
    }

    public void Level23()
    {
        if (PlayerPrefs.GetInt("Level23") == 1)
        {
            PlayerPrefs.SetInt("Level", 23);
            Loading.SetActive(true);
            Levelstext.text = "Level 23";
            TimerBool = true;
        }
    }

    /// <summary>
    /// This is the last level; Parking writes no unlock flag after it, so nothing beyond 24
    /// unlocks.
    /// </summary>
    public void Level24()
    {
        if (PlayerPrefs.GetInt("Level24") == 1)
        {
            PlayerPrefs.SetInt("Level", 24);
            Loading.SetActive(true);
            Levelstext.text = "Level 24";
            TimerBool = true;
        }
    }
}
