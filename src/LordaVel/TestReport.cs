/*
 * A test outcome with its name, the replayed test, a success flag and notes. It is written as
 * UTF-8 XML into a per-test folder under the persistent data path, and can be loaded back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace LordaVel
{
	[System.Serializable]
	public class TestReport
	{
		public string TestName;
		public string ReplayedTest;
		public bool Success;

		[XmlArray("notes"), XmlArrayItem("note")]
		[SerializeField] public List<string> Notes = new List<string>();

		/// <summary>
		/// Creates the folder if needed and overwrites any earlier Report.xml for the same
		/// TestName.
		/// </summary>
		public void EndTest (bool success)
		{
			Success = success;
			string dir = Application.persistentDataPath + "/Tests/Reports/" + TestName + "/";
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			string file = dir + "Report.xml";
			SaveToFile(file);
		}
		
		public void SaveToFile(string path)
		{
			using (var fs = new FileStream(path, FileMode.Create))
			{
				using (XmlWriter xw = new XmlTextWriter(fs, System.Text.Encoding.UTF8))
				{
					XmlSerializer ser = new XmlSerializer(typeof(TestReport));
					ser.Serialize(xw, this);
				}
			}
		}
		
		/// <summary>
		/// Returns null for a missing file and for any read or parse failure.
		/// </summary>
		public static TestReport LoadFromFile(string path)
		{
			if (!File.Exists(path))
				return null;
			
			TestReport report = null;
			try
			{
				XmlSerializer ser = new XmlSerializer(typeof(TestReport));
				FileStream fs = File.OpenRead(path);
				report = (TestReport)ser.Deserialize(XmlReader.Create(fs));
				fs.Close();
			}
			catch
			{
				return null;
			}
			return report;
		}
	}
}
