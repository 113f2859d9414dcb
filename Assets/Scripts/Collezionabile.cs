/*
 * When the Player touches it, adds one to GameManager's life or coin count, chosen by isLife, then
 * destroys itself.
 */
using UnityEngine;

public class Collezionabile : MonoBehaviour
{
    public bool isLife;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;
        if (isLife)
            GameManager.Vita++;
        else
            GameManager.Moneta++;
        Destroy(gameObject);
    }




}
