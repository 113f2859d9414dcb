/*
 * Moves an enemy back and forth between pos1 and pos2 at a constant speed, starting toward pos1.
 */
using UnityEngine;



public class Nemico : MonoBehaviour  // Nemico estende la classe MonoBehaviour
{
    public Transform startpos;
    public Transform pos1;
    public Transform pos2;
    public float speed;
    Vector3 endpos;

    void Start()
    {
        endpos = pos1.position;
    }

    void Update()
    {
        // Exact equality works because MoveTowards lands exactly on the target once it is within
        // one step, and the target then swaps.
        if (transform.position == pos1.position)
            endpos = pos2.position;
        else if (transform.position == pos2.position)
            endpos = pos1.position;
        transform.position = Vector3.MoveTowards(transform.position, endpos, speed * Time.deltaTime);
    }
   

    

}
