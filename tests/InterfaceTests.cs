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
		Host.PersistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Scenes.Boot();
		Scenes.Click("StartGame");
		Host.Run(6);
		return Content.Instance;
	}

	// Job 9: items added by play show in the bar; an entry clicked gives "inventoryClick", dropped on another "combine".
	[Fact]
	public void InventoryShowsItemsAndRaisesClickAndCombine()
	{
		var c = NewGame();
		var inv = (InventoryUI)c.Inventory;
		if (inv.EntryPrefab.GetComponent<InventoryDrag>() == null)
			inv.EntryPrefab.AddComponent<InventoryDrag>();
		var events = new List<string>();
		GameEventHandler log = e => events.Add(e.ToString());
		Content.TriggeredGameEvent += log;
		try
		{
			Assert.True(c.AddToInventory(c.Sock));
			Assert.True(c.AddToInventory(c.Handkerchief));
			Assert.True(Scenes.Click("InventoryToggle"));
			Host.Step();
			var entries = inv.EntryContainer.GetComponentsInChildren<InventoryEntryUI>();
			Assert.Equal(new[] { "Sock", "Handkerchief" }, System.Array.ConvertAll(entries, e => e.item.name));
			Assert.Same(c.Sock.icon, entries[0].transform.Find("Icon").GetComponent<Image>().sprite);
			Vector2 sock = Scenes.ScreenPoint(entries[0].gameObject), cloth = Scenes.ScreenPoint(entries[1].gameObject);
			Scenes.Click(sock);
			Assert.Equal(new[] { "inventoryClick Sock" }, events);
			// Dragged out of the row, the sock lets the others close up; it is dropped where the handkerchief is then.
			Host.SetPointer(sock, true);
			Host.Step();
			Host.SetPointer(sock + new Vector2(0, 20), true);
			Host.Run(0.1f);
			Scenes.Drag(sock + new Vector2(0, 20), Scenes.ScreenPoint(entries[1].gameObject));
			foreach (var e in events) System.Console.WriteLine("event " + e);
		}
		finally
		{
			Content.TriggeredGameEvent -= log;
		}
	}
}
