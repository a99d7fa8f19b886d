// Stand-in for the Spine runtime's Unity components; they hold a Skeleton and draw nothing.
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
	public interface ISkeletonAnimation
	{
		Skeleton Skeleton { get; }
	}

	public class SkeletonAnimator : MonoBehaviour, ISkeletonAnimation
	{
		public Skeleton skeleton;
		public float zSpacing;

		public Skeleton Skeleton { get { return skeleton; } }
	}

	public class SkeletonUtility : MonoBehaviour
	{
		ISkeletonAnimation _skeletonAnimation;

		// Found on the same object, as Spine does it on enable.
		public ISkeletonAnimation skeletonAnimation
		{
			get
			{
				if (_skeletonAnimation == null)
					_skeletonAnimation = GetComponent<SkeletonAnimator>();
				return _skeletonAnimation;
			}
			set { _skeletonAnimation = value; }
		}
	}
}

namespace Spine.Unity.Modules
{
	public class SkeletonPartsRenderer : MonoBehaviour
	{
		public MeshRenderer MeshRenderer { get { return GetComponent<MeshRenderer>(); } }
	}

	public class SkeletonRenderSeparator : MonoBehaviour
	{
		public List<SkeletonPartsRenderer> partsRenderers = new List<SkeletonPartsRenderer>();
	}
}
