/*
 * Carries one position query from PointerHelper.LocateTargetScreenPosition to PositionRequest
 * handlers; a handler answers through SetResult, which stores the point, its space (world by
 * default) and sets gotResult.
 */
using UnityEngine;

namespace LordaVel
{
    public class PositionRequestEventData
    {
        public string query;
        public bool gotResult;
        public Vector3 result;
        public SpaceType space;

        public PositionRequestEventData(string query)
        {
            this.query = query;
        }

        public void SetResult(Vector3 position, SpaceType space = SpaceType.World)
        {
            this.result = position;
            this.space = space;
            gotResult = true;
        }
    }
}
