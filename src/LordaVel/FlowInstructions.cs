/*
 * Holds a code text and a key; Run asks Content to run the flow instructions stored under Key and
 * always returns true, while check and isPlaying have fixed values.
 */
using UnityEngine;

namespace LordaVel
{
    public class FlowInstructions : MonoBehaviour
    {

        [TextArea] public string Code;
        public int Key;

        public bool check
        {
            get
            {
                return true;
            }
        }

        public bool isPlaying
        {
            get
            {
                return false;
            }
        }
    
        public bool Run()
        {
            Content.Instance.RunFlowInstructions(Key);
            return true;
        }
    }
}
