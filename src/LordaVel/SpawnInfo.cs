/*
 * Serializable record pairing an entity with a fixed-position flag, a local position and a scale
 * defaulting to 1.
 */
using System;
using UnityEngine;

namespace LordaVel
{
	[Serializable]
	public class SpawnInfo
	{
		[SerializeField]
		public Entity entity;
		[SerializeField]
		public bool HasFixedSpawnPosition;
		[SerializeField]
		public Vector3 SpawnPositionLocal;
		[SerializeField]
		public float scale = 1f;
	}
}
