/*
 * Runs the "ChangeAppearance" content action every timer seconds, using a coroutine started in
 * Start. The most recently started instance is kept in Instance, and the static Stop halts all of
 * its coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using LordaVel;
using UnityEngine;

public class PickRandomSkin : MonoBehaviour
{
    public float timer = 20;

    public static PickRandomSkin Instance;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        StartCoroutine(RandomSkin());
    }

    public static void Stop()
    {
        if (Instance != null)
        {
            Instance.StopAllCoroutines();
        }
    }

    IEnumerator RandomSkin()
    {
        float t = 0;

        while (true)
        {
            t += Time.deltaTime;
            if (t >= timer)
            {
                Content.Instance.Execute("ChangeAppearance", null);
                // The counter resets to 0 and drops any overshoot. Example: with timer 20, if t
                // reaches 20.01, the next change comes about 20 s later.
                t = 0;
            }
            yield return null;
        }
    }
}
