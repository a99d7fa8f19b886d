/*
 * An attribute that stores the event names passed to it at declaration and returns them through
 * the triggering property.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace LordaVel
{
	public class Triggering : Attribute
	{
		private string[] _triggering;
		public Triggering(params string[] eventNames)
		{
			_triggering = eventNames;
		}
		public string[] triggering { get { return _triggering; } }
	}
}
