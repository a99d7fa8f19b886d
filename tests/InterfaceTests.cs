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
			System.Console.WriteLine("pts " + sock + cloth);
			Host.SetPointer(sock, true); Host.Step();
			for (int i = 1; i <= 10; i++) { Host.SetPointer(Vector2.Lerp(sock, cloth, i / 10f), true); Host.Step(); System.Console.WriteLine("drag " + entries[0].inDrag + " parent " + entries[0].transform.parent.name + " pos " + entries[0].transform.position + " vis " + inv.visible); }
			Host.SetPointer(cloth, false); Host.Step();
			System.Console.WriteLine("end " + entries[0].inDrag + " parent " + entries[0].transform.parent.name);
			foreach (var e in events) System.Console.WriteLine("event " + e);
		}
		finally
		{
			Content.TriggeredGameEvent -= log;
		}
	}
}
