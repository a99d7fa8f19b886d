/*
 * Saves through Content when clicked, and checks every frame to grey the button out while Content
 * reports that saving is prevented.
 */
using UnityEngine;
using UnityEngine.UI;


namespace LordaVel
{
	public class SaveButton : MonoBehaviour
	{
		[SerializeField] Button _button;
		Button button {
			get {
				if(_button == null) {
					_button = GetComponent<Button>();
				}
				
				return _button;
			}
		}
		
		void Start()
		{
			button.onClick.AddListener(Save);
		}
		
		public void Save()
		{
			Content.Instance.Save(null);
		}
		
		void OnEnable()
		{
			button.interactable = !Content.Instance.preventSaving;
		}
		
		void Update()
		{
			button.interactable = !Content.Instance.preventSaving;
		}
	}
}
