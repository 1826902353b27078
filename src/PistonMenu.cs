/*
 * Runs the in-level editor HUD. Start copies the level's inspector settings into statics that
 * other scripts read: the piston limits, the level number for LevelResultGui, and the placement
 * rotation and piston type, which begin as Front and Auto. In edit mode, OnGUI draws a highlight
 * under the chosen piston type and rotation, then StartButton draws the buttons that change them.
 * Play sets PistonMenu.start and LevelResultGui.start to true and activates the Part. Update
 * leaves play mode when LevelResultGui.start turns false.
 */
using System;
using UnityEngine;

[Serializable]
public class PistonMenu : MonoBehaviour
{
	[NonSerialized]
	public static bool start;

	public bool Test = false;

	public int PageNumber = 0;

	public GUISkin newSkin;

	public Texture2D SelectedTexture;

	[NonSerialized]
	public static bool RepeaterEnabled;

	[NonSerialized]
	public static bool AutoEnabled;

	[NonSerialized]
	public static bool SelfEnabled;

	[NonSerialized]
	public static bool MagnetEnabled;

	[NonSerialized]
	public static int ALimit;

	[NonSerialized]
	public static int RLimit;

	[NonSerialized]
	public static int SLimit;

	[NonSerialized]
	public static int MLimit;

	[NonSerialized]
	public static int PLimit;

	public GameObject Part;

	public int Level;

	[NonSerialized]
	public static object LevelEdit;

	public string LevelName = string.Empty;

	private string LevelType = string.Empty;

	public bool Tutorial = false;

	public int AutoLimit;

	public int MagneticLimit;

	public int RepeaterLimit;

	public int SelfLimit;

	private int offsetY = 40;

	private int sizeX = 100;

	private int sizeY = 40;

	public Texture2D LeftArrow;

	public Texture2D RightArrow;

	public Texture2D FrontArrow;

	public Texture2D BackArrow;

	public virtual void Start()
	{
		// LevelEdit is typed object, so the int Level is stored boxed.
		PistonMenu.LevelEdit = Level;
		// These values replace the field initializers and make the title box 350 by 50 at the top
		// edge.
		offsetY = (0);
		sizeX = (350);
		sizeY = (50);
		ALimit = AutoLimit;
		RLimit = RepeaterLimit;
		SLimit = SelfLimit;
		MLimit = MagneticLimit;
		if(Tutorial == true)
		{
			LevelType = "Tutorial";
		}
		if(Tutorial == false)
		{
			LevelType = "Level";
		}
		Placement.RotationAxis = (0);
		AutoEnabled = (true);
		RepeaterEnabled = (false);
		SelfEnabled = (false);
		MagnetEnabled = (false);
		LevelResultGui.Level = (Level);
		LevelResultGui.start = (false);
	}

	public virtual void Update()
	{
		// LevelResultGui's Try Again clears its start flag, and this check copies that change back
		// here, so the editor leaves play mode without reloading the scene.
		if(LevelResultGui.start == false && PistonMenu.start == true)
		{
			PistonMenu.start = (false);
		}
		// Each limit that has gone negative is raised back to 0 once per frame.
		if(ALimit <= 0)
		{
			ALimit = (0);
		}
		if(RLimit <= 0)
		{
			RLimit = (0);
		}
		if(SLimit <= 0)
		{
			SLimit = (0);
		}
		if(MLimit <= 0)
		{
			MLimit = (0);
		}
	}

	public virtual void StartButton()
	{
		// Edit controls are drawn only before Play, while the title, Restart and Level Select
		// below are shown in both modes.
		if(!PistonMenu.start)
		{
			GUI.Box(new Rect((Screen.width - 200), 0, 200, 50), "Edit-Mode");
			// Each arrow icon is drawn 15 px into the 200 by 75 button that follows it. For
			// example, Back's icon at y 225 sits inside the button spanning y 210 to 285.
			GUI.DrawTexture(new Rect((Screen.width - 185), (float)(225), (float)(40), (float)(40)), BackArrow, (ScaleMode.ScaleToFit), true, (float)(1));
			if(GUI.Button(new Rect((Screen.width - 200), (float)(210), (float)(200), (float)(75)), "Back "))
			{
				// RotationAxis is 180 for Back, 0 for Front, 90 for Left and -90 for Right, and
				// the Rotation methods highlight whichever value is current.
				Placement.RotationAxis = (180);
			}
			GUI.DrawTexture(new Rect((Screen.width - 185), (float)(125), (float)(40), (float)(40)), FrontArrow, (ScaleMode.ScaleToFit), true, (float)(1));
			if(GUI.Button(new Rect((Screen.width - 200), (float)(110), (float)(200), (float)(75)), "Front"))
			{
				Placement.RotationAxis = (0);
			}
			GUI.DrawTexture(new Rect((Screen.width - 185), (float)(325), (float)(40), (float)(40)), LeftArrow, (ScaleMode.ScaleToFit), true, (float)(1));
			if(GUI.Button(new Rect((Screen.width - 200), (float)(310), (float)(200), (float)(75)), "Left"))
			{
				Placement.RotationAxis = (90);
			}
			GUI.DrawTexture(new Rect((Screen.width - 185), (float)(425), (float)(40), (float)(40)), RightArrow, (ScaleMode.ScaleToFit), true, (float)(1));
			if(GUI.Button(new Rect((Screen.width - 200), (float)(410), (float)(200), (float)(75)), "Right"))
			{
				Placement.RotationAxis = (-90);
			}
			if(GUI.Button(new Rect((Screen.width - 200), (float)((Screen.height - 50)), (float)(200), (float)(50)), "Play"))
			{
				// Both start flags are set, so LevelResultGui also sees that the run has begun,
				// and then the Part object is activated.
				PistonMenu.start = (true);
				LevelResultGui.start = (true);
				Part.gameObject.SetActive(true);
			}
			// Each piston button clears the other three flags, leaving only the clicked type
			// selected. The number in brackets is that type's current limit.
			if(GUI.Button(new Rect(0, (float)(110), (float)(200), (float)(75)), "Auto       Piston" + "    " + "(" + ALimit + ")"))
			{
				AutoEnabled = (true);
				RepeaterEnabled = (false);
				SelfEnabled = (false);
				MagnetEnabled = (false);
			}
			if(GUI.Button(new Rect(0, (float)(310), (float)(200), (float)(75)), "Repeater        Piston" + "    " + "(" + RLimit + ")"))
			{
				AutoEnabled = (false);
				RepeaterEnabled = (true);
				SelfEnabled = (false);
				MagnetEnabled = (false);
			}
			if(GUI.Button(new Rect(0, (float)(410), (float)(200), (float)(75)), "Single-Use        Piston" + "    " + "(" + SLimit + ")"))
			{
				AutoEnabled = (false);
				RepeaterEnabled = (false);
				SelfEnabled = (true);
				MagnetEnabled = (false);
			}
			if(GUI.Button(new Rect(0, (float)(210), (float)(200), (float)(75)), "Magnetic        Piston" + "    " + "(" + MLimit + ")"))
			{
				AutoEnabled = (false);
				RepeaterEnabled = (false);
				SelfEnabled = (false);
				MagnetEnabled = (true);
			}
		}
		// Screen.width / 2 is integer-divided before the cast, so on a 1280-wide screen the box
		// starts at x 640 - 175 = 465.
		GUI.Box(new Rect(((float)(Screen.width / 2) - (float)(sizeX / 2)), offsetY, (float)(sizeX), (float)(sizeY)), LevelType + "       " + Level + "    -    " + LevelName);
		if(GUI.Button(new Rect(0, (float)((Screen.height - 50)), (float)(200), (float)(50)), "Restart"))
		{
			// Reloads this level's own scene, whose build index is Level + 1, so level 3 reloads
			// index 4.
			Application.LoadLevel(Level + 1);
		}
		if(GUI.Button(new Rect(0, 0, (float)(200), (float)(50)), "Level        Select"))
		{
			Application.LoadLevel(1);
			MainMenuGUI.PageNumber = (1);
		}
		if(PistonMenu.start == true)
		{
			GUI.Box(new Rect((Screen.width - 200), 0, 200, 50), "Play-Mode");
		}
	}

	/// <summary>
	/// Draws the highlight in the same rect as the Auto button. OnGUI calls this before
	/// StartButton, so the button is drawn over it.
	/// </summary>
	public virtual void AutoSelected()
	{
		if(!PistonMenu.start)
		{
			GUI.DrawTexture(new Rect(0, (float)(110), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void RepeaterSelected()
	{
		if(!PistonMenu.start)
		{
			GUI.DrawTexture(new Rect(0, (float)(310), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void SelfSelected()
	{
		if(!PistonMenu.start)
		{
			GUI.DrawTexture(new Rect(0, (float)(410), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void MagnetSelected()
	{
		if(!PistonMenu.start)
		{
			GUI.DrawTexture(new Rect(0, (float)(210), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	/// <summary>
	/// Highlights the Left button row (y 310) only in edit mode while the axis is 90. The other
	/// Rotation methods do the same for their own angle and row.
	/// </summary>
	public virtual void RotationLeft()
	{
		if(!PistonMenu.start && Placement.RotationAxis == (90))
		{
			GUI.DrawTexture(new Rect((Screen.width - 200), (float)(310), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void RotationRight()
	{
		if(!PistonMenu.start && Placement.RotationAxis == (-90))
		{
			GUI.DrawTexture(new Rect((Screen.width - 200), (float)(410), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void RotationFront()
	{
		if(!PistonMenu.start && Placement.RotationAxis == (0))
		{
			GUI.DrawTexture(new Rect((Screen.width - 200), (float)(110), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void RotationBack()
	{
		if(!PistonMenu.start && Placement.RotationAxis == (180))
		{
			GUI.DrawTexture(new Rect((Screen.width - 200), (float)(210), (float)(200), (float)(75)), SelectedTexture);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = newSkin;
		// Only page 0 draws anything. The highlights run first because IMGUI draws in call order,
		// which leaves them beneath the buttons.
		if(PageNumber == (0))
		{
			RotationBack();
			RotationFront();
			RotationRight();
			RotationLeft();
			if(AutoEnabled == true)
			{
				AutoSelected();
			}
			if(RepeaterEnabled == true)
			{
				RepeaterSelected();
			}
			if(SelfEnabled == true)
			{
				SelfSelected();
			}
			if(MagnetEnabled == true)
			{
				MagnetSelected();
			}
			StartButton();
		}
	}
}
