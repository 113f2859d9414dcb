using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static counters persist across scene loads until the domain reloads.
    /// </summary>
    public static int Moneta;
    public static int Vita;
    public static PlayerController Player;


}
