using System.IO;
using LordaVel;
using LordaVel.Start;
using UnityStandIn;
using Xunit;

static class TestGame
{
	// A new game from the start menu's button, in the start room, saving into a fresh folder.
	public static Content NewGame()
	{
		Host.PersistentDataPath = Directory.CreateTempSubdirectory("lv-").FullName;
		Scenes.Boot();
		Assert.True(Scenes.Click("StartGame"));
		Host.Run(6);
		return Content.Instance;
	}
}
