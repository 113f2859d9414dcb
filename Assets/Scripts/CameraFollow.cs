/*
 * Keeps this object at the Player's position plus a fixed offset, set in LateUpdate so it lands
 * after that frame's movement.
 */
using UnityEngine;


public class CameraFollow : MonoBehaviour
{

    public Transform Player;
    public float offsetX;
    public float offsetY;
    public float offsetZ;

    void LateUpdate()
    {
        transform.position = Player.position + new Vector3(offsetX, offsetY, offsetZ);
    }




}
