/*
 * When the Player enters this trigger, starts enemyRef's ActiveTrap coroutine on this object, so
 * the coroutine stops if this object is deactivated or destroyed.
 */
using UnityEngine;

public class triggerNemicoAComparsa : MonoBehaviour
{
    public Animator anim;
    public NemicoAComparsa enemyRef;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
            StartCoroutine(enemyRef.ActiveTrap());
    }


}
