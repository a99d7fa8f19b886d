using System;
using System.IO;
using System.Reflection;
using LordaVel;
using LordaVel.Start;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityStandIn;
using Xunit;

public class RecordingTests
{
	static void FreshData()
	{
		Host.PersistentDataPath = Path.Combine(Path.GetTempPath(), "lv-rec-" + Guid.NewGuid());
	}

	// Job 22: DownloadObbExample waits for the main OBB file, then ExtraWait, then loads StartMenu.
	[Fact]
	public void ObbBootLoadsTheStartMenuOnlyOnceTheMainObbExists()
	{
		Host.Reset();
		FreshData();
		Environment.SetEnvironmentVariable("LORDAVEL_OBB", null);
		Scenes.Register();
		Host.Build(() => new GameObject("Obb").AddComponent<DownloadObbExample>().ExtraWait = 1);
		Host.Run(3);
		Assert.NotEqual("StartMenu", SceneManager.GetActiveScene().name);

		string dir = Path.Combine(Application.persistentDataPath, "obb");
		Directory.CreateDirectory(dir);
		File.WriteAllBytes(Path.Combine(dir, "main." + GooglePlayDownloader.VersionCode + "." + GooglePlayDownloader.PackageName + ".obb"), new byte[1]);
		Host.Run(0.5f);
		Assert.NotEqual("StartMenu", SceneManager.GetActiveScene().name);
		Host.Run(1);
		Assert.Equal("StartMenu", SceneManager.GetActiveScene().name);
		Assert.NotNull(GameObject.Find("StartGame"));
	}

	// Job 23: a quest played and left through its flow element sends "FinQ" with its time and clicks
	// and the default data naming the quest.
	[Fact]
	public void FinishingAQuestSendsFinQWithItsData()
	{
		FreshData();
		Scenes.Boot();
		Assert.True(Scenes.Click("StartGame"));
		Host.Run(6);
		Quest quest = Content.Instance.MakeGlue;
		quest.flowElement.Play();
		Host.Run(2);
		Analytics.Events.Clear();
		quest.flowElement.Leave(null);
		Host.Step();

		var data = Assert.Single(Analytics.Events, e => e.Key == "FinQ").Value;
		Assert.Equal("2.0 0", data["v"]);
		Assert.Equal("MakeGlue", data["q"]);
		Assert.Equal(TrackingUtil.TrackingVersion, data["tv"]);
		Assert.Equal(GameSettings.SaveGameSlot, data["sl"]);
		Assert.Equal("GirlRoom", data["r"]);
		Assert.False(quest.active);
	}

	// Job 19: a recorded click on an object replays into a passing report; once the recording
	// expects another event than the replay triggers, the report fails.
	[Fact]
	public void RecordedClickReplaysIntoAPassingReportAndADifferingOneFails()
	{
		FreshData();
		Scenes.Boot();
		Assert.True(Scenes.Click("Record"));
		Host.Run(6);
		Assert.True(Scenes.Click("Father"));
		Host.Run(3);
		Application.Quit();
		Assert.True(Replay().Success); // quitting destroyed the recorder, which saved the recording

		string recorded = Directory.GetDirectories(Path.Combine(Application.persistentDataPath, "Tests", "Recorded"))[0] + "/Recorded.xml";
		var test = RecordedTest.LoadFromFile(recorded);
		Assert.Equal("talkTo Father", test.gameEvents[test.gameEvents.Count - 1].ToString());
		test.gameEvents[test.gameEvents.Count - 1].objects[0] = "Sock";
		test.SaveToFile(recorded);
		var report = Replay();
		Assert.False(report.Success);
		Assert.StartsWith("Triggered event talkTo Father did not match", Assert.Single(report.Notes));

		// Job 19: a runner that is gone no longer hears the game's events (an ended runner ignores them, so
		// only the event's own list shows it).
		UnityEngine.Object.Destroy(GameObject.Find("Replay"));
		Host.Step();
		var heard = (Delegate)typeof(Content).GetField("TriggeredGameEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.DoesNotContain(heard?.GetInvocationList() ?? Array.Empty<Delegate>(), d => d.Target is EvilTestRunner);
	}

	// Restarts the game, replays the one recording from the start menu's list and reads its report.
	static TestReport Replay()
	{
		string reports = Path.Combine(Application.persistentDataPath, "Tests", "Reports");
		if (Directory.Exists(reports))
			Directory.Delete(reports, true);
		Scenes.Boot();
		Assert.True(Scenes.Click("ReplayButton(Clone)"));
		Host.Run(15);
		Application.Quit();
		return TestReport.LoadFromFile(Assert.Single(Directory.GetFiles(reports, "Report.xml", SearchOption.AllDirectories)));
	}
}
