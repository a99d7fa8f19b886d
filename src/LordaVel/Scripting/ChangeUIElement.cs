/*
 * Scripting task that shows or hides a named interface element; an unknown element name does
 * nothing.
 */
using UnityEngine;

namespace LordaVel.Scripting {
	public class ChangeUIElement : Task 
	{
		public enum VisibiltiyMode 
		{
			DontSet,
			Show,
			Hide,
		}
		
		public string targetUI;
		/// <summary>
		/// Defaults to DontSet, the first enum value, so an unset field changes nothing.
		/// </summary>
		public VisibiltiyMode visibiltity;

		public override string description { 
			get 
			{
				return "Change " + targetUI;
			}
		}

		public override void DoAction() 
		{
			var iface = Content.Instance.GetInterfaceElement(targetUI);

			if (iface != null) 
			{
				if (visibiltity==VisibiltiyMode.Show)
				{
					iface.Show(false);
				}

				if (visibiltity==VisibiltiyMode.Hide)
				{
					iface.Hide(false);
				}
			}
		}
	}
}
