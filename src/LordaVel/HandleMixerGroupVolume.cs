/*
 * Connects a UI slider to one exposed AudioMixer parameter, named by the group name plus "Volume",
 * and keeps a static name-to-component registry used for muting, saving and loading. Register adds
 * this component to the registry, replacing an earlier one with the same name, and subscribes the
 * slider; slider moves set currentValue, which writes the mixer. Muting writes -80 while keeping
 * the stored volume, so unmuting restores it. Saving writes every registered volume as a key-value
 * string into the game state, and loading parses them back.
 */
using LordaVel;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Audio;

namespace LordaVel {
    public class HandleMixerGroupVolume : MonoBehaviour
    {
        private static AudioMixer _MainMixer;
        public static AudioMixer MainMixer
        {
            get
            {
                return Content.Instance.MainMixer;
            }
        }

        public string mixerGroupName;

        [SerializeField] Slider _slider;

        private Slider slider
        {
            get
            {
                if (_slider == null)
                {
                    _slider = GetComponent<Slider>();
                }
                return _slider;
            }
        }

        public static void MuteMixerGroups(params string[] muted)
        {
            // Unknown names are logged and skipped, and the remaining names are still processed.
            foreach (string groupName in muted)
                if (ByName.ContainsKey(groupName))
                {
                    ByName[groupName].isMuted = true;
                }
                else
                {
                    Debug.LogError("Could not mute unknown MixerGroup " + groupName);
                }
        }

        public static void UnMuteMixerGroups(params string[] muted)
        {
            foreach (string groupName in muted)
                if (ByName.ContainsKey(groupName))
                {
                    ByName[groupName].isMuted = false;
                }
                else
                {
                    Debug.LogError("Could not unmute unknown MixerGroup " + groupName);
                }
        }

        public static Dictionary<string, HandleMixerGroupVolume> ByName = new Dictionary<string, HandleMixerGroupVolume>();

        /// <summary>
        /// Guards against re-entry, since the currentValue setter assigns slider.value, which can
        /// raise onValueChanged and call HandleSliderChange again.
        /// </summary>
        bool inValueChange;

        bool _isMuted;
        float _currentValue;

        public void Register()
        {
            if (!ByName.ContainsKey(mixerGroupName))
            {
                ByName.Add(mixerGroupName, this);
            }
            else
            {
                ByName[mixerGroupName] = this;
            }

            slider.onValueChanged.AddListener(HandleSliderChange);
        }

        public void HandleSliderChange(float value)
        {
            if (!inValueChange)
            {
                inValueChange = true;
                currentValue = value;
                inValueChange = false;
            }
        }

        public bool isMuted
        {
            get
            {
                return _isMuted;
            }
            set
            {
                _isMuted = value;
                // While muted the fixed -80 is written; _currentValue is left untouched, so
                // unmuting writes the stored volume back.
                MainMixer.SetFloat(mixerGroupName + "Volume", _isMuted ? -80 : _currentValue);

                if (slider != null)
                {
                    slider.interactable = !_isMuted;
                }
            }
        }

        public float currentValue
        {
            get
            {
                return _currentValue;
            }
            set
            {
                _currentValue = value;

                if (slider != null)
                {
                    // Assigning the slider from code keeps it in step with loaded or set volumes;
                    // inValueChange absorbs the callback this can cause.
                    slider.value = _currentValue;
                }

                MainMixer.SetFloat(mixerGroupName + "Volume", _isMuted ? -80 : _currentValue);
            }
        }

        private void OnDestroy()
        {
            if (ByName.ContainsKey(mixerGroupName))
            {
                ByName.Remove(mixerGroupName);
            }
        }

        public static void LoadMixerGroupVolumes(ContentGameState state)
        {
            foreach (Parasite p in state.mixerGroupVolumes)
            {
                float volume;
                // An unparsable value leaves volume at 0, and a key with no registered component
                // makes the dictionary lookup throw.
                float.TryParse(p.Value, out volume);
                ByName[p.Key].currentValue = volume;
            }
        }

        public static void SaveMixerGroupVolumes(ContentGameState state)
        {
            // The list is cleared first, so the saved state holds exactly the groups registered
            // now.
            state.mixerGroupVolumes.Clear();
            foreach (string MixerGroupName in ByName.Keys)
            {
                Parasite p = state.mixerGroupVolumes.Find((Parasite parasite) =>
                {
                    return parasite.Key == MixerGroupName;
                });
                bool isNewParasite = false;
                if (p == null)
                {
                    p = new Parasite();
                    isNewParasite = true;
                }
                p.Key = MixerGroupName;
                // The volume is written with float.ToString and read back with float.TryParse,
                // both in the current culture.
                p.Value = ByName[MixerGroupName].currentValue.ToString();
                if (isNewParasite)
                {
                    state.mixerGroupVolumes.Add(p);
                }
            }
        }
    }
}
