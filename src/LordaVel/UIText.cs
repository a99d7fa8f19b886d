/*
 * Fills the required Text component on Awake with the localized string stored under descriptiveID,
 * leaving the authored text in place when no entry exists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace LordaVel
{
	[RequireComponent(typeof(Text))]
	public class UIText : MonoBehaviour, IUIText 
	{
		private Text _textComponent;

		Dictionary<string, string> _descriptiveIDs = new Dictionary<string, string>();

		public Dictionary<string, string> descriptiveIDs
		{
			get
			{
				// An empty dictionary is swapped for one that maps descriptiveID to an empty
				// string, so an empty dictionary is never returned.
				if (_descriptiveIDs.Count == 0)
				{
					_descriptiveIDs = new Dictionary<string, string>()
					{
						{descriptiveID, string.Empty}
					};
				}
				return _descriptiveIDs;
			}
			set
			{
				_descriptiveIDs = value;
			}
		}

		public string descriptiveID = "Descriptive_ID";

		private Text textComponent
		{
			get
			{
				if (_textComponent == null)
				{
					_textComponent = GetComponent<Text>();
				}
				return _textComponent;
			}
		}

		private void Awake()
		{
			if (Content.LocalizedUITexts.ContainsKey(descriptiveID))
			{
				textComponent.text = Content.LocalizedUITexts[descriptiveID];
			}
		}
	}
}
