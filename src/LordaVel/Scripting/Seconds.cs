/*
 * Seconds.Wait overloads accept float, double or int so any numeric literal works in scripts; all
 * forward to Wait.Seconds, with double narrowed to float.
 */
using UnityEngine;

namespace LordaVel.Scripting
{
    #region statics

    public static partial class Seconds
    {
        public static LordaVel.Scripting.Wait Wait(float time)
        {
            return LordaVel.Scripting.Wait.Seconds (time);
        }

        public static LordaVel.Scripting.Wait Wait(double time)
        {
            return LordaVel.Scripting.Wait.Seconds ((float)time);
        }

        public static LordaVel.Scripting.Wait Wait(int time)
        {
            return LordaVel.Scripting.Wait.Seconds (time);
        }
    }

    #endregion
}
