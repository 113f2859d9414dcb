using UnityEngine;

public class CheckPoint : MonoBehaviour
{

    public bool Activated = false;
    public static GameObject[] CheckPointlist;
    public static Vector3 GetActiveCheckPointposition()
    {
        // Returns the world origin whatever the Activated flags or CheckPointlist hold.
        return new Vector3(0,0,0);
    }
    
}
