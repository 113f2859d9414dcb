using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CameraFollow : MonoBehaviour
{
    /// <summary>
    /// Target transform plus per-axis offsets; no follow logic is shown here.
    /// </summary>
    public Transform Player;
    public float offsetX;
    public float offsetY;
    public float offsetZ;
    
}
