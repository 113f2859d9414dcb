/*
 * Walks this object toward pos1, one step per frame, and snaps it back to startpos on arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NemicoAComparsa : MonoBehaviour
{
    public Transform pos1;
    public Transform pos2;
    /// <summary>
    /// Units per second, since it is scaled by Time.deltaTime each frame.
    /// </summary>
    public float speed;
    public Transform startpos;
    
    public IEnumerator ActiveTrap() 
    {
        
        var endpos = pos1.position;
        
        while (transform.position != endpos)
        {
            if (transform.position == pos1.position)
                endpos = pos2.position;
            else if (transform.position == pos2.position)
                endpos = pos1.position;
               
            // MoveTowards never overshoots, so the final step reaches the target exactly and ends
            // the loop.
            transform.position = Vector2.MoveTowards(transform.position, endpos, speed * Time.deltaTime);
            
            yield return null;
        }
        
        transform.position = startpos.position;
        
    }

    
}
