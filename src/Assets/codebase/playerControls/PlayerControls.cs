/*
 * Moves a 2D player each frame: Update sets horizontal velocity unless a wall is ahead, then jumps
 * or pushes down, then refreshes the grounded flag and snaps children to the body. Jump reads the
 * isGrounded value set by the previous frame's check. Sprite color shows that state: blue at
 * start, red grounded, yellow airborne.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour
{
    private Rigidbody2D rb;

    public float speed;
    public float jumpForce;

    private bool isGrounded;
    public Transform isGroundedChecker;

    public float checkGroundRadius;
    public LayerMask groundLayer;

    public LayerMask wallLayer;
    
    private SpriteRenderer m_SpriteRenderer;

    /// <summary>
    /// Added as a force on every frame without a jump press, whether grounded or not.
    /// </summary>
    private Vector2 gravity = new Vector2(0f, -2f);
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        m_SpriteRenderer = GetComponent<SpriteRenderer>();

        m_SpriteRenderer.color = Color.blue;
    }
    
    // Update is called once per frame
    void Update()
    {
        Move();
        Jump();
        CheckIfGrounded();
        MoveChildren();

        CheckDead();
    }

    private void CheckDead()
    {
        
    }

    void MoveChildren()
    {
        foreach(Transform child in transform){
            // Each direct child is put at the body's position, so any offset it had is lost.
            child.position = rb.position;
        }
    }

    void Move()
    {
        float x = Input.GetAxisRaw("Horizontal")*speed;
        // The probe is a small circle at position plus velocity: with speed 5, right held and no
        // vertical speed, it sits 5 units right. If it hits a wall, the previous velocity is kept.
        if (!isTowardWall(new Vector2(x, rb.velocity.y)))
        {
            rb.velocity = new Vector2(x,rb.velocity.y);
        }
    }

    bool isTowardWall(Vector2 vector2)
    {
        if (Physics2D.OverlapCircle(rb.position+vector2, 0.1f, wallLayer) != null)
        {
            return true;
        }

        return false;
    }
    
    void Jump()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isGrounded)
        {
            rb.velocity = new Vector2(rb.velocity.x,jumpForce);
        }
        else
        {
            rb.AddForce(gravity);
        }
    }

    void CheckIfGrounded()
    {
        if (Physics2D.OverlapCircle(rb.position, checkGroundRadius+1, groundLayer) != null)
        {
            isGrounded = true;
            m_SpriteRenderer.color = Color.red;
        }
        else
        {
            isGrounded = false;
            m_SpriteRenderer.color = Color.yellow;
        }
    }
}
