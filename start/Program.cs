// The program's start: plays Unity's part. Builds the scenes, loads StartMenu, runs the frame loop while
// typed commands move the mouse, and prints the game's log and the texts that change on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using LordaVel;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

namespace LordaVel.Start
{
	public static class Program
	{
		const string Help = "commands: click <name> | click <x> <y> | drag <name|x y> <name|x y> | type <name> <text> | wait <seconds> | quit";

		static readonly Dictionary<Text, string> shown = new Dictionary<Text, string>(), last = new Dictionary<Text, string>();
		static readonly Dictionary<Text, int> still = new Dictionary<Text, int>();
		static readonly Dictionary<InputField, string> typed = new Dictionary<InputField, string>();
		static string inventoryShown = "", roomShown = "";

		public static int Main()
		{
			// The first line of each: an exception's stack is no part of what the player sees.
			Host.LogHandler = line => Console.WriteLine("  log: " + line.Split('\n')[0]);
			Scenes.Boot();
			Host.Run(1);
			Console.WriteLine(Help);
			PrintScreen(true);
			string line;
			while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
			{
				if (Console.IsInputRedirected)
					Console.WriteLine("> " + line);
				var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				if (!Run(words))
					Console.WriteLine(Help);
				PrintScreen(true);
			}
			if (!Host.QuitRequested)
				Application.Quit();
			return 0;
		}

		// One command; false if it isn't one.
		static bool Run(string[] words)
		{
			float seconds;
			Vector2 from, to;
			int next;
			switch (words[0])
			{
				case "quit":
					Application.Quit();
					return true;
				case "wait":
					if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
						return false;
					for (double t = 0; t + 1e-6 < seconds; t += 1f / 30)
					{
						Host.Step();
						PrintScreen(false);
					}
					return true;
				case "click":
					if (!Point(words, 1, out from, out next) || next != words.Length)
						return false;
					Scenes.Click(from);
					return true;
				case "drag":
					if (!Point(words, 1, out from, out next) || !Point(words, next, out to, out next) || next != words.Length)
						return false;
					Scenes.Drag(from, to);
					return true;
				case "type":
					if (words.Length < 3)
						return false;
					if (Scenes.Type(words[1], string.Join(" ", words, 2, words.Length - 2)))
						return true;
					Console.WriteLine("no field called " + words[1] + " on screen");
					return false;
			}
			return false;
		}

		// A point at words[i]: two numbers (screen pixels) or the name of an active object.
		static bool Point(string[] words, int i, out Vector2 point, out int next)
		{
			float x, y;
			point = Vector2.zero;
			next = i;
			if (i + 1 < words.Length && float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse(words[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			{
				point = new Vector2(x, y);
				next = i + 2;
				return true;
			}
			if (i >= words.Length)
				return false;
			var go = Scenes.Find(words[i]);
			if (go == null)
			{
				Console.WriteLine("nothing called " + words[i] + " on screen");
				return false;
			}
			point = Scenes.ScreenPoint(go);
			next = i + 1;
			return true;
		}

		// Prints the texts on screen that are new or changed: during a wait those that stayed the same
		// for a few frames (a typed line is done), at the end of a command all; and the inventory bar.
		static void PrintScreen(bool all)
		{
			var live = new HashSet<Text>(UnityEngine.Object.FindObjectsOfType<Text>());
			foreach (var gone in new List<Text>(shown.Keys))
				if (!live.Contains(gone))
					shown.Remove(gone);
			foreach (var text in live)
			{
				string value = text.text, before;
				still[text] = last.TryGetValue(text, out before) && before == value ? still.GetValueOrDefault(text) + 1 : 0;
				last[text] = value;
				if (string.IsNullOrEmpty(value) || (shown.TryGetValue(text, out before) && before == value) || (!all && still[text] < 3))
					continue;
				shown[text] = value;
				Console.WriteLine("  screen: " + Name(text.gameObject) + ": " + value);
			}
			// An input field's text, also when it is cleared.
			foreach (var field in UnityEngine.Object.FindObjectsOfType<InputField>())
			{
				string before;
				if (typed.TryGetValue(field, out before) ? before != field.text : field.text != "")
					Console.WriteLine("  screen: " + field.name + ": " + (field.text != "" ? field.text : "(empty)"));
				typed[field] = field.text;
			}
			var items = new List<string>();
			foreach (var entry in UnityEngine.Object.FindObjectsOfType<InventoryEntryUI>())
				items.Add((string)entry.item);
			string inventory = string.Join(", ", items);
			if (inventory != inventoryShown)
				Console.WriteLine("  inventory: " + (items.Count > 0 ? inventory : "closed or empty"));
			inventoryShown = inventory;
			var content = Content._Instance;
			string room = content != null && content.CurrentRoom != null ? content.CurrentRoom.name : "";
			if (room != roomShown && room != "")
				Console.WriteLine("  room: " + room);
			roomShown = room;
		}

		// A text's own name, or its parent's when it is the label of a button.
		static string Name(GameObject go)
		{
			var parent = go.transform.parent;
			return go.name == "Label" && parent != null ? parent.name : go.name;
		}
	}
}
