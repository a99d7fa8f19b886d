/*
 * Sends Unity Analytics custom events, usually with a default payload that GetDefaultData builds
 * from the save slot and the current game state.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

namespace LordaVel
{
	public static class TrackingUtil
	{
		public static string specialId;		
		/// <summary>
		/// Sent under the key tv in every default payload.
		/// </summary>
		public static int TrackingVersion = 5;

		public static Dictionary<string, object> GetDefaultData() 
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			
			data.Add("tv", TrackingVersion); //tracking version
			data.Add("sl", GameSettings.SaveGameSlot);
			
			// Without a Content instance, only the tracking version and the save slot are sent.
			if (Content.Instance != null) 
			{
				data.Add("sk", Content.Instance.GameStartedWithSkip);
				data.Add("pt", Content.Instance.timePlayed);
				data.Add("gs", Content.Instance.gameStartedTime);
				data.Add("tl", Content.Instance.TimesLoaded);
				
				if (Content.Instance.CurrentRoom != null) 
				{
					data.Add("r", Content.Instance.CurrentRoom.name);
				} 
				else 
				{
					data.Add("r", string.Empty);
				}
				
				if (Content.Instance.CurrentQuest != null) 
				{
					data.Add("q", Content.Instance.CurrentQuest.name);
				} 
				else 
				{
					data.Add("q", string.Empty);
				}

				if (!string.IsNullOrEmpty(specialId)) 
				{
					data.Add("i", specialId);
				}
			}

			return data;
		}
		
		public static void Track (string eventName) 
		{
			Analytics.CustomEvent( eventName, GetDefaultData() );
		}
		
		/// <summary>
		/// This overload sends data as given, without the default fields.
		/// </summary>
		public static void Track (string eventName, Dictionary<string, object> data) 
		{
			Analytics.CustomEvent(eventName, data);
		}
		
		public static void TrackString (string eventName, string key, string value) 
		{
			Dictionary<string, object> data = GetDefaultData();
			// Dictionary.Add throws if key matches a default key such as "r" or "q".
			data.Add(key, value);

			Analytics.CustomEvent (eventName, data);
		}
	}
}
