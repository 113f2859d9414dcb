using UnityEngine;

public class Nemico : MonoBehaviour
{
    /// <summary>
    /// Patrol endpoints and return point, matching NemicoAComparsa's fields.
    /// </summary>
    public Transform pos1;
    public Transform pos2;
    public float speed;
    public Transform startpos;
}
