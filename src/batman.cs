/*
 * Moves this object on its own, bouncing horizontally between maxleft and maxright at speed ms and
 * vertically between maxdown and maxup at speed fs.
 */
using UnityEngine;

public class batman : MonoBehaviour
{
    public GameObject gg;
    public bool gor = true;
    public float ms = 5f;
    public float fs = 1f;
    public bool ver;

    public float maxright = 20.35f;
    public float maxleft = -20.35f;
    public float maxdown = 2.35f;
    public float maxup = 4.35f;

    public float a;
    public float c;
    void Start()
    {

    }

    void Update()
    {
        a = this.transform.position.x;
        c = this.transform.position.y;

        // The heading changes only at a limit and is checked before moving, so the object can pass
        // a limit by up to one frame's step before it turns.
        if (a >= maxright)
            gor = false;
        else if (a <= maxleft)
            gor = true;

        if (c >= maxup)
            ver = false;
        else if (c <= maxdown)
            ver = true;

        if (gor)
            transform.Translate(Vector3.right * ms * Time.deltaTime);
        else
            transform.Translate(Vector3.left * ms * Time.deltaTime);

        if (ver)
            transform.Translate(Vector3.up * fs * Time.deltaTime);
        else
            transform.Translate(Vector3.down * fs * Time.deltaTime);
    }
}
