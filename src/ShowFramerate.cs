/*
 * Shows a frame rate estimate in the attached Text, refreshed every UpdateTime seconds by a
 * coroutine started in Start.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

[RequireComponent(typeof(Text))]
public class ShowFramerate : MonoBehaviour
{
	public float UpdateTime = 0.5f;

	private Text _text;

	private Text text 
	{ 
		get 
		{
			if(_text == null) 
			{
				_text = GetComponent<Text>();
			}
			return _text;
		}
	}

	private IEnumerator ShowCoroutine() {
		while(true) {
			// Truncates 1/smoothDeltaTime, so 0.016 s gives 62, which is printed as "fps62".
			text.text = "fps" + ((int)(1f / Time.smoothDeltaTime));

			yield return new WaitForSeconds(UpdateTime);
		}
	}

	void Start() {
		StartCoroutine(ShowCoroutine());
	}
}
