/*
 * Makes the object pulse by lerping its uniform scale from where it is toward a random target in
 * [minScale, maxScale]. Each time the lerp finishes it picks a new target. crippleSpeed is lerp
 * progress per second, so one cycle lasts about 1/crippleSpeed seconds.
 */
using UnityEngine;

public class BonfireLight : MonoBehaviour
{
    public float minScale;
    public float maxScale;
    public float crippleSpeed;

    private float startScale;
    private float targetScale;
    private float t;

    float actualScale
    {
        get { return _actualScale; }
        set
        {
            _actualScale = value;
            transform.localScale = Vector3.one * _actualScale;
        }
    }

    float _actualScale;

    // Use this for initialization
    void Start()
    {
        startScale = actualScale = transform.localScale.x;
        targetScale = Random.Range(minScale, maxScale);
    }

    // Update is called once per frame
    void Update()
    {

        if (t < 1)
        {
            t += Time.deltaTime * crippleSpeed;
            actualScale = Mathf.Lerp(startScale, targetScale, t);
        }
        else
        {
            t = 0;
            // The next cycle starts from the current scale, so the size does not jump.
            startScale = actualScale;
            targetScale = Random.Range(minScale, maxScale);
        }
    }
}
