/*
 * A component that only holds a path string for other code to read.
 */
using UnityEngine;
using LordaVel;
using LordaVel.Scripting;
using UnityEngine.UI;

namespace LordaVel {
    public class LoadSaveGameButton : UnityEngine.MonoBehaviour {
        public string pathToLoad;

    }
}
