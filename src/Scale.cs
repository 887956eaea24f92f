/*
 * Moves this object sideways with D and A while x stays inside ml..mr, mirrors it each time the
 * direction changes, and spawns weapon on E. The field i holds the last key (1 for D, 2 for A, 3
 * before any press), and r holds the current mirror state, so together they make the flip run once
 * per change, not every frame.
 */
using UnityEngine;

public class Scale : MonoBehaviour
{
    public GameObject weapon;
    public bool face = true;
    public int i = 3;
    public int r = 1;
    public float moveSpeed = 10f;
    private float moveMax = 10f;
    private float moveMin = 1f;
    private float ts = 150f;
    public float mu = 5.2f;
    public float md = -5.5f;
    public float mr = 32.2f;
    public float ml = -31.4f;
    public float ny;
    public float nx;

    void Update()
    {
        ny = this.transform.position.y;
        nx = this.transform.position.x;

        if (Input.GetKey(KeyCode.D) && nx < mr)
        {  
            transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            i = 1;
            face = true;
        }
        if (Input.GetKey(KeyCode.A) && nx > ml) 
        { 
            transform.Translate(Vector3.right * -moveSpeed * Time.deltaTime);
            i = 2;
            face = false;
        }
        // From the start values, the first D press flips the x scale and sets r to 2, and the flip
        // back waits until A sets i to 2.
        if (i == 1 && r == 1){
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y * 1, transform.localScale.z * 1);
            r = 2;
        }
        if (i == 2 && r == 2){
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y * 1, transform.localScale.z * 1);
            r = 1;
        }
        // GetKeyDown is true only in the frame the key goes down, so one weapon is spawned per press.
        if (Input.GetKeyDown (KeyCode.E)){
            Instantiate(weapon);
        }
    }
}
