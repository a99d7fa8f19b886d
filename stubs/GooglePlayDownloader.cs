// Stand-in for the Google Play OBB downloader plug-in: the expansion folder is a folder on this machine and nothing is fetched.
using System;
using System.IO;

public class GooglePlayDownloader
{
	// The app's version code and package name, which make up the OBB file name.
	public static int VersionCode = 1;
	public static string PackageName = "LordaVel";

	// LORDAVEL_OBB if set, else "obb" under the persistent data folder.
	public static string GetExpansionFilePath()
	{
		string path = Environment.GetEnvironmentVariable("LORDAVEL_OBB");
		return string.IsNullOrEmpty(path) ? Path.Combine(UnityStandIn.Host.PersistentDataPath, "obb") : path;
	}

	// main.<version>.<package>.obb in the expansion folder, only if that file exists.
	public static string GetMainOBBPath(string expansionFilePath)
	{
		if (expansionFilePath == null)
			return null;
		string main = Path.Combine(expansionFilePath, "main." + VersionCode + "." + PackageName + ".obb");
		return File.Exists(main) ? main : null;
	}

	// The real fetch is licence-gated: nothing is downloaded.
	public static void FetchOBB() { }
}
