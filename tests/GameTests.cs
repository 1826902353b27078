// Drives the game through the example's host, as a player does. The scripts use statics: no parallel runs.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static Host Launch(out string boot, bool demo = false)
	{
		Host host = new Host(demo, Path.GetTempFileName());
		boot = host.Start();
		return host;
	}

	[Fact]
	public void BootLeadsToTheMenuAndPlayShowsThePackSelect()
	{
		Host host = Launch(out string boot);
		Assert.Contains("load scene 1", boot);
		Assert.Contains("button \"Play!\"", boot);
		string packs = host.Run("click Play!");
		Assert.Contains("label \"Basic Pack\"", packs);
		Assert.Contains("label \"0/15 Levels Completed\"", packs);
	}
}
