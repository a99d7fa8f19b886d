/*
 * Serializable clothing data: Cloth carries a name and bone slots, and ClothGroup lists the
 * clothes that may fill one set of slots, with the index of the chosen one. Setting selectedCloth
 * to a new index first asks the parent SkinChanger to activate that cloth, then stores the index;
 * selectedClothName maps the stored index back into clothes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace LordaVel
{
    [Serializable]
    public partial class Cloth
    {
        public string name;
        public List<string> boneSlots = new List<string>();
    }
    [Serializable]
    public class ClothGroup
    {
        public string name;
        public Sprite icon;
        public SkinChanger parent;
        /// <summary>
        /// Writing this field directly changes the choice without calling ActivateCloth.
        /// </summary>
        public int _selectedCloth;

        [Tooltip("Should this group always be allowed to be set empty?")]
        public bool alwaysAllowEmpty;

        public List<string> boneSlots = new List<string>();
        public List<string> clothes = new List<string>();

        [Tooltip("Clothes that are in the group but that will never be available in the in game selection (will need to be activated in Articy).")]
        public List<string> blockedClothes = new List<string>();

        [Tooltip("As long as on of those cloths is active, the cloth group will not appear in the cloth selection (meaning the cloth will have to be deactivated from Articy).")]
        public List<string> blockingClothes = new List<string>();

        /// <summary>
        /// An equal value does nothing; with no parent only the index changes; an index outside
        /// clothes throws.
        /// </summary>
        public int selectedCloth {
            get {
                return _selectedCloth;
            }

            set {
                if (_selectedCloth != value) {
                    if (parent != null) {
                        // Runs before the index is stored, so the getter still returns the old
                        // index during this call.
                        parent.ActivateCloth (this, clothes [value], true);
                    }
                    _selectedCloth = value;
                }
            }
        }

        public string selectedClothName {
            get {
                // Throws if clothes is empty.
                return clothes [_selectedCloth];
            }
        }
    }
}
