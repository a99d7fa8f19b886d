// Stand-in for the Unity Analytics service, which is not rebuilt: events are kept in a list, nothing is sent or printed.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

	public static class Analytics
	{
		// Every custom event with a copy of its data as it was when sent, in order; a run or a test reads (and may clear) it.
		public static readonly List<KeyValuePair<string, Dictionary<string, object>>> Events = new List<KeyValuePair<string, Dictionary<string, object>>>();

		public static string UserId { get; private set; }

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Events.Add(new KeyValuePair<string, Dictionary<string, object>>(customEventName, new Dictionary<string, object>(eventData)));
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult SetUserId(string userId)
		{
			UserId = userId;
			return AnalyticsResult.Ok;
		}
	}
}
