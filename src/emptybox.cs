/*
 * Activates nextobject once the enemy transform has no children left, checking every frame.
 */
using UnityEngine;

public class emptybox : MonoBehaviour
{

    public GameObject onscreen, nextobject;
    public Transform enemy;

    void Start()
    {
        
    }

   
    void Update()
    {
        if(enemy.childCount<=0)
        {
            nextobject.SetActive(true);
        }
    }
}
