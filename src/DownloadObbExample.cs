/*
 * Holds the Android app until the main expansion (OBB) file is present. Start asks
 * GooglePlayDownloader to fetch it if it is missing. Update polls each frame and, once the OBB
 * path is non-empty, waits ExtraWait seconds and then loads "StartMenu" once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DownloadObbExample : MonoBehaviour {
	string _expPath;

	private string expPath {
		get {
			// The path is cached only after it comes back non-empty, so an empty result is queried
			// again on the next access.
			if(string.IsNullOrEmpty(_expPath)) {
				_expPath= GooglePlayDownloader.GetExpansionFilePath();
			}
			return _expPath;
		}
	}

	/// <summary>
	/// This is not cached: every read of hasMainOBB asks the downloader again, which is how Update
	/// notices the finished download.
	/// </summary>
	private string mainOBBPath {
		get {
			return GooglePlayDownloader.GetMainOBBPath(expPath);
		}
	}

	private bool hasMainOBB {
		get {
			return !string.IsNullOrEmpty(mainOBBPath);
		}
	}

	public float ExtraWait = 1.0f;

	bool startedLoading;

	float waited;

	// Use this for initialization
	void Start () {
		if (expPath == null) {
			Debug.LogError("External storage is not available!");
		} 
		if (!hasMainOBB) {
			GooglePlayDownloader.FetchOBB();
		}

	}

	void ContinueToStartMenu()
	{
		if (startedLoading) {
			return;
		}
		SceneManager.LoadScene("StartMenu");
		startedLoading = true;
	}

	void Update () {

		if (hasMainOBB) {
			if (waited < ExtraWait) {
				waited += Time.deltaTime;
				return;
			}
			ContinueToStartMenu();
		}
	}
}
