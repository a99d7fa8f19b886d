/*
 * Groups several Light components and SpriteRenderers so they can be switched, dimmed or
 * snapshotted together. Both arrays come from the inspector and, when left empty, are filled from
 * all children, inactive ones included. The intensity dictionaries read or write each Light's
 * intensity and each sprite's alpha one by one, while SetStatus and SetStrength apply one value to
 * every entry.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A component that bundles the effect of several Lights / SpriteLights in one toggle.
/// </summary>
public class LightSource : MonoBehaviour
{
    [SerializeField]
    private Light[] _lightComponents;
    private Light[] lightComponents
    {
        get
        {
            // An empty serialized array counts as unset, so the children search runs on first
            // access and its result is cached; an object with no Light children keeps an empty
            // array and searches again on each access.
            if(_lightComponents == null || _lightComponents.Length == 0)
            {
                _lightComponents = GetComponentsInChildren<Light>(true);
            }
            return _lightComponents;
        }
    }

    [SerializeField]
    private SpriteRenderer[] _spriteLights;
    private SpriteRenderer[] spriteLights
    {
        get
        {
            if (_spriteLights == null || _spriteLights.Length == 0)
            {
                _spriteLights = GetComponentsInChildren<SpriteRenderer>(true);
            }
            return _spriteLights;
        }
    }

    /// <summary>
    /// The current intensities for all Light components.
    /// </summary>
    public Dictionary<Light, float> lightIntensities
    {
        get
        {
            // A new dictionary is built on every read, so callers get a snapshot that changes
            // nothing until it is assigned back through the setter.
            Dictionary<Light, float> intensities = new Dictionary<Light, float>();
            foreach (Light l in lightComponents)
            {
                intensities.Add(l, l.intensity);
            }
            return intensities;
        }
        set
        {
            // Only the Lights given as keys are touched, so a partial dictionary leaves the other
            // lights as they are.
            foreach (Light l in value.Keys)
            {
                l.intensity = value[l];
            }
        }
    }

    /// <summary>
    /// The current alpha value for all SpriteRenderer components.
    /// </summary>
    public Dictionary<SpriteRenderer, float> spriteIntensities
    {
        get
        {
            Dictionary<SpriteRenderer, float> intensities = new Dictionary<SpriteRenderer, float>();
            foreach (SpriteRenderer l in spriteLights)
            {
                intensities.Add(l, l.color.a);
            }
            return intensities;
        }
        set
        {
            foreach (SpriteRenderer l in value.Keys)
            {
                // Only alpha is replaced; the current RGB is kept.
                l.color = new Color(l.color.r, l.color.g, l.color.b, value[l]);
            }
        }
    }

    /// <summary>
    /// Turns lights on or off.
    /// </summary>
    /// <param name="status">Target status</param>
    public void SetStatus(bool status)
    {
        foreach (Light l in lightComponents)
        {
            // Null entries are skipped, so destroyed components in the cached array don't stop the
            // loop.
            if (l != null) l.enabled = status;
        }
        foreach (SpriteRenderer l in spriteLights)
        {
            if (l != null) l.enabled = status;
        }
    }

    /// <summary>
    /// Sets the strength of all lights.
    /// </summary>
    /// <param name="strength">Strength</param>
    public void SetStrength(float strength)
    {
        foreach (Light l in lightComponents)
        {
            if (l != null) l.intensity = strength;
        }
        foreach (SpriteRenderer l in spriteLights)
        {
            // The same number serves as Light intensity and as sprite alpha, so SetStrength(0.5f)
            // gives each light intensity 0.5 and each sprite half alpha.
            if (l != null) l.color = new Color(l.color.r, l.color.g, l.color.b, strength);
        }
    }
}
