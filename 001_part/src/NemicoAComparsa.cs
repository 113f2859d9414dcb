using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NemicoAComparsa : MonoBehaviour
{
    public Transform startpos;
    public Transform pos1;
    public Transform pos2;
    public float speed;

    public IEnumerator ActiveTrap()
    {
        float Timer = 0;

        // Runs for about one second of game time; it never ends while Time.timeScale is zero.
        while (Timer <= 1)
        {
            // MoveTowards stops exactly at pos1 and never overshoots it.
            transform.position = Vector3.MoveTowards(transform.position, pos1.position, speed * Time.deltaTime);
            Timer += Time.deltaTime;
            yield return null;

        }
    }
}
