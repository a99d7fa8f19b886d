/*
 * Holds a single visibility flag for an interface.
 */
using UnityEngine;

namespace LordaVel
{
    public class _InterfaceState
    {
        public bool visible;
    }
}
