/*
 * Gathers this object's AudioSource components into a static array that other scripts index.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioSource[] audioManag;

    void Awake()
    {
        audioManag = gameObject.GetComponents<AudioSource>();
    }
}
