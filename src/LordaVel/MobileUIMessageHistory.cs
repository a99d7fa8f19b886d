/*
 * A serializable list of message strings that Unity can store as a field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace LordaVel {
    [Serializable]
    public class MobileUIMessageHistory {

        [SerializeField]
        public List<string> messages = new List<string>();

    }
}
