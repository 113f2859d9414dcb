/*
 * Jump sets an upward velocity when X is held and the animator is not already jumping, then sets
 * IsJumping, plays the jump animation and plays a sound.
 */
using UnityEngine;
using static GameManager;
using static AudioManager;
using UnityEngine.SceneManagement;

public partial class PlayerController : MonoBehaviour
{
    public float speed;
    public float jumpForce;

    public Transform groundCheck;
    public float checkRadius;
    public LayerMask whatIsGround;

    public int extraJumpValue;


    public Animator anim;

   


    public static bool isDead;

    public void Jump()
    {

        
        { 
            // Nothing here resets IsJumping, so another jump has to wait until it is set back to
            // false.
            if (Input.GetKey(KeyCode.X) == true && anim.GetBool("IsJumping") == false) 
            {
            Vector2 temp = GetComponent<Rigidbody2D>().linearVelocity;
            GetComponent<Rigidbody2D>().linearVelocity = new Vector2(temp.x, jumpForce);// la x è la velocità in senso orizzontale, la Y è quella 
                                                                            // in senso verticale, cioè la forza del salto
                anim.SetBool("IsJumping", true);
                anim.Play("Player_Jump");
                // Uses the second AudioSource that AudioManager collected, so that object needs at
                // least two.
                AudioManager.audioManag[1].Play();

         
            }
            

        }

        
      
    }



   

    }
