/*
 * Writes "v " followed by Application.version into this object's Text component when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionNumberDisplay : MonoBehaviour 
{
	void Start ()
	{
		gameObject.GetComponent<Text> ().text = "v " + Application.version;
	}
}
