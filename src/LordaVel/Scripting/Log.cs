/*
 * Scripting task that writes its line to the Unity log, prefixed with Time.time in seconds, and
 * never waits.
 */
using UnityEngine;

namespace LordaVel.Scripting {
	[System.Serializable]
	public class Log : Task 
	{
		public string line;
		
		/// <summary>
		/// Creates a new instance holding the given line.
		/// </summary>
		new public static Log Line(string line) 
		{
			Log l = ScriptableObject.CreateInstance<Log> ();
			l.line = line;
			
			return l;
		}

		public override string description { get { return "log: '" + line + "'"; } }
		
		public override bool needsWaiting { get { return false; } }

		public override void DoAction() 
		{
			Debug.Log(string.Empty + Time.time + ": " + line );
		}
	}
}
