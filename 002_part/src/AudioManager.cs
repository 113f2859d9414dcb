using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Static, so shared by all instances and kept across scene loads.
    /// </summary>
    public static AudioSource[] audioManag;
    
}
