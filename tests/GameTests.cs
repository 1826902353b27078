// Drives the game through the example's host, as a player does. The scripts use statics: no parallel runs.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a new Host on its own temp prefs file. It then matches substrings of the text
/// the host prints, such as button "…", load scene N or texture Name (x, y, w, h), so the expected
/// strings must follow that format exactly.
/// </summary>
public class GameTests
{
	/// <summary>A fresh launch whose saves hold the given keys at 1.</summary>
	static Host Launch(bool demo = false, params string[] saves)
	{
		string prefs = Path.GetTempFileName();
		// One key=1 line per save key. With no keys the file is empty, so the launch starts with
		// no saves.
		File.WriteAllLines(prefs, saves.Select(key => key + "=1"));
		Host host = new Host(demo, prefs);
		host.Start();
		return host;
	}

	static string[] Saves(int from, int to)
	{
		// Count is to - from + 1, so Saves(2, 4) gives Level2Save, Level3Save and Level4Save. If
		// to is from - 1, the array is empty. If to is smaller than that, Enumerable.Range throws
		// on the negative count.
		return Enumerable.Range(from, to - from + 1).Select(n => "Level" + n + "Save").ToArray();
	}

	/// <summary>Runs the commands and returns what the last one printed.</summary>
	static string Run(Host host, params string[] commands)
	{
		string output = null;
		// Output of earlier commands is dropped, so a caller that needs several outputs
		// concatenates separate host.Run calls instead. With no commands the result stays null.
		foreach (string command in commands) output = host.Run(command);
		return output;
	}

	/// <summary>From the main menu to a level of the basic pack's first page.</summary>
	static Host AtLevel(int level)
	{
		Host host = Launch();
		// The first test shows that level n of the basic pack loads scene n + 1, so AtLevel(5)
		// lands in scene 6.
		Run(host, "click Play!", "click Play", "click " + level);
		return host;
	}

	[Fact]
	public void BootLeadsToTheMenuAndPlayShowsThePackSelect()
	{
		// Builds the Host directly instead of calling Launch, because Launch discards the output
		// of Start, which this test checks.
		Host host = new Host(false, Path.GetTempFileName());
		string boot = host.Start();
		Assert.Contains("load scene 1", boot);
		Assert.Contains("button \"Play!\"", boot);
		string packs = host.Run("click Play!");
		Assert.Contains("label \"Basic Pack\"", packs);
		Assert.Contains("label \"0/15 Levels Completed\"", packs);
		Assert.Contains("load scene 6", Run(host, "click Play", "click 5"));
		Assert.Contains("Music [Untagged]", host.Run("objects"));
	}

	[Fact]
	public void MainMenuShowsTitleLogoAndLeadsToOptionsCreditsAndQuit()
	{
		Host host = Launch();
		string menu = host.Run("click Credits");
		Assert.Contains("box \"Credits\"", menu);
		menu = Run(host, "click Back to Main Menu", "click Options");
		Assert.Contains("texture Title", menu);
		Assert.Contains("texture Logo", menu);
		Assert.Contains("button \"Volume Settings\"", menu);
		Assert.Contains("quit", Run(host, "click Back", "click Quit"));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void PackSelectReadsTheSavesAndOpensThePacks()
	{
		// Saves 2..13 are twelve keys and give 12/15. Saves 17..18 give the intermediate pack's
		// 2/10, so that pack counts from Level17Save.
		Host host = Launch(false, Saves(2, 13).Concat(Saves(17, 18)).ToArray());
		Assert.Contains("label \"12/15 Levels Completed\"", host.Run("click Play!"));
		string intermediate = host.Run("click >");
		Assert.Contains("label \"2/10 Levels Completed\"", intermediate);
		Assert.DoesNotContain("texture Lock", intermediate);
		Assert.Contains("Intermediate Pack - Levels 1-10", host.Run("click Play"));
		// Intermediate level 2 loads scene 18, so that pack's level k maps to scene 16 + k.
		Assert.Contains("load scene 18", host.Run("click 2"));
		// On the first pack, "<" goes back to the main menu instead of wrapping to the last pack.
		Assert.Contains("button \"Play!\"", Run(Launch(), "click Play!", "click <"));
	}

	[Fact]
	public void LevelPagesLoadTheirScenesShowStarsAndResetTheirPack()
	{
		Host host = Launch(false, Saves(2, 11).Concat(Saves(27, 28)).ToArray());
		string page = Run(host, "click Play!", "click Play");
		Assert.Contains("Basic Pack - Levels 1-10", page);
		Assert.Contains("texture CompleteTexture (804, 496, 35, 35)", page);
		Assert.Contains("texture Complete (812, 197, 75, 75)", page);
		Assert.Contains("Basic Pack - Levels 11-15", host.Run("click >"));
		Assert.Contains("load scene 15", host.Run("click 14"));
		string reset = Run(host, "click Level Select", "click Play", "click Reset Pack Data");
		// Resetting the basic pack writes 0 for its saves through the prefs, and the stars texture
		// disappears from the page.
		Assert.Contains("prefs Level11Save=0", reset);
		Assert.DoesNotContain("texture CompleteTexture", reset);
		Host advanced = Launch(false, Saves(17, 24));
		// Two ">" clicks move from the basic pack to the advanced pack. Saves 17..24 are enough to
		// open it.
		Assert.Contains("Advanced Pack - Levels 1-5", Run(advanced, "click Play!", "click >", "click >", "click Play"));
		Assert.Contains("load scene 27", advanced.Run("click 1"));
	}

	[Fact]
	public void OptionsSetTheVolumeAndTheGraphicsThroughThePrefs()
	{
		Host host = Launch();
		// Volume starts at 100% and "<" lowers it in 25% steps, so one click gives 75%, and
		// AudioListener.volume follows as 0.75.
		Assert.Contains("box \"75%\"", Run(host, "click Options", "click Volume Settings", "click <"));
		Assert.Equal(0.75f, AudioListener.volume);
		string graphics = Run(host, "click Back to Options", "click Graphics Settings", "click VSync: Off");
		// The VSync button names the current state. Clicking "VSync: Off" writes VSync=1, relabels
		// it "VSync: On" and sets vSyncCount to 1.
		Assert.Contains("prefs VSync=1", graphics);
		Assert.Contains("button \"VSync: On\"", graphics);
		Assert.Equal(1, QualitySettings.vSyncCount);
	}

	[Fact]
	public void CreditsShowInBothMenus()
	{
		// The full game and the demo list different credits.
		Assert.Contains("label \"Sam Porter\"", Launch().Run("click Credits"));
		Host demo = Launch(true);
		string credits = demo.Run("click Credits");
		Assert.Contains("label \"Alex Marlow\"", credits);
		Assert.Contains("button \"Play!\"", demo.Run("click Back to Main Menu"));
	}

	[Fact]
	public void DemoMenuOpensUnlockedLevelsOnlyAndHasVolumeCreditsAndQuit()
	{
		Host host = Launch(true, Saves(2, 3).Concat(Saves(11, 11)).ToArray());
		string page = host.Run("click Play!");
		// In the demo, Play! goes straight to a level page with no pack select.
		Assert.Contains("Level Select (1-10)", page);
		Assert.Contains("texture CompleteTexture (230, 347, 35, 35)", page);
		Assert.Contains("texture Lock (630.75, 322, 50, 50)", page);
		Assert.Contains("texture Complete (812, 197, 75, 75)", page);
		Assert.Contains("load scene 3", host.Run("click 2"));
		// The demo opens level k only when Level{k}Save is 1. With just Level11Save, level 11
		// loads scene 12 and level 12 loads nothing.
		host = Launch(true, "Level11Save");
		Assert.Contains("Level Select (11-15)", Run(host, "click Play!", "click >"));
		Assert.DoesNotContain("load scene", host.Run("click 12"));
		Assert.Contains("load scene 12", host.Run("click 11"));
		Host volume = Launch(true);
		// The demo's Options offer Music Off instead of a stepped volume, and it sets the volume
		// to 0.
		Assert.Contains("box \"0%\"", Run(volume, "click Options", "click Music Off"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("quit", Run(volume, "click Back to Main Menu", "click Quit"));
	}

	[Fact]
	public void LevelScreenChoosesTypeAndFacingAndPlaysRestartsAndLeaves()
	{
		Host host = AtLevel(5);
		// Each button shows the type's remaining stock in brackets. The two SelectedTexture
		// rectangles mark the chosen type on the left and the chosen facing on the right.
		string screen = Run(host, "click Repeater Piston (2)", "click Back");
		Assert.Contains("box \"Level 5 - The Board\"", screen);
		Assert.Contains("texture SelectedTexture (0, 310, 200, 75)", screen);
		Assert.Contains("texture SelectedTexture (824, 210, 200, 75)", screen);
		Assert.Contains("button \"Magnetic Piston (1)\"", screen);
		Assert.Contains("box \"Play-Mode\"", host.Run("click Play"));
		// PistonMenu.start is true only after Play; Try Again sets it back to false in a later
		// test.
		Assert.True(PistonMenu.start);
		// Restart reloads the current level's own scene, which is 6 for level 5.
		Assert.Contains("load scene 6", host.Run("click Restart"));
		string select = host.Run("click Level Select");
		Assert.Contains("load scene 1", select);
		Assert.Contains("label \"Basic Pack\"", select);
	}

	[Fact]
	public void PlacingPutsTheChosenPistonFacingTheChosenWay()
	{
		Host host = AtLevel(5);
		// "tile x z" places on the tile at (x, 0, z), and the piston appears above it at y = 2.
		// Auto Piston stock drops from 2 to 1.
		string placed = Run(host, "click Left", "tile 0 -1");
		Assert.Contains("instantiate Auto Piston(Clone) at (0, 2, -1)", placed);
		Assert.Contains("button \"Auto Piston (1)\"", placed);
		string objects = host.Run("objects");
		// With Left facing, the head sits 0.4 along +z from the piston at z = -1, so at -0.6. The
		// tile under the piston shows the Hover material.
		Assert.Contains("Head [Piston Head] at (0, 2, -0.6)", objects);
		Assert.Contains("Tile [Untagged] at (0, 0, -1) material Hover", objects);
		Run(host, "click Single-Use Piston (1)", "tile 0 1", "wait 0.3");
		Assert.Contains("Tile [Normal] at (0, 0, 1) material White", host.Run("objects"));
		// The Magnetic Piston cannot go on tile (2, 0), so that tile shows the NotAllowed material
		// instead.
		Assert.Contains("Tile [Untagged] at (2, 0, 0) material NotAllowed", Run(host, "click Magnetic Piston (1)", "tile 2 0", "objects"));
	}

	[Fact]
	public void RemovingGivesTheStockBackAfterHalfASecond()
	{
		Host host = AtLevel(5);
		Run(host, "tile 1 0");
		// The pop sound plays at once, but the stock stays at 1 until the clone is destroyed half
		// a second later, when it returns to 2.
		string removed = host.Run("remove 1 0");
		Assert.Contains("sound PopSound volume 1", removed);
		Assert.Contains("button \"Auto Piston (1)\"", removed);
		string later = host.Run("wait 0.5");
		Assert.Contains("destroy Auto Piston(Clone)", later);
		Assert.Contains("button \"Auto Piston (2)\"", later);
		// Removing at (2, 1) destroys Portal1 above that tile, and the test then expects
		// PistonMenu.PLimit to read 1.
		Assert.Contains("destroy Portal1 at (2, 2, 1)", host.Run("remove 2 1"));
		Assert.Equal(1, PistonMenu.PLimit);
	}

	[Fact]
	public void PlayingPushesThePartThroughTheChangersAndTheTurnToTheExit()
	{
		Host host = AtLevel(5);
		Run(host, "tile 1 0", "click Play", "wait 0.2");
		float before = GameObject.Find("Part").transform.position.x;
		host.Run("wait 0.1");
		// The Part moves -0.45 in x during this 0.1 s step and -0.5 during a later one. Precision
		// 2 compares to two decimals.
		Assert.Equal(-0.45f, GameObject.Find("Part").transform.position.x - before, 2);
		host.Run("wait 0.4");
		before = GameObject.Find("Part").transform.position.x;
		host.Run("wait 0.1");
		Assert.Equal(-0.5f, GameObject.Find("Part").transform.position.x - before, 2);
		host.Run("wait 0.6");
		Vector3 turned = GameObject.Find("Part").transform.position;
		// After the turn the Part has left the x line toward -z, before reaching x = -6.
		Assert.True(turned.z < -0.5f && turned.x > -6f);
		Assert.DoesNotContain("error", host.Run("wait 1"));
	}

	[Fact]
	public void WinningShowsLevelCompleteAndUnlocksTheNextLevel()
	{
		Host host = AtLevel(5);
		string won = Run(host, "tile 1 0", "click Play", "wait 3");
		Assert.Contains("box \"Level Complete!\"", won);
		Assert.Contains("prefs Level6Save=1", won);
		// Three seconds span many frames, yet WinSound must appear on exactly one output line.
		Assert.Equal(1, won.Split('\n').Count(line => line.StartsWith("sound WinSound")));
		Assert.Contains("load scene 7", host.Run("click Continue"));
		// Level 6, in scene 7, wins with the same single piston, and Level Select returns to the
		// pack select.
		Assert.Contains("label \"Basic Pack\"", Run(host, "tile 1 0", "click Play", "wait 3", "click Level Select"));
	}

	[Fact]
	public void LosingSparksHidesThePartAndTryAgainKeepsThePistons()
	{
		Host host = AtLevel(5);
		// A Single-Use piston at (0, -1) and an Auto Piston facing Right at (0, 1) make the level
		// fail, with Sparks spawned and the Part removed.
		string lost = Run(host, "click Single-Use Piston (1)", "tile 0 -1", "click Auto Piston (2)", "click Right", "tile 0 1", "click Play", "wait 2");
		Assert.Contains("instantiate Sparks(Clone)", lost);
		Assert.Contains("box \"Level Failed!\"", lost);
		Assert.Null(GameObject.Find("Part"));
		string again = host.Run("click Try Again");
		Assert.Contains("box \"Edit-Mode\"", again);
		Assert.DoesNotContain("error", again);
		string objects = host.Run("objects");
		Assert.Contains("Auto Piston(Clone) [Auto Piston] at (0, 2, 1)", objects);
		// Only the start of the position is matched, so any y beginning with 20 passes. The
		// self-destruct piston stays where it flew after Try Again.
		Assert.Contains("Self-Destruct Piston(Clone) [Self-Destruct Piston] at (0, 20", objects);
		Assert.False(PistonMenu.start);
		Assert.Contains("load scene 1", Run(host, "click Play", "wait 2", "click Level Select"));
	}

	[Fact]
	public void SoundsPlayOnceAtFullVolumeWhateverTheListenerVolume()
	{
		Host host = Launch();
		// Three "<" clicks take the volume from 100% through 75% and 50% to 25%.
		Run(host, "click Options", "click Volume Settings", "click <", "click <", "click <", "click Back to Options", "click Back");
		Assert.Equal(0.25f, AudioListener.volume);
		string placed = Run(host, "click Play!", "click Play", "click 5", "tile 1 0");
		Assert.Contains("sound PlacePistonSound volume 1", placed);
		string played = host.Run("click Play") + host.Run("wait 3");
		// Sounds print volume 1 even though the listener is at 0.25. Counting whole lines checks
		// that each sound plays exactly once.
		Assert.Equal(1, played.Split('\n').Count(line => line == "sound PartHitSound volume 1"));
		Assert.Equal(1, played.Split('\n').Count(line => line == "sound WinSound volume 1"));
	}

	[Fact]
	public void TutorialsPageWithArrowsLockAndEnd()
	{
		Host one = AtLevel(1);
		// Eight ">" clicks reach the level-1 page that asks for a placement. Placing at (1, 0)
		// then moves the text on without another ">".
		string locked = Run(one, "click >", "click >", "click >", "click >", "click >", "click >", "click >", "click >");
		Assert.Contains("Try to place a 'Front' facing 'Auto Piston' next to the green cube", locked);
		Assert.Contains("Great! Now click 'Play'", one.Run("tile 1 0"));
		Host two = AtLevel(2);
		string last = Run(two, "click >", "click >", "click >", "click >", "click >");
		Assert.Contains("That's about it! Pretty Simple!", last);
		// The ">" button is still there after 9.6 s of waiting and gone once 0.4 s more makes 10
		// s.
		Assert.Contains("button \">\"", two.Run("wait 9.6"));
		Assert.DoesNotContain("button \">\"", two.Run("wait 0.4"));
		Host three = AtLevel(3);
		Assert.Contains("Pretty easy right?", Run(three, "click >", "click >", "click >", "click >", "click >"));
		// After level 3's last page, the ">" button is gone once 10 s have passed.
		Assert.DoesNotContain("button \">\"", three.Run("wait 10"));
		Host four = AtLevel(4);
		Assert.Contains("Good Luck!!", Run(four, "click >", "click >", "click >", "click >", "click >", "click >", "click >"));
		// One more ">" on level 4's last page removes the button.
		Assert.DoesNotContain("button \">\"", four.Run("click >"));
	}

	[Fact]
	public void PacksAndDemoLevelsStayLockedBelowTheirSaves()
	{
		// The intermediate pack stays locked with saves up to Level12Save and opens once
		// Level13Save is also set. The advanced pack needs Level24Save, as saves 17..23 leave it
		// locked.
		Host host = Launch(false, Saves(2, 12));
		Assert.Contains("texture Lock", Run(host, "click Play!", "click >"));
		Assert.DoesNotContain("Intermediate Pack - Levels", host.Run("click Play"));
		host = Launch(false, Saves(2, 13).Concat(Saves(17, 23)).ToArray());
		Assert.DoesNotContain("texture Lock", Run(host, "click Play!", "click >"));
		Assert.Contains("texture Lock", host.Run("click >"));
		Assert.DoesNotContain("Advanced Pack - Levels", host.Run("click Play"));
		Host demo = Launch(true, "Level2Save");
		string reset = Run(demo, "click Play!", "click Reset Game Data");
		// Reset Game Data keeps level 1 open by writing Level1Save=1 and clears the rest, so level
		// 2 loads nothing afterwards.
		Assert.Contains("prefs Level1Save=1", reset);
		Assert.Contains("prefs Level2Save=0", reset);
		Assert.DoesNotContain("load scene", demo.Run("click 2"));
		Assert.Contains("load scene 2", demo.Run("click 1"));
	}

	[Fact]
	public void VolumeWrapsBothWaysAndGraphicsSettingsCycleBack()
	{
		Host host = Launch();
		Assert.Contains("box \"0%\"", Run(host, "click Options", "click Volume Settings", "click >"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("box \"100%\"", host.Run("click <"));
		Assert.Equal(1f, AudioListener.volume);
		// Each button names the current setting, and a click advances it. Anti-aliasing goes
		// Off→2x→4x→8x (8). Texture goes Low→Medium→High, which sets masterTextureLimit to 0.
		Run(host, "click Back to Options", "click Graphics Settings", "click VSync: Off", "click Anti-Aliasing: Off", "click Anti-Aliasing: 2x Multi-Sampling", "click Anti-Aliasing: 4x Multi-Sampling", "click Anisotropic Filtering: Fast", "click Texture: Quality: Low", "click Texture: Quality: Medium");
		Assert.Equal(1, QualitySettings.vSyncCount);
		Assert.Equal(8, QualitySettings.antiAliasing);
		Assert.Equal(AnisotropicFiltering.ForceEnable, QualitySettings.anisotropicFiltering);
		Assert.Equal(0, QualitySettings.masterTextureLimit);
		// One more click on each wraps the setting. VSync goes back to 0, 8x goes back to Off (0),
		// Fancy gives Enable with the label Fast, and High goes back to Low with
		// masterTextureLimit 2.
		string back = Run(host, "click VSync: On", "click Anti-Aliasing: 8x Multi-Sampling", "click Anisotropic Filtering: Fancy", "click Texture: Quality: High");
		Assert.Contains("button \"VSync: Off\"", back);
		Assert.Contains("button \"Anti-Aliasing: Off\"", back);
		Assert.Contains("button \"Anisotropic Filtering: Fast\"", back);
		Assert.Contains("button \"Texture: Quality: Low\"", back);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(0, QualitySettings.antiAliasing);
		Assert.Equal(AnisotropicFiltering.Enable, QualitySettings.anisotropicFiltering);
		Assert.Equal(2, QualitySettings.masterTextureLimit);
	}

	[Fact]
	public void StockRulesAndMagnetFacings()
	{
		Host host = AtLevel(5);
		Run(host, "click Single-Use Piston (1)", "tile 1 0", "wait 0.3");
		// Single-Use stock is now 0, so placing with it instantiates nothing, and every other
		// stock stays as it was.
		string none = host.Run("tile 0 1");
		Assert.DoesNotContain("instantiate", none);
		Assert.Contains("button \"Auto Piston (2)\"", none);
		Assert.Contains("button \"Repeater Piston (2)\"", none);
		Assert.Contains("button \"Single-Use Piston (0)\"", none);
		Assert.Contains("button \"Magnetic Piston (1)\"", none);
		host.Run("click Magnetic Piston (1)");
		// The facing picks the prefab suffix: Front gives B, Back gives F, Right gives R, Left
		// gives L. Each loop removes the piston and waits 1 s so the stock is back before the next
		// placement.
		foreach (string facing in new[] { "Front B", "Back F", "Right R", "Left L" })
		{
			string[] f = facing.Split(' ');
			Assert.Contains("instantiate Magnet Piston " + f[1] + "(Clone) at (0, 2, -1)", Run(host, "click " + f[0], "tile 0 -1"));
			Run(host, "remove 0 -1", "wait 1");
		}
		// The Magnetic Piston is refused on (2, 0) for every facing, and a refusal leaves all
		// stocks unchanged.
		string refused = host.Run("tile 2 0");
		Assert.DoesNotContain("instantiate", refused);
		Assert.Contains("button \"Auto Piston (2)\"", refused);
		Assert.Contains("button \"Repeater Piston (2)\"", refused);
		Assert.Contains("button \"Magnetic Piston (1)\"", refused);
	}

	[Fact]
	public void WinningTheLastLevelUnlocksItsSave()
	{
		Host host = Launch(false, Saves(17, 24));
		// Advanced level 5 loads scene 31, and winning it writes Level31Save=1.
		Assert.Contains("load scene 31", Run(host, "click Play!", "click >", "click >", "click Play", "click 5"));
		string won = Run(host, "tile 1 0", "click Play", "wait 3");
		Assert.Contains("box \"Level Complete!\"", won);
		Assert.Contains("prefs Level31Save=1", won);
	}

	[Fact]
	public void SelfDestructPistonFliesOnceUsedAndIsRemovableOnlyBeforePlay()
	{
		Host host = AtLevel(5);
		Run(host, "click Single-Use Piston (1)", "tile 0 -1");
		string removed = host.Run("remove 0 -1") + host.Run("wait 0.5");
		Assert.Contains("sound PopSound volume 1", removed);
		Assert.Contains("button \"Single-Use Piston (1)\"", removed);
		Run(host, "wait 1", "tile 0 -1", "click Play");
		// Once Play has been clicked, removing does nothing: no pop sound plays and the piston
		// stays at (0, 2, -1).
		string kept = host.Run("remove 0 -1") + host.Run("wait 0.5");
		Assert.DoesNotContain("PopSound", kept);
		Assert.Contains("Self-Destruct Piston(Clone) [Self-Destruct Piston] at (0, 2, -1)", host.Run("objects"));
		host = AtLevel(5);
		Run(host, "click Single-Use Piston (1)", "tile 1 0", "click Play", "wait 1");
		// When the Single-Use piston fires, it rises above y = 2.5 within 1 s while the Part moves
		// past x = -3.
		Assert.True(GameObject.Find("Self-Destruct Piston(Clone)").transform.position.y > 2.5f);
		Assert.True(GameObject.Find("Part").transform.position.x < -3f);
	}

	[Fact]
	public void EachRepeaterFiresOnItsOwnSecondContactAndTryAgainTurnsItRed()
	{
		Host host = AtLevel(5);
		string heads = Run(host, "click Repeater Piston (2)", "tile 1 0", "click Right", "tile 0 1", "click Play", "objects");
		// Two Repeater heads both show Yellow straight after Play, one line each.
		Assert.Equal(2, heads.Split('\n').Count(line => line.EndsWith("material Yellow")));
		host = AtLevel(5);
		heads = Run(host, "click Repeater Piston (2)", "tile 1 0", "click Single-Use Piston (1)", "click Left", "tile 0 -1", "click Play", "objects");
		Assert.Contains("Head [Piston Head] at (0.6, 2, 0) material Yellow", heads);
		// With the Single-Use piston beside it, the Repeater's head later turns Green and the
		// level still completes.
		Assert.Contains("material Green", Run(host, "wait 1.4", "objects"));
		Assert.Contains("box \"Level Complete!\"", host.Run("wait 2"));
		host = AtLevel(5);
		Assert.Contains("box \"Level Failed!\"", Run(host, "click Repeater Piston (2)", "tile 1 0", "click Auto Piston (2)", "click Right", "tile 0 1", "click Play", "wait 2"));
		// After a failed run with an Auto Piston facing Right, Try Again leaves the Repeater's
		// head Red.
		Assert.Contains("Head [Piston Head] at (0.6, 2, 0) material Red", Run(host, "click Try Again", "objects"));
	}
}
