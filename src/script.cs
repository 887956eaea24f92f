/*
 * Destroys obj while E is held and obj1 while R is held, and caches its Light component in Start.
 */
using UnityEngine;

public class script : MonoBehaviour
{
    public GameObject obj;
    public GameObject obj1;
    private Light MyLight;
    public int i = 3;
    public int r = 1;
    public float range = 5f;
    public float moveSpeed = 5f;

    void Start()
    {
        MyLight = GetComponent<Light> ();
    }

    void Update()
    {
        if (Input.GetKey (KeyCode.E))
        {
            Destroy(obj);
        }
        if (Input.GetKey (KeyCode.R))
        {
            Destroy(obj1);
        }
    }
}
