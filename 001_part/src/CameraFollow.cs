using UnityEngine;


public class CameraFollow : MonoBehaviour
{

    public Transform Player;
    /// <summary>
    /// Offsets are stored separately for each axis relative to Player.
    /// </summary>
    public float offsetX;
    public float offsetY;
    public float offsetZ;




}
