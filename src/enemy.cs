/*
 * Records where this object, bat and ogre start in Awake, lets W push this body upward through rb,
 * and on touching an object tagged Respawn puts all three back at those spots.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{
    public GameObject bat;
    public GameObject ogre;
    public float u = 500f;
    public float y;
    public float x;
    public float by;
    public float bx;
    public float oy;
    public float ox;
    public Rigidbody2D rb;

    void Awake()
    {
        y = this.transform.position.y;
        x = this.transform.position.x;
        by = bat.transform.position.y;
        bx = bat.transform.position.x;
        oy = ogre.transform.position.y;
        ox = ogre.transform.position.x;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            rb.AddForce(Vector2.up * u);
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Respawn")
        {
            // The z values are set to the fixed 2, 3 and 1, not the starting z.
            ogre.transform.localPosition = new Vector3(ox, oy, 2);
            bat.transform.localPosition = new Vector3(bx, by, 3);
            this.transform.localPosition = new Vector3(x, y, 1);
        }
    }
}
