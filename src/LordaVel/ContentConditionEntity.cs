/*
 * Declares a parameterless delegate type that returns a bool result.
 */
using UnityEngine;
using LordaVel;
using UnityEngine.EventSystems;

namespace LordaVel {
	public delegate bool ContentConditionScript();

}
