/*
 * Draws a menu with Unity's immediate-mode GUI and switches between its pages through the static
 * PageNumber. On each GUI pass OnGUI sets the skin, draws the title and logo, and then calls the
 * page method whose number matches. Page methods react to button clicks by changing PageNumber or
 * instance flags, and the dispatch in OnGUI reads them again. Level progress lives in PlayerPrefs
 * integer keys named LevelNSave, where 1 unlocks level N. The two level-select pages read these
 * keys to decide which buttons load a scene and which cells show a lock or a checkmark. The
 * Options page maps a five-step VolumePage to AudioListener.volume, and Update acts on a quit
 * request that the GUI sets.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameMenu : MonoBehaviour
{
	/// <summary>
	/// Skin assigned at the start of every OnGUI call, so every control drawn afterwards uses it.
	/// </summary>
	public GUISkin newSkin;

	/// <summary>
	/// Page selector read by OnGUI: 0 main menu, 1 levels 1-10, 2 options, 3 credits, 4 demo
	/// message, 5 levels 11-15. Because it is static, all GameMenu instances share one current
	/// page.
	/// </summary>
	[NonSerialized]
	public static int PageNumber;

	/// <summary>
	/// Drawn at the top left only while TitleEnabled is true.
	/// </summary>
	public Texture2D Title;

	public Texture2D Logo;

	public bool Demo;

	/// <summary>
	/// Drawn at 50x50 over each cell whose level key reads 0.
	/// </summary>
	public Texture2D Lock;

	/// <summary>
	/// Set by the Quit button during OnGUI and consumed by Update, which quits the application and
	/// clears it.
	/// </summary>
	public bool Quit;

	/// <summary>
	/// Drawn as the background of every level cell, and also as the next-page marker on page 1.
	/// </summary>
	public Texture2D Complete;

	/// <summary>
	/// Small 35x35 checkmark drawn in cell N when level N+1 is unlocked, meaning level N has been
	/// passed.
	/// </summary>
	public Texture2D CompleteTexture;

	public Texture2D Locked;

	private int Level;

	/// <summary>
	/// Cleared on every call to either level-select page. Only page 1's "&lt;" button sets it
	/// again, so returning to page 1 from page 2 keeps the title hidden.
	/// </summary>
	public bool TitleEnabled;

	/// <summary>
	/// Set and cleared at the end of LevelSelectPage1 and read at its start, so the marker shows
	/// the state from the previous GUI pass.
	/// </summary>
	public bool AlertNextPage;

	/// <summary>
	/// Percentage shown on the Options page, kept in step with VolumePage whenever Options runs.
	/// </summary>
	public int Volume;

	/// <summary>
	/// Volume step from 1 to 5, where step s means (s - 1) * 25 percent.
	/// </summary>
	public int VolumePage;

	/// <summary>
	/// VolumePage starts at 5, which is 100 percent. Start sets it to the page of the current
	/// listener volume for the instance in the scene.
	/// </summary>
	public GameMenu()
    {
		this.Level = 1;
		this.TitleEnabled = true;
		this.VolumePage = 5;
	}

	public virtual void Start()
    {
		this.Quit = false;
		// Maps the listener volume to a step by truncating volume * 4 and adding 1. For example,
		// 0.75 gives 3 + 1 = 4 (75%). A value of 0.6 gives (int)2.4 + 1 = 3, so the first Options
		// pass snaps the volume down to 0.5.
		this.VolumePage = (int)(AudioListener.volume * 4f) + 1;
	}

	public virtual void MainMenu()
    {
		// Each button only records the target page in PageNumber, and OnGUI picks the new page up.
		if (GUI.Button(new Rect(0f, 180f, 250f, 50f), "Play!"))
        {
			PageNumber = 1;
		}
		if (GUI.Button(new Rect(0f, 255f, 250f, 50f), "Options"))
        {
			PageNumber = 2;
		}
		if (GUI.Button(new Rect(0f, 320f, 250f, 50f), "Credits"))
        {
			PageNumber = 3;
		}
		if (GUI.Button(new Rect(0f, 395f, 250f, 50f), "Quit"))
        {
			this.Quit = true;
		}
	}

	public virtual void LevelSelectPage1()
    {
		// A 10000x10000 box whose bottom-right corner sits at the screen's bottom-right corner, so
		// it covers any screen smaller than that. It is drawn before the panel, and it hides the
		// title and logo that OnGUI drew earlier in the same pass.
		GUI.Box(new Rect((float)(Screen.width - 10000), (float)(Screen.height - 10000), 10000f, 10000f), string.Empty);
		if (this.AlertNextPage)
        {
			// Placed exactly over the ">" button's rectangle, where the button is drawn on top of
			// it.
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -300), (float)(Screen.height / 2 - 187), 75f, 75f), this.Complete);
		}
		this.TitleEnabled = false;
		// Reset leaves only level 1 flagged. On the next pass every cell from 2 to 10 is locked
		// again, every checkmark disappears, and the marker is cleared by the Level11Save check at
		// the end.
		if (GUI.Button(new Rect((float)(Screen.width - 200), 0f, 200f, 50f), "Reset      Game      Data"))
        {
			PlayerPrefs.SetInt("Level1Save", 1);
			PlayerPrefs.SetInt("Level2Save", 0);
			PlayerPrefs.SetInt("Level3Save", 0);
			PlayerPrefs.SetInt("Level4Save", 0);
			PlayerPrefs.SetInt("Level5Save", 0);
			PlayerPrefs.SetInt("Level6Save", 0);
			PlayerPrefs.SetInt("Level7Save", 0);
			PlayerPrefs.SetInt("Level8Save", 0);
			PlayerPrefs.SetInt("Level9Save", 0);
			PlayerPrefs.SetInt("Level10Save", 0);
			PlayerPrefs.SetInt("Level11Save", 0);
			PlayerPrefs.SetInt("Level12Save", 0);
			PlayerPrefs.SetInt("Level13Save", 0);
			PlayerPrefs.SetInt("Level14Save", 0);
			PlayerPrefs.SetInt("Level15Save", 0);
			PlayerPrefs.SetInt("Level16Save", 0);
		}
		// Panel is 750x375 and centred: its left edge is half the width minus 375, and its top is
		// half the height minus 187.
		GUI.Box(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 750f, 375f), string.Empty);
		GUI.Box(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 750f, 75f), "Level     Select     (1-10)");
		// "<" sits in the header's top-left 75x75 corner, and ">" sits in its top-right corner at
		// centre + 300 to centre + 375.
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 75f, 75f), "<"))
        {
			this.TitleEnabled = true;
			PageNumber = 0;
		}
		if (GUI.Button(new Rect((float)(Screen.width / 2 - -300), (float)(Screen.height / 2 - 187), 75f, 75f), ">"))
        {
			PageNumber = 5;
		}
		// Cells are 75x75. Their left edges are at centre offsets -325, -182.75, -37, +106.25 and
		// +250, and the rows' tops are at centre -75 and centre +75. Level N loads scene index N +
		// 1.
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		// Level 1 has no key check, so it can always be loaded.
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - 75), 75f, 75f), "1"))
        {
			Application.LoadLevel(2);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		// GUI.Button is the left operand, so the button is always drawn and the key is read only
		// on a click. A locked level still shows its button but loads nothing. A key that has
		// never been set reads as 0, so the level counts as locked.
		if (GUI.Button(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - 75), 75f, 75f), "2") && PlayerPrefs.GetInt("Level2Save") == 1)
        {
			Application.LoadLevel(3);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - 75), 75f, 75f), "3") && PlayerPrefs.GetInt("Level3Save") == 1)
        {
			Application.LoadLevel(4);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - 75), 75f, 75f), "4") && PlayerPrefs.GetInt("Level4Save") == 1)
        {
			Application.LoadLevel(5);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - 75), 75f, 75f), "5") && PlayerPrefs.GetInt("Level5Save") == 1)
        {
			Application.LoadLevel(6);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - -75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - -75), 75f, 75f), "6") && PlayerPrefs.GetInt("Level6Save") == 1)
        {
			Application.LoadLevel(7);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - -75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - -75), 75f, 75f), "7") && PlayerPrefs.GetInt("Level7Save") == 1)
        {
			Application.LoadLevel(8);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - -75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - -75), 75f, 75f), "8") && PlayerPrefs.GetInt("Level8Save") == 1)
        {
			Application.LoadLevel(9);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - -75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - -75), 75f, 75f), "9") && PlayerPrefs.GetInt("Level9Save") == 1)
        {
			Application.LoadLevel(10);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - -75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - -75), 75f, 75f), "10") && PlayerPrefs.GetInt("Level10Save") == 1)
        {
			Application.LoadLevel(11);
		}
		// Checkmark for cell N keys on Level(N+1)Save and sits 43 right of and 38 below the cell's
		// top-left corner. For example, cell 1 at -325 gets its mark at -282.
		if (PlayerPrefs.GetInt("Level2Save") == 1)
        {
			// ScaleToFit keeps the texture's aspect inside the 35x35 box, and the alpha-blending
			// flag lets the cell background show through.
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 282), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level3Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 140.25f, (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level4Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -5), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level5Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -148.75f, (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level6Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -292), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level7Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 282), (float)(Screen.height / 2 - -112), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level8Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 140.25f, (float)(Screen.height / 2 - -112), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level9Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -5), (float)(Screen.height / 2 - -112), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level10Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -148.75f, (float)(Screen.height / 2 - -112), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level11Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -292), (float)(Screen.height / 2 - -112), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		// Locks are centred in their cells: (75 - 50) / 2 = 12.5, so cell 2 at -182.75 gets its
		// lock at -170.25. Cell 1 never gets a lock.
		if (PlayerPrefs.GetInt("Level2Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 170.25f, (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level3Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 25), (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level4Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -118.75f, (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level5Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -262), (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level6Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 312), (float)(Screen.height / 2 - -87), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level7Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 170.25f, (float)(Screen.height / 2 - -87), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level8Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 25), (float)(Screen.height / 2 - -87), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level9Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -118.75f, (float)(Screen.height / 2 - -87), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level10Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -262), (float)(Screen.height / 2 - -87), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		// Once level 11 is unlocked, page 1 points to the next page. The marker is removed again
		// once level 12 is unlocked, or once a reset locks level 11 again.
		if (PlayerPrefs.GetInt("Level11Save") == 1)
        {
			this.AlertNextPage = true;
		}
		if (PlayerPrefs.GetInt("Level12Save") == 1 || PlayerPrefs.GetInt("Level11Save") == 0)
        {
			this.AlertNextPage = false;
		}
	}

	public virtual void LevelSelectPage2()
    {
		this.TitleEnabled = false;
		// Like page 1, the full-screen box is drawn before the panel so it hides the title and
		// logo behind this page.
		GUI.Box(new Rect((float)(Screen.width - 10000), (float)(Screen.height - 10000), 10000f, 10000f), string.Empty);
		// Clears the unlock flags for levels 2 to 16 on this page.
		if (GUI.Button(new Rect((float)(Screen.width - 200), 0f, 200f, 50f), "Reset      Game      Data"))
        {
			PlayerPrefs.SetInt("Level2Save", 0);
			PlayerPrefs.SetInt("Level3Save", 0);
			PlayerPrefs.SetInt("Level4Save", 0);
			PlayerPrefs.SetInt("Level5Save", 0);
			PlayerPrefs.SetInt("Level6Save", 0);
			PlayerPrefs.SetInt("Level7Save", 0);
			PlayerPrefs.SetInt("Level8Save", 0);
			PlayerPrefs.SetInt("Level9Save", 0);
			PlayerPrefs.SetInt("Level10Save", 0);
			PlayerPrefs.SetInt("Level11Save", 0);
			PlayerPrefs.SetInt("Level12Save", 0);
			PlayerPrefs.SetInt("Level13Save", 0);
			PlayerPrefs.SetInt("Level14Save", 0);
			PlayerPrefs.SetInt("Level15Save", 0);
			PlayerPrefs.SetInt("Level16Save", 0);
		}
		GUI.Box(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 750f, 375f), string.Empty);
		GUI.Box(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 750f, 75f), "Level     Select     (11-15)");
		// Only a "<" back button is shown here, and it returns to page 1.
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - 187), 75f, 75f), "<"))
        {
			PageNumber = 1;
		}
		// Message box across the panel's second row, where page 1 shows levels 6-10.
		GUI.Box(new Rect((float)(Screen.width / 2 - 375), (float)(Screen.height / 2 - -75), 750f, 75f), "Demo     Complete!     Get     the     full     version     of     Piston     to     keep     playing!");
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		// Same pattern as page 1: the button is always drawn, and level N loads scene N + 1 only
		// when its key is 1.
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 325), (float)(Screen.height / 2 - 75), 75f, 75f), "11") && PlayerPrefs.GetInt("Level11Save") == 1)
        {
			Application.LoadLevel(12);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - 182.75f, (float)(Screen.height / 2 - 75), 75f, 75f), "12") && PlayerPrefs.GetInt("Level12Save") == 1)
        {
			Application.LoadLevel(13);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - 37), (float)(Screen.height / 2 - 75), 75f, 75f), "13") && PlayerPrefs.GetInt("Level13Save") == 1)
        {
			Application.LoadLevel(14);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2) - -106.25f, (float)(Screen.height / 2 - 75), 75f, 75f), "14") && PlayerPrefs.GetInt("Level14Save") == 1)
        {
			Application.LoadLevel(15);
		}
		GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - 75), 75f, 75f), this.Complete);
		if (GUI.Button(new Rect((float)(Screen.width / 2 - -250), (float)(Screen.height / 2 - 75), 75f, 75f), "15") && PlayerPrefs.GetInt("Level15Save") == 1)
        {
			Application.LoadLevel(16);
		}
		// Checkmarks and locks use page 1's first-row offsets, with cell 11 in the first column;
		// the checkmark for level 15 keys on Level16Save.
		if (PlayerPrefs.GetInt("Level12Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 282), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level13Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 140.25f, (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level14Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -5), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level15Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -148.75f, (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level16Save") == 1)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -292), (float)(Screen.height / 2 - 37), 35f, 35f), this.CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level11Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 312), (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level12Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - 170.25f, (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level13Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - 25), (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level14Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2) - -118.75f, (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
		if (PlayerPrefs.GetInt("Level15Save") == 0)
        {
			GUI.DrawTexture(new Rect((float)(Screen.width / 2 - -262), (float)(Screen.height / 2 - 62), 50f, 50f), this.Lock, ScaleMode.ScaleToFit, true, 1f);
		}
	}

	public virtual void DemoMenu()
    {
		// A 250x350 box starting at the same height as the main menu's first button.
		GUI.Box(new Rect(0f, 180f, 250f, 350f), "Demo        Complete!");
		if (GUI.Button(new Rect(0f, 480f, 250f, 50f), "<"))
        {
			// Leads to the second level-select page, not the main menu.
			PageNumber = 5;
		}
	}

	public virtual void Options()
    {
		GUI.Box(new Rect(0f, 150f, 250f, 50f), "Volume        Settings");
		// Shows Volume as it stood before this pass's clicks were applied.
		GUI.Box(new Rect(0f, 210f, 250f, 50f), RuntimeServices.op_Addition(this.Volume, "%"));
		if (GUI.Button(new Rect(0f, 210f, 75f, 50f), "<"))
        {
			this.VolumePage--;
		}
		if (GUI.Button(new Rect(175f, 210f, 75f, 50f), ">"))
        {
			this.VolumePage++;
		}
		// Wraps out-of-range steps before the mapping below, so stepping down from 1 goes to 5
		// (100%) and stepping up from 5 goes to 1 (0%).
		if (this.VolumePage == 0)
        {
			this.VolumePage = 5;
		}
		if (this.VolumePage == 6)
        {
			this.VolumePage = 1;
		}
		// Applied on every Options pass, so the listener volume stays fixed at the shown step
		// while this page is open.
		if (this.VolumePage == 1)
        {
			this.Volume = 0;
			AudioListener.volume = 0f;
		}
		if (this.VolumePage == 2)
        {
			this.Volume = 25;
			AudioListener.volume = 0.25f;
		}
		if (this.VolumePage == 3)
        {
			this.Volume = 50;
			AudioListener.volume = 0.5f;
		}
		if (this.VolumePage == 4)
        {
			this.Volume = 75;
			AudioListener.volume = 0.75f;
		}
		if (this.VolumePage == 5)
        {
			this.Volume = 100;
			AudioListener.volume = 1f;
		}
		// Only sets the step. The mapping above has already run in this pass, so the volume drops
		// to 0 on the next Options pass.
		if (GUI.Button(new Rect(0f, 270f, 250f, 50f), "Music     Off"))
        {
			this.VolumePage = 1;
		}
		if (GUI.Button(new Rect(0f, 330f, 250f, 50f), "Back       to       Main       Menu"))
        {
			PageNumber = 0;
		}
	}

	public virtual void Credits()
    {
		GUI.Box(new Rect(0f, 190f, 250f, 50f), "Credits");
		GUI.Label(new Rect(5f, 240f, 250f, 50f), "Modeling       &      Design");
		GUI.Label(new Rect(5f, 260f, 250f, 50f), "Alex        Marlow");
		GUI.Label(new Rect(5f, 320f, 250f, 50f), "Code");
		GUI.Label(new Rect(5f, 340f, 250f, 50f), "Alex        Marlow");
		GUI.Label(new Rect(5f, 400f, 250f, 50f), "Music");
		GUI.Label(new Rect(5f, 420f, 250f, 50f), "Tunefield");
		if (GUI.Button(new Rect(0f, 480f, 250f, 50f), "Back       to       Main       Menu"))
        {
			PageNumber = 0;
		}
	}

	public virtual void TitleAndLogo()
    {
		if (this.TitleEnabled)
        {
			// ScaleToFit with an image aspect of 1.25 fits the title inside a 600x600 box that
			// starts above and left of the screen origin.
			GUI.DrawTexture(new Rect((float)(-40), (float)(-205), 600f, 600f), this.Title, ScaleMode.ScaleToFit, true, 1.25f);
		}
		// Logo box is 200x100, with its left edge 150 from the right edge and its top 100 from the
		// bottom, so it reaches 50 past the right edge; ScaleToFit keeps the texture's aspect
		// inside it.
		GUI.DrawTexture(new Rect((float)(Screen.width - 150), (float)(Screen.height - 100), 200f, 100f), this.Logo, ScaleMode.ScaleToFit, true, 1f);
	}

	public virtual void Update()
    {
		// The flag is cleared after Application.Quit, so a quit request is handled only once for
		// each click.
		if (this.Quit)
        {
			Application.Quit();
			this.Quit = false;
		}
	}

	public virtual void OnGUI()
    {
		// Must run before any drawing in this pass so the title, logo and page controls all use
		// the skin.
		GUI.skin = this.newSkin;
		// Drawn before the page, so the full-screen boxes on the level-select pages cover it.
		this.TitleAndLogo();
		if (PageNumber == 0)
        {
			if (GUI.Button(new Rect(0f, 180f, 250f, 50f), "Play!"))
            {
				PageNumber = 1;
			}
			if (GUI.Button(new Rect(0f, 255f, 250f, 50f), "Options"))
            {
				PageNumber = 2;
			}
			if (GUI.Button(new Rect(0f, 320f, 250f, 50f), "Credits"))
            {
				PageNumber = 3;
			}
			if (GUI.Button(new Rect(0f, 395f, 250f, 50f), "Quit"))
            {
				this.Quit = true;
			}
		}
		// These are separate ifs checked in rising order. A click that raises PageNumber, such as
		// page 1's ">" to 5, draws the new page in the same pass, while a move to a lower number
		// waits for the next OnGUI call.
		if (PageNumber == 0)
        {
			this.MainMenu();
		}
		if (PageNumber == 1)
        {
			this.LevelSelectPage1();
		}
		if (PageNumber == 2)
        {
			this.Options();
		}
		if (PageNumber == 3)
        {
			this.Credits();
		}
		// Number 4 has no button in this class that leads to it; the demo page's "<" sends the
		// user to page 5.
		if (PageNumber == 4)
        {
			this.DemoMenu();
		}
		if (PageNumber == 5)
        {
			this.LevelSelectPage2();
		}
	}
}
