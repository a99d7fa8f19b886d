/*
 * Serializable record holding two group numbers and an activation flag.
 */
using System;

namespace LordaVel
{
  [Serializable]
  public class ClothSpecial    {
        public int      selectedGroupNum;
        public int      targetGroupNum;
        public bool     activate;
    }
}
