/*
 * A recorded play session holding the screen size at recording time, the pointer gestures and the
 * game events. It is saved and loaded as UTF-8 XML. Gestures store times relative to a game event
 * index, and AbsoluteTime turns these back into session time.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LordaVel
{
	[System.Serializable]
	public class RecordedTest
	{
		[XmlElement("width")] public int ScreenWidth;
		[XmlElement("height")] public int ScreenHeight;

		[XmlArray("pointer"), XmlArrayItem("evt")]
		[UnityEngine.SerializeField] public List<RecordedPointerEvent> pointerEvents = new List<RecordedPointerEvent>();
		
		[XmlArray("game"), XmlArrayItem("evt")]
		[UnityEngine.SerializeField] public List<RecordedGameEvent> gameEvents = new List<RecordedGameEvent>();

		public RecordedTest ()
		{
			ScreenWidth = UnityEngine.Screen.width;
			ScreenHeight = UnityEngine.Screen.height;
		}

		public int lastRecordedGameEventIndex
		{
			get { return gameEvents.Count - 1; }
		}

		public RecordedGameEvent lastRecordedGameEvent
		{
			get
			{
				if (lastRecordedGameEventIndex < 0) return null;
				return gameEvents[lastRecordedGameEventIndex];
			}
		}

		/// <summary>
		/// With no events yet this is the current absolute time. Otherwise it is the time elapsed
		/// since the last recorded event.
		/// </summary>
		public float lastRecordedGameEventTime
		{
			get
			{
				if (gameEvents.Count == 0)
					return UnityEngine.Time.time;
				else
					return lastRecordedGameEvent.RelativeTime(UnityEngine.Time.time);
			}
		}

		public float AbsoluteTime(RecordedPointerEvent evt)
		{
			return AbsoluteTime(evt.afterEvent, evt.relativeStartTime);
		}

		/// <summary>
		/// Index -1 means t is already absolute. An index not yet recorded gives infinity, so that
		/// time is never reached. For example, index 2 with event time 10 and t 1.5 gives 11.5.
		/// </summary>
		public float AbsoluteTime (int index, float t)
		{
			if (index < 0) return t;
			if (index > lastRecordedGameEventIndex) return float.PositiveInfinity;
			return gameEvents[index].time + t;
		}
		
		public void SaveToFile(string path)
		{
			using (var fs = new FileStream(path, FileMode.Create))
			{
				using (XmlWriter xw = new XmlTextWriter(fs, System.Text.Encoding.UTF8))
				{
					XmlSerializer ser = new XmlSerializer(typeof(RecordedTest));
					ser.Serialize(xw, this);
				}
			}
		}

		/// <summary>
		/// Returns null both for a missing file and for any read or parse failure.
		/// </summary>
		public static RecordedTest LoadFromFile(string path)
		{
			if (!File.Exists(path))
				return null;

			RecordedTest recording = null;
			try
			{
				XmlSerializer ser = new XmlSerializer(typeof(RecordedTest));
				FileStream fs = File.OpenRead(path);
				recording = (RecordedTest)ser.Deserialize(XmlReader.Create(fs));
				fs.Close();
			}
			catch
			{
				return null;
			}
			return recording;
		}
	}
}
