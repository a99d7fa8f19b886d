/*
 * A dialogue component that finds its first lines through the sibling flow element, and starts
 * playback by handing itself to a dialogue UI looked up by name on the content singleton.
 */
using UnityEngine;

namespace LordaVel
{
	[System.Serializable]
	public class Dialogue : MonoBehaviour, IPlayable
	{
		public string UIName;

		[SerializeField] public string[] speakers = new string[0];

		public IDialogueUI UI { get { return Content.Instance.GetDialogueUI(UIName); } }

		private FlowElement _flowElement;
		public FlowElement flowElement
		{
			get
			{
				if (_flowElement == null)
					_flowElement = GetComponent<FlowElement>();

				return _flowElement;
			}
		}

		private bool _isPlaying;

		public bool isPlaying
		{
			get { return _isPlaying; }
			set { _isPlaying = value; }
		}

		public DialogueLine[] StartLines()
		{
			return flowElement.GetConnectedChildren<DialogueLine>(null, true);
		}

		/// <summary>
		/// Asks Content for the UI named UIName. If none is found it returns false without playing,
		/// and afterCB is never called.
		/// </summary>
		public bool Play(System.Action afterCB = null)
		{
			var ui = Content.Instance.GetDialogueUI(UIName);
			if (ui != null)
			{
				ui.StartDialogue(this, afterCB);
				return true;
			}
			else return false;
		}

		string IPlayable.name { get { return base.name; }}
	}
}
