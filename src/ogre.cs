/*
 * Walks this object toward vova along x at moveSpeed each frame and mirrors it when its heading
 * changes, with i (1 left, 2 right) and r giving a once-per-change flip.
 */
using UnityEngine;

public class ogre : MonoBehaviour{
    public GameObject vova;
    public int i = 3;
    public int r = 1;
    public float moveSpeed = 5f;
    private float moveMax = 10f;
    private float ts = 150f;

    void Update()
    {
        // When both x values are equal, neither branch runs and the object stands still.
        if (vova.transform.position.x > transform.position.x)
        {  
            transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            i = 2;
        }
        if (vova.transform.position.x < transform.position.x)
        { 
            transform.Translate(Vector3.right * -moveSpeed * Time.deltaTime);
            i = 1;
        }
        if (i == 1 && r == 1){
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y * 1, transform.localScale.z * 1);
            r = 2;
        }
        if (i == 2 && r == 2){
            transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y * 1, transform.localScale.z * 1);
            r = 1;
        }
    }
}
