/*
 * Holds static coin and life counts and a player reference that other scripts share.
 */
using UnityEngine;


public class GameManager : MonoBehaviour
{
    public static int Moneta;
    public static int Vita;
   

    public static PlayerController Player;
   


}
