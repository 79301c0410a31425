/*
 * Runs the Player's sample command script from the splash and checks that the levels load in the
 * expected order.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	[Fact]
	public void TheReadmeSampleWalksEveryLevelInTurn()
	{
		Start(0);
		// The path is relative to the test's working directory.
		Do(File.ReadAllLines("../../../../Player/sample.txt"));
		string[] loaded = Engine.Output.Where(l => l.StartsWith("Loaded level")).ToArray();
		// Split on the parentheses keeps the level name, so "Loaded level 3 (MedicalReports)"
		// gives MedicalReports.
		Assert.Equal(new[] { "Splash", "MainMenu", "SelectionScene", "MedicalReports", "GamePlay", "FinalScene", "MainMenu" },
			loaded.Select(l => l.Split('(', ')')[1]));
	}
}
