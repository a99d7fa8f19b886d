/*
 * Scrolls its RectTransform upward by speed units per second. Scrolling pauses while the screen is
 * touched or the left mouse button is held, and SceneToLoadAfter loads once the anchored y reaches
 * end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScrollCredits : MonoBehaviour
{
    RectTransform rt;

    public float speed = 2;
    public float end = 4126.89f;
    public string SceneToLoadAfter = "StartMenu";

    bool ended;
    // Use this for initialization
    void Start()
    {
        rt = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ended ||
            Input.touchCount > 0 ||
            Input.GetMouseButton(0))
        {
            return;
        }
        var v = rt.anchoredPosition;
        v.y += Time.deltaTime*speed;
        rt.anchoredPosition = v;
        if (v.y >= end)
        {
            // Setting ended stops all further movement and keeps the scene from being loaded
            // twice.
            ended = true;
            SceneManager.LoadScene(SceneToLoadAfter);
        }

    }
}
