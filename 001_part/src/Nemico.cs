using UnityEngine;



public class Nemico : MonoBehaviour  // Nemico estende la classe MonoBehaviour
{
    /// <summary>
    /// Three patrol points; speed is in world units per second.
    /// </summary>
    public Transform startpos;
    public Transform pos1;
    public Transform pos2;
    public float speed;
   

    

}
