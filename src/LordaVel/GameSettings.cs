/*
 * Static settings shared across scenes, plus a scan of the persistent data folder. The scan reads
 * each .metasave file as XML into a dictionary keyed by file name without extension.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace LordaVel
{
	public static class GameSettings
	{
		public static string JumpToQuest;

		public static bool StartNewGame;

		public static string SaveGameSlot = "1";
	    
		public static Dictionary<string, SaveGameMetaInformation> GetSavegameMetaInformation()
		{
			var result = new Dictionary<string, SaveGameMetaInformation>();
			var files = Directory.GetFiles(UnityEngine.Application.persistentDataPath);
			foreach (string f in files)
			{
				if (Path.GetExtension(f) != ".metasave")
					continue;

				XmlSerializer ser = null;
				FileStream fs = null;
				SaveGameMetaInformation meta = null;

				// A file that fails to open or deserialize is skipped, and the scan continues.
				try
				{
					ser = new XmlSerializer(typeof(SaveGameMetaInformation));
					fs = File.OpenRead(f);
					meta = (SaveGameMetaInformation)ser.Deserialize(XmlReader.Create(fs));
					fs.Close();
				}
				catch
				{
					meta = null;
				}
				
				if (meta == null)
					continue;
				
				result.Add(Path.GetFileNameWithoutExtension(f), meta);
			}
			return result;
		}
	}
}
