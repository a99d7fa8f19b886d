using System;
using System.IO;
using LordaVel;
using LordaVel.Start;
using UnityStandIn;
using Xunit;

public class StartTests
{
	// Job 1: the start menu's start-game button loads MasterScene, Content starts a new game in
	// the start room, both locks are free and "start" reaches FlowStart.
	[Fact]
	public void NewGameFromTheStartMenuReachesTheStartRoomWithBothLocksFree()
	{
		Host.PersistentDataPath = Path.Combine(Path.GetTempPath(), "lv-start-" + Guid.NewGuid());
		Scenes.Boot();
		Assert.True(Scenes.Click("StartGame"));
		Host.Run(6);

		var content = Content.Instance;
		Assert.True(GameSettings.StartNewGame);
		Assert.True(content.GameStarted);
		Assert.Equal(content.StartScene, (string)content.CurrentRoom);
		Assert.False(Content.InteractionLock.IsLocked);
		Assert.False(Content.FlowLock.IsLocked);
		Assert.Contains(content.History, e => e.evt.Action == "start" && e.wasConsumedBy == FlowStart.Instance.gameObject);
	}
}
