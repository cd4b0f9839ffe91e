/*
 * Draws an immediate-mode main menu scaled from a 1280×800 layout to the current screen, and turns
 * button presses into scene loads or quitting. Start clears the Next preference and hides the
 * settings panel. OnGUI then runs on every GUI event, drawing the backdrop and panel first so
 * later controls sit on top. The Steering and touche buttons store a Steering choice of 1 or 2
 * before loading the Levels scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public Rect Play;
    public GUIStyle PlayS;

    public Rect Panel;
    public GUIStyle PanelS;

    public Rect SettingsPanel;
    public GUIStyle SettingsR;

    public Rect More;
    public GUIStyle MoreS;

    public Rect RateUS;
    public GUIStyle RateUSS;

    public Rect Settings;
    public GUIStyle SettingsS;

    public Rect Exit;
    public GUIStyle ExitS;

    public Rect Steering;
    public GUIStyle SteeringS;

    public Rect touche;
    public GUIStyle toucheS;

    public Rect BackR;
    public GUIStyle BackS;

    /// <summary>
    /// Set only by the Settings button; nothing in this class sets it back to false.
    /// </summary>
    bool settingsOpen;
    float native_width = 1280;
	float native_height = 800;

	void Start () {

        settingsOpen = false;
        PlayerPrefs.SetInt("Next",0);
    }
	
	void Update () {

    }

    void OnGUI()
    {
        // Per-axis scale from design size to screen: 1920×1080 gives rx 1.5 and ry 1.35, so every
        // Rect is authored in 1280×800 units.
        float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
        GUI.Box(BackR, string.Empty, BackS);
        GUI.Box(Panel, string.Empty, PanelS);

        if (settingsOpen == true)
        {
            GUI.Box(SettingsPanel, string.Empty, SettingsR);
            if (GUI.Button(Steering, string.Empty, SteeringS))
            {
                PlayerPrefs.SetInt("Steering",1);
                Application.LoadLevel("Levels");
            }
            if (GUI.Button(touche, string.Empty, toucheS))
            {
                PlayerPrefs.SetInt("Steering", 2);
                Application.LoadLevel("Levels");
            }
        }


        if (GUI.Button(Settings, string.Empty, SettingsS))
        {
            settingsOpen = true;
        }
        if (GUI.Button(Play, string.Empty, PlayS))
        {
            Application.LoadLevel("Levels");
        }
        if (GUI.Button(More, string.Empty, MoreS))
        {
            Application.LoadLevel("Levels");
        }
        if (GUI.Button(RateUS, string.Empty, RateUSS))
        {
            Application.LoadLevel("Levels");
        }
        if (GUI.Button(Exit, string.Empty, ExitS))
        {
            Application.Quit();
        }
    }
}
