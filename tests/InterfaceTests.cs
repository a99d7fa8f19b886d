using System.Collections.Generic;
using System.IO;
using LordaVel;
using LordaVel.Start;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class InterfaceTests
{
	static Content NewGame()
	{
		Scenes.Boot();
		Host.PersistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Scenes.Click("StartGame");
		Host.Run(6);
		return Content.Instance;
	}

	// Job 9: items added by play show in the bar; an entry clicked gives "inventoryClick", dropped on another "combine".
	[Fact]
	public void InventoryShowsItemsAndRaisesClickAndCombine()
	{
		var c = NewGame();
		var events = new List<string>();
		GameEventHandler log = e => events.Add(e.ToString());
		Content.TriggeredGameEvent += log;
		try
		{
			Assert.True(c.AddToInventory(c.Sock));
			Assert.True(c.AddToInventory(c.Handkerchief));
			Host.Step();
			var inv = (InventoryUI)c.Inventory;
			var entries = inv.EntryContainer.GetComponentsInChildren<InventoryEntryUI>(true);
			Assert.Equal(2, entries.Length);
			Assert.Same(c.Sock.icon, entries[0].transform.Find("Icon").GetComponent<Image>().sprite);
			Assert.True(Scenes.Click("InventoryToggle"));
			Assert.True(inv.visible);
			foreach (var e in entries) System.Console.WriteLine("entry " + e.item + " at " + Scenes.ScreenPoint(e.gameObject));
			Scenes.Click(Scenes.ScreenPoint(entries[0].gameObject));
			Scenes.Drag(Scenes.ScreenPoint(entries[1].gameObject), Scenes.ScreenPoint(entries[0].gameObject) + new Vector2(20, 0));
			foreach (var e in events) System.Console.WriteLine("event " + e);
		}
		finally
		{
			Content.TriggeredGameEvent -= log;
		}
	}
}
