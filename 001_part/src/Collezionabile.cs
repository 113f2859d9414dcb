using UnityEngine;

public class Collezionabile : MonoBehaviour
{
    /// <summary>
    /// When true, this collectible is an extra life rather than a coin.
    /// </summary>
    public bool isLife;




}
