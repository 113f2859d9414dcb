/*
 * Runs the player's movement each frame: a ground check clears the jump animation and feeds the
 * Space-key jump branches, horizontal input sets velocity, and falling below y = -50 plays the
 * death animation, waits four seconds and reloads Scena1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class PlayerController : MonoBehaviour
{
    private Rigidbody2D rb;
    private float jumpTimeCounter;
    private bool jumping;
    private bool isGrounded = true;
    private int extraJump;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // The returned collider converts to true when any whatIsGround collider touches the
        // circle.
        isGrounded = Physics2D.OverlapCircle(groundCheck.position, checkRadius, whatIsGround);
        if (isGrounded)
            anim.SetBool("IsJumping", false);
        // Only x comes from input; keeping the current y leaves gravity and jumps in charge of
        // vertical motion.
        rb.linearVelocity = new Vector2(Input.GetAxis("Horizontal") * speed, rb.linearVelocity.y);
        Jump();
   
  
        // Airborne, extraJumpValue is zeroed, so a Space press takes the first branch and sets
        // extraJump to 1.
        if (isGrounded == false)
            extraJumpValue = 0;
        if (Input.GetKeyDown(KeyCode.Space)) 
        {

            if (extraJumpValue == 0)
            {
                StartCoroutine(jumpWait());
                
                extraJump = extraJumpValue+1;
            }

            else if (extraJumpValue > 0 && isGrounded == true) 
            {
               StartCoroutine(jumpWait());
               
                extraJump = extraJumpValue - 1;
                
            }

        }
        if (transform.position.y < -50) 
        {
            IEnumerator wait()
            {
                anim.SetBool("morte", true);
                isDead = true;
                yield return new WaitForSeconds(4);
                GameObject gameObject = new GameObject("checkpoint");
                SceneManager.LoadScene("Scena1");
                
            }
            
            StartCoroutine(wait());
            
        }

    }

    /// <summary>
    /// StartCoroutine runs this up to the yield at once, so Jump() runs in the key-press frame.
    /// </summary>
    IEnumerator jumpWait()
    {
        Jump();
        yield return null;
    }


}
