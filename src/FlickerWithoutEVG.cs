/*
 * Makes a LightSource flicker unless the terrarium lamp cable is powered by the terrarium EVG
 * output. Start finds the LightSource among the children if none is assigned and keeps its light
 * and sprite intensity dictionaries. Each frame, while the light is active and enabled, it either
 * puts those stored dictionaries back on the light or randomises every light intensity and sprite
 * alpha below its stored value.
 */
using System.Collections.Generic;
using UnityEngine;
using LordaVel;
using System;

public class FlickerWithoutEVG : MonoBehaviour
{
    Dictionary<Light, float> originalLightIntensities = new Dictionary<Light, float>();

    Dictionary<SpriteRenderer, float> originalSpriteIntensities = new Dictionary<SpriteRenderer, float>();

    public LightSource light;

    // Use this for initialization
    void Start()
    {
        if (light == null)
        {
            // Start reads the dictionaries from this LightSource, so a light must be assigned or
            // present in the children.
            light = GetComponentInChildren<LightSource>();
        }
        originalLightIntensities = light.lightIntensities;
        originalSpriteIntensities = light.spriteIntensities;
    }

    // Update is called once per frame
    void Update()
    {
        if (light.isActiveAndEnabled)
        {
            if (Content.Instance.LampCable1_PetShop_Terrarium.poweredBy == (string)Content.Instance.EVGOutput_PetShop_Terrarium)
            {
                light.lightIntensities = originalLightIntensities;
                light.spriteIntensities = originalSpriteIntensities;
            }
            else
            {
                foreach (var key in originalLightIntensities.Keys)
                {
                    // Example: a stored intensity of 0.8 gives a random value in [0, 0.8] each
                    // frame.
                    key.intensity = UnityEngine.Random.Range(0.0f, originalLightIntensities[key]);
                }

                foreach (var key in originalSpriteIntensities.Keys)
                {
                    // Only the alpha is randomised; the sprite's RGB channels stay unchanged.
                    key.color = new Color(key.color.r, key.color.g, key.color.b, UnityEngine.Random.Range(0.0f, originalSpriteIntensities[key]));
                }
            }
        }
    }
}
