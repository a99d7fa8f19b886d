/*
 * Deactivates its GameObject in Awake when the flag for the running platform is set, unless it
 * runs in the editor with DontDisableInEditor checked.
 */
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
		// Desktop players and the editor count as standalone.
		RuntimePlatform platform = Application.platform;
		bool disable = platform == RuntimePlatform.Android ? DisableOnAndroid
			: platform == RuntimePlatform.IPhonePlayer ? DisableOnIOS
			: platform == RuntimePlatform.WebGLPlayer ? DisableOnWebGL
			: DisableOnStandalone;
		// DontDisableInEditor is only checked when running in the editor, so a player build whose
		// platform flag is set is deactivated.
		if (disable && !(Application.isEditor && DontDisableInEditor))
		{
			gameObject.SetActive(false);
		}
	} 
}
