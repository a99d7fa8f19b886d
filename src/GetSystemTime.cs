/*
 * Shows the current clock hour and minute in two Text fields and blinks the separator: Update adds
 * up frame time, and each time a second has passed it flips the blink flag and reruns OnEnable to
 * refresh the digits.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GetSystemTime : MonoBehaviour
{
    public Text hours;
    public Text minutes;
    public Text separator;

    float t;

    bool _on;
    private bool on
    {
        get
        {
            return _on;
        }
        set
        {
            if (value != _on)
            {
                if (separator != null)
                    separator.color = on ? Color.black : Color.clear;

                _on = value;
            }
        }
    }

    /// <summary>
    /// Hours and minutes are set on enable and again each second in Update.
    /// </summary>
    private void OnEnable()
    {

        if (hours)
        {
            hours.text = System.DateTime.Now.ToString("HH");
        }
        if (minutes)
        {
            minutes.text = System.DateTime.Now.ToString("mm");
        }
    }

    private void Update()
    {
        t += Time.deltaTime;
        if (t >= 1)
        {
            // Resetting to zero rather than subtracting drops the overshoot, so a frame ending at
            // 1.02 seconds loses 0.02 and ticks fall slightly later than whole seconds.
            t = 0;
            on = !on;
            OnEnable();
        }
    }

}
