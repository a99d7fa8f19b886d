using System.IO;
using LordaVel;
using LordaVel.Start;
using UnityEngine;
using UnityStandIn;
using Xunit;

public class RoomsScratchTests
{
	static StreamWriter log;
	static void L(string s) { log.WriteLine(s); log.Flush(); }
	static void Click(string name) { L("> click " + name + (GameObject.Find(name) == null ? " (NOT FOUND)" : " at " + Scenes.ScreenPoint(GameObject.Find(name)))); Scenes.Click(name); }
	static void Wait(float s) { Host.Run(s); }
	static void State()
	{
		var c = Content.Instance;
		if (c == null) { L("  no content"); return; }
		var p = c.PlayerEntity.entity;
		foreach (var t in Object.FindObjectsOfType<UnityEngine.UI.Text>()) if (!string.IsNullOrEmpty(t.text)) L("  text " + t.name + "/" + (t.transform.parent == null ? "" : t.transform.parent.name) + ": " + t.text);
		L("  room=" + (c.CurrentRoom == null ? "-" : c.CurrentRoom.name) + " player=" + (p == null ? "-" : p.transform.position + " active=" + p.gameObject.activeInHierarchy) + " ilock=" + Content.InteractionLock.IsLocked + " flock=" + Content.FlowLock.IsLocked);
	}

	[Fact]
	public void Play()
	{
		log = new StreamWriter("/tmp/i2/play.log");
		Host.LogHandler = s => L("  log: " + s.Split('\n')[0]);
		Host.PersistentDataPath = "/tmp/i2/data";
		if (Directory.Exists("/tmp/i2/data")) Directory.Delete("/tmp/i2/data", true);
		Scenes.Boot();
		Rooms.Register();
		Wait(1);
		Click("StartGame");
		Wait(6);
		State();
		Scenes.Click(new Vector2(640 + 72 * 2, 360 - 72 * 3));
		Wait(3); State();
		Click("Sock"); Wait(4); State();
		L("  sock enabled=" + Content.Instance.Sock.IsEnabled + " inInv=" + Content.Instance.Sock.InInventory);
		Click("SwitchLamp_GirlRoom"); Wait(4); State();
		L("  lamp light=" + GameObject.Find("LampBed_GirlRoom").transform.Find("Light").GetComponent<SpriteRenderer>().enabled + " on=" + Content.Instance.SwitchLamp_GirlRoom.IsOn);
		Click("Drawer_GirlRoom"); Wait(4); State();
		L("  drawer open=" + GameObject.Find("Drawer_GirlRoom").GetComponent<Container>().IsOpen + " cover=" + GameObject.Find("DrawerOpen").GetComponent<SpriteRenderer>().enabled);
		Click("Father"); Wait(5); State();
		{
			var go = GameObject.Find("Option(Clone)");
			var ped = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current) { position = Scenes.ScreenPoint(go) };
			var res = new System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>();
			UnityEngine.EventSystems.EventSystem.current.RaycastAll(ped, res);
			foreach (var r in res) L("  hit " + r.gameObject.name + " parent " + r.gameObject.transform.parent.name);
		}
		foreach (var b in Object.FindObjectsOfType<UnityEngine.UI.Button>()) { var bb = b; b.onClick.AddListener(() => L("  clicked " + bb.name + " usable " + bb.IsActive())); }
		Click("Option(Clone)"); Wait(8); State();
		Click("Door_GirlRoom"); Wait(8); State();
		Click("Save"); Wait(2); State();
		Click("Menu"); Wait(3); State();
		foreach (var go in Object.FindObjectsOfType<SelectSlotLayout>()) L("  slot " + go.name);
		Click("Slot(Clone)");
		Wait(6); State();
		L("  sock inInv=" + Content.Instance.Sock.InInventory + " lampOn=" + Content.Instance.SwitchLamp_GirlRoom.IsOn);
		Click("Door_MallOutside"); Wait(8); State();
		L("  sock active=" + (GameObject.Find("Sock") != null) + " lamp light=" + GameObject.Find("LampBed_GirlRoom").transform.Find("Light").GetComponent<SpriteRenderer>().enabled);
		Click("Father"); Wait(5); State();
		L("  files: " + string.Join(",", Directory.GetFiles("/tmp/i2/data")));
		log.Close();
	}
}
