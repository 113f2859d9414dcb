using UnityEngine;

public class Collezionabile : MonoBehaviour
{
    /// <summary>
    /// Marks the pickup as an extra life rather than a coin.
    /// </summary>
    public bool isLife = false;
}
