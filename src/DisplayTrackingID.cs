/*
 * Creates a new GUID at start, stores its string in TrackingUtil.specialId and shows the same
 * string in this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using LordaVel;

public class DisplayTrackingID : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Guid newGuid = Guid.NewGuid();
        TrackingUtil.specialId = newGuid.ToString();
        GetComponent<Text>().text = newGuid.ToString();
    }
}
