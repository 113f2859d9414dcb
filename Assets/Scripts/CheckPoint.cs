/*
 * Marks a checkpoint as activated when the Player enters its trigger; a static lookup then returns
 * the first activated checkpoint's position, or the origin if none is active.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public bool Activated;

    public static GameObject[] CheckPointlist;

    void Start()
    {
        // Every instance's Start overwrites the same shared array with all objects tagged
        // CheckPoint, and each of them must carry this component.
        CheckPointlist = GameObject.FindGameObjectsWithTag("CheckPoint");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
            Activated = true;
    }

    public static Vector3 GetActiveCheckPointposition()
    {
        // The first activated checkpoint in array order wins, not the most recently reached one.
        foreach (GameObject go in CheckPointlist)
        {
            
            CheckPoint CP  = go.GetComponent<CheckPoint>();
            if (CP.Activated)

                return go.transform.position;
        }

        return Vector3.zero;

    }

   
}
