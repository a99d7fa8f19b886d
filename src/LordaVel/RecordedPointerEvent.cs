/*
 * Records one pointer gesture as a list of time-stamped positions relative to the gesture's start,
 * and replays it by interpolating between samples. Each gesture is anchored to the index of the
 * game event it followed, plus a start time relative to that event.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LordaVel
{
	[System.Serializable]
	public struct RecordedPointerPosition
	{
		[XmlAttribute("t")] public float time;
		[XmlAttribute("x")] public float x;
		[XmlAttribute("y")] public float y;
		
		public RecordedPointerPosition (float time, float x, float y)
		{
			this.time = time;
			this.x = x;
			this.y = y;
		}
		
		public UnityEngine.Vector2 position
		{
			get { return new UnityEngine.Vector2(x, y); }
		}
		
		/// <summary>
		/// Orders the two samples by time and returns the linear blend at time t. A t outside their
		/// range only logs an error and extrapolates. Samples at times 0 and 2 with x 0 and 10 give
		/// x 5 at t 1.
		/// </summary>
		public static UnityEngine.Vector2 Lerp(RecordedPointerPosition a, RecordedPointerPosition b, float t)
		{
			RecordedPointerPosition first = a;
			RecordedPointerPosition second = b;
			if (b.time < a.time)
			{
				first = b;
				second = a;
			}
			
			if (first.time > t || second.time < t)
			{
				UnityEngine.Debug.LogError("time value for interpolating pointer values is out of range.");
			}
			
			float lerp = (t - first.time) / (second.time - first.time);
			return new UnityEngine.Vector2(UnityEngine.Mathf.Lerp(first.x, second.x, lerp), UnityEngine.Mathf.Lerp(first.y, second.y, lerp));
		}
	}

	[System.Serializable]
	public class RecordedPointerEvent
	{
		[XmlAttribute("rel")] public float relativeStartTime;
		[XmlAttribute("abs")] public float absoluteStartTime;
		/// <summary>
		/// -1 marks a gesture that began before any recorded game event; RecordedTest.AbsoluteTime
		/// then treats its start time as absolute.
		/// </summary>
		[XmlAttribute("evt")] public int afterEvent = -1;

		[XmlArray("pos"), XmlArrayItem("p")]
		[UnityEngine.SerializeField] public List<RecordedPointerPosition> pointerPositions = new List<RecordedPointerPosition>();

		public RecordedPointerEvent ()
		{
		}

		public RecordedPointerEvent (int afterEvent, float relTime, float absTime, UnityEngine.Vector3 pos)
		{
			this.afterEvent = afterEvent;
			relativeStartTime = relTime;
			absoluteStartTime = absTime;
			// The first sample sits at relative time 0, so length is the time of the last sample.
			pointerPositions.Add(new RecordedPointerPosition(0, pos.x, pos.y));
		}

		public float length
		{
			get
			{
				if (pointerPositions.Count == 0)
					return 0;
				else
					return pointerPositions[pointerPositions.Count - 1].time;
			}
		}

		/// <summary>
		/// True only with at least two samples. A gesture with just its starting sample is not
		/// valid.
		/// </summary>
		public bool valid
		{
			get
			{
				return pointerPositions.Count > 1;
			}
		}

		public UnityEngine.Vector2 startPosition
		{
			get
			{
				return pointerPositions[0].position;
			}
		}

		public UnityEngine.Vector2 endPosition
		{
			get
			{
				return pointerPositions[pointerPositions.Count - 1].position;
			}
		}

		/// <summary>
		/// A time of 0 or less reports a press at the start. A time at or past length reports a
		/// release at the end. Any time between gives a drag position with neither flag set. If no
		/// segment brackets the time, the position falls back to zero.
		/// </summary>
		public void InterpolateAtTime (float timeSinceStart, out UnityEngine.Vector2 position, out bool isDown, out bool isUp)
		{
			if (timeSinceStart <= 0)
			{
				position = startPosition;
				isDown = true; isUp = false;
			}
			else if (timeSinceStart >= length)
			{
				position = endPosition;
				isDown = false; isUp = true;
			}
			else
			{
				for (int i = 1; i < pointerPositions.Count; i++)
				{
					if (pointerPositions[i-1].time <= timeSinceStart && pointerPositions[i].time >= timeSinceStart)
					{
						position = RecordedPointerPosition.Lerp(pointerPositions[i - 1], pointerPositions[i], timeSinceStart);
						isDown = false;
						isUp = false;
						return;
					}
				}
				position = UnityEngine.Vector2.zero;
				isDown = false; isUp = false;
				return;
			}
		}

		/// <summary>
		/// Adds a sample only when time has advanced and the pointer has moved more than 0.25
		/// units, which thins the recording. At least one sample must already exist.
		/// </summary>
		public void RecordPointer(float time, UnityEngine.Vector3 position)
		{
			float relTime = time - absoluteStartTime;
			RecordedPointerPosition last = pointerPositions[pointerPositions.Count - 1];
			if (relTime > last.time && UnityEngine.Vector2.Distance(position, last.position) > 0.25f)
			{
				pointerPositions.Add(new RecordedPointerPosition(relTime, position.x, position.y));
			}
		}

		/// <summary>
		/// Unlike RecordPointer, this skips the distance check, so the release point is kept even
		/// without movement, provided time has advanced.
		/// </summary>
		public void EndRecording(float time, UnityEngine.Vector3 position)
		{
			float relTime = time - absoluteStartTime;
			RecordedPointerPosition last = pointerPositions[pointerPositions.Count - 1];
			if (relTime > last.time)
			{
				pointerPositions.Add(new RecordedPointerPosition(relTime, position.x, position.y));
			}
		}
	}
}
