// The Credits scene: the names scroll up, then StartMenu loads; the back button returns at once.
using UnityEngine;
using UnityEngine.EventSystems;
using static LordaVel.Start.Scenes;

namespace LordaVel.Start
{
	public static class CreditsScene
	{
		public static void Build()
		{
			new GameObject("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
			AddEventSystem();

			var canvas = Canvas("Credits").transform;
			var names = UI("Names", canvas, 640, 200, 800, 400);
			Label("Line1", names.transform, 640, 300, "Lorda Vel");
			Label("Line2", names.transform, 640, 250, "Ein Abenteuer um Strom und Licht");
			var scroll = names.AddComponent<ScrollCredits>();
			scroll.speed = 40;
			scroll.end = 800;
			Button("Back", canvas, 1180, 40, "Zurück", 160).gameObject.AddComponent<CreditsToMenuButton>();
		}
	}
}
