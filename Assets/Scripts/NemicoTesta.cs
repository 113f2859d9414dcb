/*
 * Destroys TuttoilNemico when the Player enters this object's trigger.
 */
using UnityEngine;

public class NemicoTesta : MonoBehaviour
{
    public Animator anim;

    public GameObject TuttoilNemico;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
            Destroy(TuttoilNemico);
    }
    
}
