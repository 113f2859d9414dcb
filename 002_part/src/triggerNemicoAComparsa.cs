using UnityEngine;
using UnityEngine.SceneManagement;

public class triggerNemicoAComparsa : MonoBehaviour
{
    public Animator anim;
    /// <summary>
    /// The trap whose ActiveTrap coroutine this trigger is meant to start.
    /// </summary>
    public NemicoAComparsa enemyRef;
}
