/*
 * Counts a duration down by frame time: each Wait call subtracts Time.deltaTime and returns true
 * until the remaining time reaches zero, so IsWaiting suits per-frame polling. No start action is
 * given.
 */
using UnityEngine;
using System;

namespace LordaVel
{
    public class TimeAwait : IAwaitAble
    {

        public float time;

        public TimeAwait(float time)
        {
            this.time = time;
        }

        public bool Wait()
        {
            // The field itself is reduced, so the same instance can't be reused without resetting
            // time.
            time -= Time.deltaTime;
            if (time <= 0f)
                return false;
            return true;
        }

        public CheckFunction IsWaiting
        {
            get
            {
                return new CheckFunction(Wait);
            }
        }

        public Action StartAction
        {
            get
            {
                return null;
            }
        }
    }
}
