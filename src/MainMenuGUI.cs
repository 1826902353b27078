using UnityEngine;

[System.Serializable]
public class MainMenuGUI : MonoBehaviour
{
	public  GUISkin newSkin; //The new skin variable
	
	//Pages
	static public int PageNumber = 0; //The page # the player is on.
	//Level select
	int Level=1;
	
	public Texture2D Title; //Title of the game
	public Texture2D Logo; //Logo of my company
	
	public bool Demo = false; //Determines whether or not the player has unlocked the full version.
	public Texture2D Lock; // The texture displayed when a level is locked.
	
	//Title
	bool TitleEnabled=true;//Determines if the title and logo should be visible
	
	public bool Quit = false; //Determines whether or not the player wants to quit.
	
	public int EasyPackCount=0; //Keeps track of how many levels have been completed in the easy pack
	public int IntermediatePackCount=0;
	public int AdvancedPackCount=0;
	
	//Pack selection
	int PackPage =1; //Determines what page the player is on in pack selection
	public Texture2D EasyTexture; // A texture to represent the easy pack
	public Texture2D MediumTexture;
	public Texture2D HardTexture;
	public Texture2D Complete; //A texture displayed when a level is complete
	public bool AlertNextPage = false; //Determines if to display the complete texture
	
	//Volume & Graphics
	public int Volume; //Master volume
	public int VolumePage =5; //Volume controls
	public int OptionsPage = 0; //Determines which page the player is on in options
	public Texture2D CompleteTexture; //A high dpi version of Complete
	
	//Graphics
	public string VSync = ""; // Used for the button status in options
	public string AnisotropicSetting = ""; //Used for the button status in options
	public string AntiAliasingSetting = ""; //Used for the button status in options
	public string TextureQualitySetting = ""; //Used for the button status in options
	public Texture2D Locked; //A locked texture
	
	public virtual void Start()
	{
		Quit = false; //Starts the game w/o quitting
		VolumePage = (int)(AudioListener.volume * 4f) + 1;
		//Starts the volume page at the current volume (100% at launch)

		//Looks for level save information
		#region
		//Level 2
		if(PlayerPrefs.GetInt ("Level2Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 3
		if(PlayerPrefs.GetInt ("Level3Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 4
		if(PlayerPrefs.GetInt ("Level4Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 5
		if(PlayerPrefs.GetInt ("Level5Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 6
		if(PlayerPrefs.GetInt ("Level6Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 7
		if(PlayerPrefs.GetInt ("Level7Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 8
		if(PlayerPrefs.GetInt ("Level8Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 9
		if(PlayerPrefs.GetInt ("Level9Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 10
		if(PlayerPrefs.GetInt ("Level10Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 11
		if(PlayerPrefs.GetInt ("Level11Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 12
		if(PlayerPrefs.GetInt ("Level12Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 13
		if(PlayerPrefs.GetInt ("Level13Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 14
		if(PlayerPrefs.GetInt ("Level14Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 15
		if(PlayerPrefs.GetInt ("Level15Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 16
		if(PlayerPrefs.GetInt ("Level16Save") == 1)
		{
			EasyPackCount += 1;
		}
		//Level 17
		if(PlayerPrefs.GetInt ("Level17Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 18
		if(PlayerPrefs.GetInt ("Level18Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 19
		if(PlayerPrefs.GetInt ("Level19Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 20
		if(PlayerPrefs.GetInt ("Level20Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 21
		if(PlayerPrefs.GetInt ("Level21Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 22
		if(PlayerPrefs.GetInt ("Level22Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 23
		if(PlayerPrefs.GetInt ("Level23Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 24
		if(PlayerPrefs.GetInt ("Level24Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 25
		if(PlayerPrefs.GetInt ("Level25Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 26
		if(PlayerPrefs.GetInt ("Level26Save") == 1)
		{
			IntermediatePackCount += 1;
		}
		//Level 27
		if(PlayerPrefs.GetInt ("Level27Save") == 1)
		{
			AdvancedPackCount += 1;
		}
		//Level 28
		if(PlayerPrefs.GetInt ("Level28Save") == 1)
		{
			AdvancedPackCount += 1;
		}
		//Level 29
		if(PlayerPrefs.GetInt ("Level29Save") == 1)
		{
			AdvancedPackCount += 1;
		}
		//Level 30
		if(PlayerPrefs.GetInt ("Level30Save") == 1)
		{
			AdvancedPackCount += 1;
		}
		//Level 31
		if(PlayerPrefs.GetInt ("Level31Save") == 1)
		{
			AdvancedPackCount += 1;
		}
		#endregion
	}
	
	//Main menu
	public virtual void MainMenu()
	{
		//Play
		if(GUI.Button(new Rect(0,180,250,50), "Play!"))
		{
			PageNumber = 1; //Takes player to pack select
		}
		//Options
		if(GUI.Button(new Rect (0,255,250,50), "Options")){
			PageNumber = 2;//Takes player to options
		}
		//Credits
		if(GUI.Button(new Rect (0, 320, 250, 50), "Credits")){
			PageNumber = 3;//Takes player to credits
		}
		//Quit
		if(GUI.Button(new Rect(0,395,250,50), "Quit")){
			Quit = true; //Quits
		}
	}
	
	public virtual void PackSelect()
	{
		TitleEnabled = false; //Makes title disappear
		//Backgrounds
		#region
		GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000,10000), ""); //Black background
		GUI.Box(new Rect(Screen.width/2 - 500, Screen.height/2 - 250, 1000,500), ""); //Background for Demo button
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Backdrop for pack stars
		GUI.Box(new Rect(Screen.width/2 - -50, Screen.height/2 - 25, 300, 180), ""); //Pack complete text
		GUI.Box(new Rect(Screen.width/2 - 350, Screen.height/2 - 93.75f, 350, 250),""); //Box for pack texture
		//Level Selection
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), ""); //Level selection box
		GUI.Box(new Rect(Screen.width/2 - 350, Screen.height/2 - 93.75f, 350, 50), "Difficulty");
		#endregion
		
		#region
		//Early pack
		if(PackPage == 1)
		{
			//Back button
			if(GUI.Button(new Rect(Screen.width/2 - 500, Screen.height/2 - 250, 75, 500),"<"))
			{
				PageNumber = 0; //Takes player back to main menu
				TitleEnabled = true; //Enables the title again
			}
			//Next pack
			if(GUI.Button(new Rect(Screen.width/2 - -425, Screen.height/2 - 250, 75, 500),">"))
			{
				PackPage = 2; //Takes the player to the next pack
			}
			GUI.DrawTexture(new Rect(Screen.width/2-300, Screen.height/2-25,250,150), EasyTexture);
			//Level selection
			if(GUI.Button(new Rect(Screen.width/2 - -50, Screen.height/2 - 93.75f, 300, 50),"Play"))
			{
				PageNumber = 5;
			}
			//Pack Completion
			GUI.Label(new Rect(Screen.width/2 - -50, Screen.height/2 - 25, 300, 180), EasyPackCount+"/15     Levels     Completed"); //Level completion
			GUI.Label(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,75), "Basic     Pack"); //Pack Name
		}
		#endregion
		
		#region
		//Intermediate pack
		if(PackPage == 2)
		{
			//Back button
			if(GUI.Button(new Rect(Screen.width/2 - 500, Screen.height/2 - 250, 75, 500),"<"))
			{
				PackPage = 1; //Takes player back to the previous pack
			}
			//Next pack
			if(GUI.Button(new Rect(Screen.width/2 - -425, Screen.height/2 - 250, 75, 500),">"))
			{
				PackPage = 3; //Takes the player to the next pack
			}
			GUI.DrawTexture(new Rect(Screen.width/2-300, Screen.height/2-25,250,150), MediumTexture);
			//Level selection
			if(GUI.Button(new Rect(Screen.width/2 - -50, Screen.height/2 - 93.75f, 300, 50),"Play") && EasyPackCount >= 12)
			{
				PageNumber = 7;
			}
			//Pack Completion
			GUI.Label(new Rect(Screen.width/2 - -50, Screen.height/2 - 25, 300, 180), IntermediatePackCount+"/10     Levels     Completed"); //Level completion
			GUI.Label(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,75), "Intermediate     Pack"); //Pack Name
			if( EasyPackCount <= 11)
			{
				//Box
				GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Level selection box
				//Lock
				GUI.DrawTexture(new Rect(Screen.width/2 - 50, Screen.height/2 - 50, 100, 100), Lock);
			}
		}
		#endregion
		
		#region
		//Hard pack
		if(PackPage == 3)
		{
			//Back button
			if(GUI.Button(new Rect(Screen.width/2 - 500, Screen.height/2 - 250, 75, 500),"<"))
			{
				PackPage = 2; //Takes player back to the previous pack
			}
			//Next pack
			if(GUI.Button(new Rect(Screen.width/2 - -425, Screen.height/2 - 250, 75, 500),">"))
			{
				PackPage = 1; //Takes the player to the next pack
			}
			GUI.DrawTexture(new Rect(Screen.width/2-300, Screen.height/2-25,250,150), HardTexture);
			//Level selection
			if(GUI.Button(new Rect(Screen.width/2 - -50, Screen.height/2 - 93.75f, 300, 50),"Play") && IntermediatePackCount >= 8)
			{
				PageNumber = 8;
			}
			//Pack Completion
			GUI.Label(new Rect(Screen.width/2 - -50, Screen.height/2 - 25, 300, 180), AdvancedPackCount+"/5     Levels     Completed"); //Level completion
			GUI.Label(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), "Advanced     Pack"); //Pack Name
			if(IntermediatePackCount <= 7)
			{
				//Box
				GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Level selection box
				//Lock
				GUI.DrawTexture(new Rect(Screen.width/2 - 50, Screen.height/2 - 50, 100, 100), Lock);
			}
		}
		#endregion
	}//End Pack select
	
	#if true
	
	//Easy Pack Level Menu Page 1
	public virtual void BasicPackPage1()
	{
		//Backdrop
		GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000,10000), "");
		//Alert image
		if(AlertNextPage == true)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -300, Screen.height/2 - 187, 75, 75), Complete);
		}
		TitleEnabled = false; //Title disappears
		//Reset pack button
		if(GUI.Button(new Rect(Screen.width - 200, 0, 200, 50),"Reset      Pack      Data"))
		{
			EasyPackCount = 0; //Resets pack completion
			//Resets Level data
			PlayerPrefs.SetInt("Level1Save", 0);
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
		//Backdrop
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), "");//Level selection box
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), "Basic    Pack    -    Levels    1-10");//Level Selection
		#region
		//Back button
		if(GUI.Button(new Rect(Screen.width/2 -375, Screen.height/2 - 187, 75,75),"<"))
		{
			TitleEnabled = true; //Enables title
			PageNumber = 1;
		}
		//Next pack
		if(GUI.Button(new Rect(Screen.width/2 - -300, Screen.height/2 - 187, 75,75),">"))
		{
			PageNumber = 6;
		}
		#endregion
		#region
		//Level 1
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75),"1"))
		{
			Application.LoadLevel(2);
		}
		//Level 2
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75),"2"))
		{
			Application.LoadLevel(3);
		}
		//Level 3
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75),"3"))
		{
			Application.LoadLevel(4);
		}
		//Level 4
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75),"4"))
		{
			Application.LoadLevel(5);
		}
		//Level 5
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75),"5"))
		{
			Application.LoadLevel(6);
		}
		//Level 6
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - -75 , 75, 75),"6"))
		{
			Application.LoadLevel(7);
		}
		//Level 7
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - -75 , 75, 75),"7"))
		{
			Application.LoadLevel(8);
		}
		//Level 8
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - -75 , 75, 75),"8"))
		{
			Application.LoadLevel(9);
		}
		//Level 9
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - -75 , 75, 75),"9"))
		{
			Application.LoadLevel(10);
		}
		//Level 10
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - -75 , 75, 75),"10"))
		{
			Application.LoadLevel(11);
		}
		#endregion
		#region
		//Stars
		//Level 1
		if(PlayerPrefs.GetInt("Level2Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 2
		if(PlayerPrefs.GetInt("Level3Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 3
		if(PlayerPrefs.GetInt("Level4Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 4
		if(PlayerPrefs.GetInt("Level5Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 5
		if(PlayerPrefs.GetInt("Level6Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 6
		if(PlayerPrefs.GetInt("Level7Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 7
		if(PlayerPrefs.GetInt("Level8Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 8
		if(PlayerPrefs.GetInt("Level9Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 9
		if(PlayerPrefs.GetInt("Level10Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 10
		if(PlayerPrefs.GetInt("Level11Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		#endregion
		//Text alert for next pack
		if(PlayerPrefs.GetInt ("Level11Save") ==1)
		{
			AlertNextPage = true;
		}
		if(PlayerPrefs.GetInt ("Level12Save") ==1 || PlayerPrefs.GetInt ("Level11Save") ==0)
		{
			AlertNextPage = false;
		}
	}
	
	//Easy Pack Level Menu Page 2
	public virtual void BasicPackPage2()
	{
		TitleEnabled = false; //Title disappears
		GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000,10000), ""); //Back drop
		if(GUI.Button(new Rect(Screen.width - 200, 0, 200, 50),"Reset      Pack      Data"))
		{
			EasyPackCount = 0; //Resets pack completion
			//Resets Level data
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
		//Backdrop 
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Level selection box
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), "Basic    Pack    -    Levels    11-15"); //Level Selection
		#region
		//Back button
		if(GUI.Button(new Rect(Screen.width/2 -375, Screen.height/2 - 187, 75,75),"<"))
		{
			PageNumber = 5; //Takes player back
		}
		#endregion
		#region
		//Level 11
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75),"11"))
		{
			Application.LoadLevel(12);
		}
		//Level 12
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75),"12"))
		{
			Application.LoadLevel(13);
		}
		//Level 13
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75),"13"))
		{
			Application.LoadLevel(14);
		}
		//Level 14
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75),"14"))
		{
			Application.LoadLevel(15);
		}
		//Level 15
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75),"15"))
		{
			Application.LoadLevel(16);
		}
		#endregion
		//*Stars*
		//Level 11
		if(PlayerPrefs.GetInt("Level12Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 12
		if(PlayerPrefs.GetInt("Level13Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 13
		if(PlayerPrefs.GetInt("Level14Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 14
		if(PlayerPrefs.GetInt("Level15Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 15
		if(PlayerPrefs.GetInt("Level16Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
	}
	
	//Intermediate Pack Level Menu Page 1
	public virtual void IntermediatePackPage1()
	{
		GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000,10000), "");
		TitleEnabled = false; //Title disappears
		if(GUI.Button(new Rect(Screen.width - 200, 0, 200, 50),"Reset      Pack      Data"))
		{
			IntermediatePackCount = 0; //Resets pack completion
			//Resets Level data
			PlayerPrefs.SetInt("Level17Save", 0);
			PlayerPrefs.SetInt("Level18Save", 0);
			PlayerPrefs.SetInt("Level19Save", 0);
			PlayerPrefs.SetInt("Level20Save", 0);
			PlayerPrefs.SetInt("Level21Save", 0);
			PlayerPrefs.SetInt("Level22Save", 0);
			PlayerPrefs.SetInt("Level23Save", 0);
			PlayerPrefs.SetInt("Level24Save", 0);
			PlayerPrefs.SetInt("Level25Save", 0);
			PlayerPrefs.SetInt("Level26Save", 0);
		}
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Level selection box
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), "Intermediate    Pack    -    Levels    1-10"); //Level Selection
		//Back button
		if(GUI.Button(new Rect(Screen.width/2 -375, Screen.height/2 - 187, 75,75),"<"))
		{
			TitleEnabled = true; //Enables title
			PageNumber = 1;
		}
		#region
		//Level 1
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75),"1"))
		{
			Application.LoadLevel(17);
		}
		//Level 2
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75),"2"))
		{
			Application.LoadLevel(18);
		}
		//Level 3
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75),"3"))
		{
			Application.LoadLevel(19);
		}
		//Level 4
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75),"4"))
		{
			Application.LoadLevel(20);
		}
		//Level 5
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75),"5"))
		{
			Application.LoadLevel(21);
		}
		//Level 6
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - -75 , 75, 75),"6"))
		{
			Application.LoadLevel(22);
		}
		//Level 7
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - -75 , 75, 75),"7"))
		{
			Application.LoadLevel(23);
		}
		//Level 8
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - -75 , 75, 75),"8"))
		{
			Application.LoadLevel(24);
		}
		//Level 9
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - -75 , 75, 75),"9"))
		{
			Application.LoadLevel(25);
		}
		//Level 10
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - -75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - -75 , 75, 75),"10"))
		{
			Application.LoadLevel(26);
		}
		#endregion
		
		//*Stars*
		//Level 1
		if(PlayerPrefs.GetInt("Level17Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 2
		if(PlayerPrefs.GetInt("Level18Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 3
		if(PlayerPrefs.GetInt("Level19Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 4
		if(PlayerPrefs.GetInt("Level20Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 5
		if(PlayerPrefs.GetInt("Level21Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 6
		if(PlayerPrefs.GetInt("Level22Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 7
		if(PlayerPrefs.GetInt("Level23Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 8
		if(PlayerPrefs.GetInt("Level24Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 9
		if(PlayerPrefs.GetInt("Level25Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 10
		if(PlayerPrefs.GetInt("Level26Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - -112, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
	}
	
	#endif
	
	//Advanced Pack Level Menu Page 1 (Only Page)
	public virtual void AdvancedPackPage1()
	{
		GUI.Box(new Rect(Screen.width - 10000, Screen.height - 10000, 10000,10000), "");
		TitleEnabled = false; //Title disappears.
		if(GUI.Button(new Rect(Screen.width - 200, 0, 200, 50),"Reset      Pack      Data"))
		{
			AdvancedPackCount = 0; //Resets pack completion
			//Resets Level data
			PlayerPrefs.SetInt("Level27Save", 0);
			PlayerPrefs.SetInt("Level28Save", 0);
			PlayerPrefs.SetInt("Level29Save", 0);
			PlayerPrefs.SetInt("Level30Save", 0);
			PlayerPrefs.SetInt("Level31Save", 0);
		}
		#region
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750,375), ""); //Level selection box
		GUI.Box(new Rect(Screen.width/2 - 375, Screen.height/2 - 187, 750, 75), "Advanced    Pack    -    Levels    1-5"); //Level Selection
		//Back button
		if(GUI.Button(new Rect(Screen.width/2 -375, Screen.height/2 - 187, 75,75),"<"))
		{
			TitleEnabled = true; //Enables title
			PageNumber = 1;
		}
		#region
		//Level 1
		GUI.DrawTexture(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - 75, 75, 75),"1"))
		{
			Application.LoadLevel(27);
		}
		//Level 2
		GUI.DrawTexture(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 182.75f, Screen.height/2 - 75 , 75, 75),"2"))
		{
			Application.LoadLevel(28);
		}
		//Level 3
		GUI.DrawTexture(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - 37, Screen.height/2 - 75 , 75, 75),"3"))
		{
			Application.LoadLevel(29);
		}
		//Level 4
		GUI.DrawTexture(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -106.25f, Screen.height/2 - 75 , 75, 75),"4"))
		{
			Application.LoadLevel(30);
		}
		//Level 5
		GUI.DrawTexture(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75), Complete);
		if(GUI.Button(new Rect(Screen.width/2 - -250, Screen.height/2 - 75 , 75, 75),"5"))
		{
			Application.LoadLevel(31);
		}
		#endregion
		
		//*Stars*
		#region
		//Level 1
		if(PlayerPrefs.GetInt("Level27Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 282, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 2
		if(PlayerPrefs.GetInt("Level28Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - 140.25f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 3
		if(PlayerPrefs.GetInt("Level29Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -5, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 4
		if(PlayerPrefs.GetInt("Level30Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -148.75f, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		//Level 5
		if(PlayerPrefs.GetInt("Level31Save") == 1)
		{
			GUI.DrawTexture(new Rect(Screen.width/2 - -292, Screen.height/2 - 37, 35, 35), CompleteTexture, ScaleMode.ScaleToFit, true, 1f);
		}
		#endregion
		#endregion
	}
	
	#region Demo Page
	//Demo
	public virtual void DemoMenu()
	{
		GUI.Box(new Rect(0,180,250,350), "Demo        Complete!");
		if(GUI.Button(new Rect(0,480,250,50), "<"))
		{
			PageNumber = 5;
		}
	}
	#endregion
	
	#region Options Page
	//Options
	public virtual void Options()
	{
		//Basic options page
		if(OptionsPage == 0)
		{
			//Volume
			if(GUI.Button(new Rect(0, 180, 250, 50), "Volume        Settings")){
				OptionsPage = 1;
			}
			//Graphics
			if(GUI.Button(new Rect(0, 245, 250, 50), "Graphics        Settings")){
				OptionsPage = 2;
			}
			//Back
			if(GUI.Button(new Rect(0, 310, 250, 50), "Back")){
				PageNumber = 0;
			}
		}
		
		#region Volume page
		if(OptionsPage == 1)
		{
			GUI.Box(new Rect(0, 180, 250, 50), "Volume        Settings");
			GUI.Box(new Rect(0,245, 250, 50), Volume+"%");
			
			//Volume controls
			if(GUI.Button(new Rect(0,245,75,50),"<"))
			{
				VolumePage--;
			}
			if(GUI.Button(new Rect((175),245,75,50),">"))
			{
				VolumePage++;
			}
			if(VolumePage == 0)
			{
				VolumePage = 5;
			}
			if(VolumePage == 6)
			{
				VolumePage = 1;
			}
			
			if(VolumePage == 1)
			{
				Volume = 0;
				AudioListener.volume = 0;
			}
			if(VolumePage == 2)
			{
				Volume = 25;
				AudioListener.volume = .25f;
			}
			if(VolumePage == 3)
			{
				Volume = 50;
				AudioListener.volume = .5f;
			}
			if(VolumePage == 4)
			{
				Volume = 75;
				AudioListener.volume = .75f;
			}
			if(VolumePage == 5)
			{
				Volume = 100;
				AudioListener.volume = 1;
			}
			
			//Back button
			if(GUI.Button(new Rect(0, (310 + 20), 250, 50), "Back       to       Options")){
				OptionsPage = 0;
			}
		}
		#endregion
		
		#region Graphics Settings page
		if(OptionsPage == 2)
		{
			GUI.Box(new Rect(0, 180, 250, 50), "Graphics        Settings");
			
			//VSync
			if(GUI.Button(new Rect(0, 245,250,50),("VSync:         "+VSync)))
			{
				if(VSync == "Off")
				{
					PlayerPrefs.SetInt("VSync",1);
				}
				if(VSync == "On")
				{
					PlayerPrefs.SetInt("VSync",0);
				}
			}
			
			//AA
			if(GUI.Button(new Rect(0,310,250,50),("Anti-Aliasing:      "+AntiAliasingSetting)))
			{
				if(AntiAliasingSetting == "Off")
				{
					PlayerPrefs.SetInt("AA",1);
				}
				if(AntiAliasingSetting == "2x      Multi-Sampling")
				{
					PlayerPrefs.SetInt("AA",2);
				}
				if(AntiAliasingSetting == "4x      Multi-Sampling")
				{
					PlayerPrefs.SetInt("AA",3);
				}
				if(AntiAliasingSetting == "8x      Multi-Sampling")
				{
					PlayerPrefs.SetInt("AA",0);
				}
			}
			
			//AT
			if(GUI.Button(new Rect(0,375,250,50),("Anisotropic         Filtering:         "+AnisotropicSetting)))
			{
				if(AnisotropicSetting == "Fast")
				{
					PlayerPrefs.SetInt("AT",1);
				}
				if(AnisotropicSetting == "Fancy")
				{
					PlayerPrefs.SetInt("AT",0);
				}
			}
			
			//Texture Quality
			if(GUI.Button(new Rect(0,440,250,50),("Texture:         Quality:      "+TextureQualitySetting)))
			{
				if(TextureQualitySetting == "Low")
				{
					PlayerPrefs.SetInt("TQ",1);
				}
				if(TextureQualitySetting == "Medium")
				{
					PlayerPrefs.SetInt("TQ",2);
				}
				if(TextureQualitySetting == "High")
				{
					PlayerPrefs.SetInt("TQ",0);
				}
			}
			//Back
			if(GUI.Button(new Rect(0, (505), 250, 50), "Back       to       Options")){
				OptionsPage = 0;
			}
		}
		#endregion
	}
	#endregion
	
	//Credits
	public virtual void Credits()
	{
		GUI.Box(new Rect(0, 190, 250, 50), "Credits");
		
		//Modeling and design
		GUI.Label(new Rect(5,240, 250, 50),"Modeling       &      Design");
		GUI.Label(new Rect(5,260, 250, 50),"Sam        Porter");
		
		//Code
		GUI.Label(new Rect(5,320, 250, 50),"Code");
		GUI.Label(new Rect(5,340, 250, 50),"Sam        Porter");
		
		//Music
		GUI.Label(new Rect(5,400, 250, 50),"Music");
		GUI.Label(new Rect(5,420, 250, 50),"Tonefield");
		
		//Back
		if(GUI.Button(new Rect(0,480,250,50), "Back       to       Main       Menu")){
			PageNumber = 0;
		}
	}
	
	#region
	public virtual void TitleAndLogo()
	{
		if(TitleEnabled == true)
		{
			GUI.DrawTexture(new Rect(-150, -205, 600, 600), Title, ScaleMode.ScaleToFit, true, 2.25f);
		}
		GUI.DrawTexture(new Rect(Screen.width - 150, Screen.height - 100, 200, 100), Logo, ScaleMode.ScaleToFit, true, 1f); //Logo
	}
	#endregion
	
	#region
	public virtual void Update()
	{
		//Sets graphics levels
		if(PlayerPrefs.GetInt("VSync") == 1)
		{
			QualitySettings.vSyncCount = 1;
			VSync = "On";
		}
		if(PlayerPrefs.GetInt("VSync") == 0)
		{
			QualitySettings.vSyncCount = 0;
			VSync = "Off";
		}
		
		if(PlayerPrefs.GetInt("AT") == 1)
		{
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
			AnisotropicSetting = "Fancy";
		}
		if(PlayerPrefs.GetInt("AT") == 0)
		{
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			AnisotropicSetting = "Fast";
		}

		
		if(PlayerPrefs.GetInt("AA") == 0)
		{
			QualitySettings.antiAliasing = 0;
			AntiAliasingSetting = "Off";
		}
		if(PlayerPrefs.GetInt("AA") == 1)
		{
			QualitySettings.antiAliasing = 2;
			AntiAliasingSetting = "2x      Multi-Sampling";
		}
		if(PlayerPrefs.GetInt("AA") == 2)
		{
			QualitySettings.antiAliasing = 4;
			AntiAliasingSetting = "4x      Multi-Sampling";
		}
		if(PlayerPrefs.GetInt("AA") == 3)
		{
			QualitySettings.antiAliasing = 8;
			AntiAliasingSetting = "8x      Multi-Sampling";
		}
		
		if(PlayerPrefs.GetInt("TQ") == 0)
		{
			QualitySettings.masterTextureLimit = 2;
			TextureQualitySetting = "Low";
		}
		if(PlayerPrefs.GetInt("TQ") == 1)
		{
			QualitySettings.masterTextureLimit = 1;
			TextureQualitySetting = "Medium";
		}
		if(PlayerPrefs.GetInt("TQ") == 2)
		{
			QualitySettings.masterTextureLimit = 0;
			TextureQualitySetting = "High";
		}
		
		//Quits the game if prompted
		if(Quit == true)
		{
			Application.Quit();
			Quit = false;
		}
	}
	#endregion
	
	//Menu
	public virtual void OnGUI()
	{
		GUI.skin = newSkin; //Sets the assigned skin
		TitleAndLogo();
		//General Main Menu
		if(PageNumber == 0)
		{
			//Play
			if(GUI.Button(new Rect(0,180,250,50), "Play!"))
			{
				PageNumber = 1; //Takes player to pack select
			}
			//Options
			if(GUI.Button(new Rect(0,255,250,50), "Options")){
				PageNumber = 2;//Takes player to options
			}
			//Credits
			if(GUI.Button(new Rect(0, 320, 250, 50), "Credits")){
				PageNumber = 3;//Takes player to credits
			}
			//Quit
			if(GUI.Button(new Rect(0,395,250,50), "Quit")){
				Quit = true; //Quits
			}
			
		}
		
		if(PageNumber == 0)
		{
			MainMenu();
		}
		
		//Pack Selection
		if(PageNumber == 1)
		{
			PackSelect();
		}
		
		//Options
		
		if(PageNumber == 2)
		{
			Options();
		}
		
		//Credits
		if(PageNumber == 3)
		{
			Credits();
		}
		
		//Demo
		if(PageNumber == 4)
		{
			DemoMenu();
		}
		
		//Basic Pack level menu
		//Page 1
		if(PageNumber == 5)
		{
			BasicPackPage1();
		}
		//Page 2
		if(PageNumber == 6)
		{
			BasicPackPage2();
		}
		
		//Intermediate Pack level menu
		//Page 1
		if(PageNumber == 7)
		{
			IntermediatePackPage1();
		}
		
		//Advanced Pack level menu
		//Page 1
		if(PageNumber == 8)
		{
			AdvancedPackPage1();
		}
	}
}
