/*
 * Makes this GameObject active only when fileName exists under Application.persistentDataPath. It
 * runs on Awake and can be rerun through Check.
 */
using UnityEngine;
using System.IO;

public class EnableIfFilePresent : MonoBehaviour
{

    public string fileName;

	// Use this for initialization
	void Awake () {
        Check();
	}
	
	public void Check ()
    {
        gameObject.SetActive(File.Exists(Path.Combine(Application.persistentDataPath, fileName)));
	}
}
