/*
 * Shows one prefab from objects at a time, and each click destroys the current copy and spawns the
 * next.
 */
using System.Collections.Generic;
using UnityEngine;

public class stone : MonoBehaviour
{
    public GameObject[] objects;
    public List<GameObject> Vova = new List<GameObject>(); 
    public int c;

    void Start()
    {
        Vova.Add(Instantiate(objects[c]));
    }

    void OnMouseDown() 
    { 
        int max = 10;
        // At c 9 the last copy is kept and nothing new spawns.
        if(c + 1 < max)
		{
			Destroy(Vova[c]);
		}

		c += 1; 
        if (c < max) {
        Vova.Add(Instantiate(objects[c]));
        }
    }
}
