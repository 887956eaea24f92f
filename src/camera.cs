/*
 * Follows gg with the view raised 5 units, but holds each axis at this object's own value while
 * gg's raised position is outside the ml..mr or md..mu window.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    public GameObject gg;

    public float mu = 0.5f;
    public float md = -0.5f;
    public float mr = 9.5f;
    public float ml = -8.5f;
    public bool ver = true;
    public bool gor = true;

    public float a;
    public float c;
    void Start()
    {
        
    }

    void Update()
    {
        a = gg.transform.position.x;
        c = gg.transform.position.y;
        c = c + 5f;

        if (a < mr && a > ml)
            gor = true;
        else
            gor = false;
        if (c < mu && c > md)
            ver = true;
        else
            ver = false;

        if (!gor)
            a = this.transform.position.x;
        if (!ver)
            c = this.transform.position.y;

        // The two-argument Vector3 sets z to 0.
        this.transform.localPosition = new Vector3(a, c);
    }
}
