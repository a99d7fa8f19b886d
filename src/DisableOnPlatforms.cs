using UnityEngine;


public class DisableOnPlatforms : MonoBehaviour {

	public bool DontDisableInEditor = false;


	public bool DisableOnAndroid = false;
	public bool DisableOnIOS = false;
	public bool DisableOnStandalone = false;
	public bool DisableOnWebGL = false;

	// Use this for initialization
	void Awake ()
	{
		// Only the Android flag is read; the other platform flags and the editor flag have no
		// effect here.
		if (DisableOnAndroid)
		{
			gameObject.SetActive(false);
		}
	} 
}
