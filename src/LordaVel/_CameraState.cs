using System;

namespace LordaVel
{
	/// <summary>
	/// Saved camera position, size and restriction (see SystemCamera.state).
	/// </summary>
	[Serializable]
	public class _CameraState
	{
		public float positionX;
		public float positionY;
		public float positionZ;
		public float size;
		public bool hasRestriction;
		public float restrictionCenterX;
		public float restrictionCenterY;
		public float restrictionVertical;
		public float restrictionHorizontal;
	}
}
