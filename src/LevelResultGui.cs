/*
 * Draws the end-of-level overlay. OnGUI shows the win panel when the static PageNumber is 1, the
 * lose panel when it is 2, and nothing otherwise. The statics Level and start are shared with
 * PistonMenu: it sets Level and clears start when a level begins, sets start on Play, and reads
 * start every frame. Start clears PageNumber because static fields keep their value across scene
 * loads.
 */
using UnityEngine;

[System.Serializable]
public class LevelResultGui : MonoBehaviour
{
    [System.NonSerialized]
    public static bool start = true;
    [System.NonSerialized]
    public static int PageNumber;
    public GUISkin newSkin;
    [System.NonSerialized]
    public static int Level;
    public GameObject Manager;
    public int ShowLevel;
    [System.NonSerialized]
    public static bool ResetSPos;



    public virtual void Start()
    {
        PageNumber = 0;
    }

    public virtual void Update()
    {

        // Level is static, so it is not serialized; copying it into this public field each frame
        // lets the current level be seen on the component.
        ShowLevel = Level;

    }

    public virtual void WinGUI()
    {

        // SoundFX plays its win clip and then destroys its own component, so raising this flag on
        // every GUI pass still gives a single play.
        SoundFX.Win = true;
        // Unlocks the next level: finishing level N writes Level{N+1}Save as 1, so level 7 writes
        // Level8Save. Only levels 1 to 30 are covered, and any other Level writes nothing.
        if (Level == 1) PlayerPrefs.SetInt("Level2Save", 1);
        if (Level == 2) PlayerPrefs.SetInt("Level3Save", 1);
        if (Level == 3) PlayerPrefs.SetInt("Level4Save", 1);
        if (Level == 4) PlayerPrefs.SetInt("Level5Save", 1);
        if (Level == 5) PlayerPrefs.SetInt("Level6Save", 1);
        if (Level == 6) PlayerPrefs.SetInt("Level7Save", 1);
        if (Level == 7) PlayerPrefs.SetInt("Level8Save", 1);
        if (Level == 8) PlayerPrefs.SetInt("Level9Save", 1);
        if (Level == 9) PlayerPrefs.SetInt("Level10Save", 1);
        if (Level == 10) PlayerPrefs.SetInt("Level11Save", 1);
        if (Level == 11) PlayerPrefs.SetInt("Level12Save", 1);
        if (Level == 12) PlayerPrefs.SetInt("Level13Save", 1);
        if (Level == 13) PlayerPrefs.SetInt("Level14Save", 1);
        if (Level == 14) PlayerPrefs.SetInt("Level15Save", 1);
        if (Level == 15) PlayerPrefs.SetInt("Level16Save", 1);
        if (Level == 16) PlayerPrefs.SetInt("Level17Save", 1);
        if (Level == 17) PlayerPrefs.SetInt("Level18Save", 1);
        if (Level == 18) PlayerPrefs.SetInt("Level19Save", 1);
        if (Level == 19) PlayerPrefs.SetInt("Level20Save", 1);
        if (Level == 20) PlayerPrefs.SetInt("Level21Save", 1);
        if (Level == 21) PlayerPrefs.SetInt("Level22Save", 1);
        if (Level == 22) PlayerPrefs.SetInt("Level23Save", 1);
        if (Level == 23) PlayerPrefs.SetInt("Level24Save", 1);
        if (Level == 24) PlayerPrefs.SetInt("Level25Save", 1);
        if (Level == 25) PlayerPrefs.SetInt("Level26Save", 1);
        if (Level == 26) PlayerPrefs.SetInt("Level27Save", 1);
        if (Level == 27) PlayerPrefs.SetInt("Level28Save", 1);
        if (Level == 28) PlayerPrefs.SetInt("Level29Save", 1);
        if (Level == 29) PlayerPrefs.SetInt("Level30Save", 1);
        if (Level == 30) PlayerPrefs.SetInt("Level31Save", 1);

        Destroy(Manager, 0);


        // This 10000-pixel square has its lower-right corner at the screen's lower-right corner,
        // so it covers the whole view on any screen up to that size.
        GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000, 10000), "");
        GUI.Box(new Rect(Screen.width / 2 - 375, Screen.height / 2 - 125, 750, 250), "Level     Complete!");

        // Subtracting -50 places this button 50 px right of centre. On a 1280-wide screen,
        // Continue starts at x 690 and Level Select at x 290, giving two 300-wide buttons side by
        // side.
        if (GUI.Button(new Rect(Screen.width / 2 - -50, Screen.height / 2 - -50, 300, 50), "Continue"))
        {
            start = true;

            // Level N's scene has build index N + 1, which is the scene PistonMenu's Restart
            // reloads, so N + 2 is the next level's scene; level 3 loads index 5.
            Application.LoadLevel(Level + 2);

        }

        if (GUI.Button(new Rect(Screen.width / 2 - 350, Screen.height / 2 - -50, 300, 50), "Level        Select"))
        {
            Application.LoadLevel(1);
            MainMenuGUI.PageNumber = 1;

        }


    }

    /// <summary>
    /// Uses the same layout as the win panel, with Quit and Main Menu as its buttons, and sends the
    /// main menu to page 0 instead of 1.
    /// </summary>
    public virtual void DemoFinGUI()
    {



        if (Level == 15) PlayerPrefs.SetInt("Level16Save", 1);


        GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000, 10000), "");
        GUI.Box(new Rect(Screen.width / 2 - 375, Screen.height / 2 - 125, 750, 250), "Demo       Complete!");

        if (GUI.Button(new Rect(Screen.width / 2 - -50, Screen.height / 2 - -50, 300, 50), "Quit"))
        {
            Application.Quit();

        }

        if (GUI.Button(new Rect(Screen.width / 2 - 350, Screen.height / 2 - -50, 300, 50), "Main      Menu"))
        {

            Application.LoadLevel(1);
            MainMenuGUI.PageNumber = 0;

        }



    }

    public virtual void LoseGUI()
    {

        GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000, 10000), "");
        GUI.Box(new Rect(Screen.width / 2 - 375, Screen.height / 2 - 125, 750, 250), "Level     Failed!");

        if (GUI.Button(new Rect(Screen.width / 2 - -50, Screen.height / 2 - -50, 300, 50), "Try        Again"))
        {

            // Each repeater's count is reset here; the part's start position through a static read
            // elsewhere.
            foreach (PushAnimate piston in FindObjectsOfType(typeof(PushAnimate)))
            {
                piston.RepeatNumber = 0;
            }
            ResetSPos = true;
            // With start now false while PistonMenu.start is still true, PistonMenu.Update returns
            // to edit mode on its next frame, and PageNumber 0 hides this panel.
            start = false;
            PageNumber = 0;

        }

        if (GUI.Button(new Rect(Screen.width / 2 - 350, Screen.height / 2 - -50, 300, 50), "Level        Select"))
        {

            Application.LoadLevel(1);
            MainMenuGUI.PageNumber = 1;

        }

    }

    public virtual void OnGUI()
    {


        GUI.skin = newSkin;

        if (PageNumber == 2) LoseGUI();
        if (PageNumber == 1) WinGUI();

    }

}
