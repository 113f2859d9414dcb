using UnityEngine;

public class NemicoTesta : MonoBehaviour
{
    /// <summary>
    /// Root object of the whole enemy, referenced from its head part.
    /// </summary>
    public GameObject TuttoilNemico;

    public Animator anim;

}
