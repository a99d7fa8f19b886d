using LordaVel;
using Xunit;

public class StartTests
{
	// Job 1: the start menu's start-game button loads MasterScene, Content starts a new game in
	// the start room, both locks are free and "start" reaches FlowStart.
	[Fact]
	public void NewGameFromTheStartMenuReachesTheStartRoomWithBothLocksFree()
	{
		var content = TestGame.NewGame();
		Assert.True(GameSettings.StartNewGame);
		Assert.True(content.GameStarted);
		Assert.Equal(content.StartScene, (string)content.CurrentRoom);
		Assert.False(Content.InteractionLock.IsLocked);
		Assert.False(Content.FlowLock.IsLocked);
		Assert.Contains(content.History, e => e.evt.Action == "start" && e.wasConsumedBy == FlowStart.Instance.gameObject);
	}
}
