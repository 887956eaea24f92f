/*
 * While overlapping a trigger tagged Respawn, destroys that object and this one.
 */
using UnityEngine;

public class fire : MonoBehaviour{
    public GameObject vova;
    public bool line;

    void Start(){
    }

    void Update(){
    }

    void OnTriggerStay2D(Collider2D other){print("Иди нахуй");
        if (other.gameObject.tag == "Respawn"){
            Destroy(other.gameObject);
            Destroy(gameObject);
        }
    }
}
