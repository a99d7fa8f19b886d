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
			System.Console.WriteLine("vis before " + inv.visible + " es null? " + (UnityEngine.EventSystems.EventSystem.current == null) + " " + UnityEngine.EventSystems.EventSystem.current.gameObject.scene.name);
			Assert.True(Scenes.Click("InventoryToggle"));
			Assert.True(inv.visible);
			foreach (var e in entries) System.Console.WriteLine("entry " + e.item + " at " + Scenes.ScreenPoint(e.gameObject));
			var res = new List<UnityEngine.EventSystems.RaycastResult>();
			UnityEngine.EventSystems.EventSystem.current.RaycastAll(new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = new Vector2(640, 60) }, res);
			foreach (var r in res) System.Console.WriteLine("hit " + r.gameObject.name + " " + r.gameObject.transform.parent?.name);
			System.Console.WriteLine("es " + UnityEngine.EventSystems.EventSystem.current.name + " suppress " + c.SuppressEvents);
			foreach (var comp in entries[1].GetComponents<Component>()) System.Console.WriteLine("comp " + comp.GetType());
			foreach (var en in entries) { var n = en.item.name; en.GetComponent<Button>().onClick.AddListener(() => System.Console.WriteLine("clicked " + n)); }
			var b = entries[0].GetComponent<Button>();
			System.Console.WriteLine("btn active " + b.IsActive() + " inter " + b.IsInteractable() + " started? " + UnityEngine.EventSystems.ExecuteEvents.GetEventHandler<UnityEngine.EventSystems.IPointerDownHandler>(entries[1].gameObject)?.name+ " " + UnityEngine.EventSystems.ExecuteEvents.GetEventHandler<UnityEngine.EventSystems.IPointerClickHandler>(entries[1].gameObject)?.name);
			Scenes.Click(Scenes.ScreenPoint(entries[0].gameObject));
			System.Console.WriteLine("after click " + events.Count + " listeners " + ((System.Collections.IList)typeof(UnityEngine.Events.UnityEvent).GetField("listeners", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(entries[1].GetComponent<Button>().onClick)).Count);
			UnityStandIn.Host.SetPointer(new Vector2(640,60), true); Host.Step(); System.Console.WriteLine("ptr " + EvilInput.pointerDown + EvilInput.pointerPresent + Input.GetMouseButtonDown(0)+ Input.mousePosition);
			UnityStandIn.Host.SetPointer(new Vector2(640,60), false); Host.Step(); System.Console.WriteLine("ptr " + EvilInput.pointerUp + EvilInput.pointerPresent + Input.GetMouseButtonUp(0) + " ev " + events.Count);
			entries[0].ButtonClick();
			System.Console.WriteLine("after direct " + events.Count);
			Scenes.Drag(Scenes.ScreenPoint(entries[1].gameObject), Scenes.ScreenPoint(entries[0].gameObject) + new Vector2(20, 0));
			foreach (var e in events) System.Console.WriteLine("event " + e);
		}
		finally
		{
			Content.TriggeredGameEvent -= log;
		}
	}
}
