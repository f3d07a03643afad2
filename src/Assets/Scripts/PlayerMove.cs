/*
 * Moves a rigidbody relative to the camera's facing: Update smooths a target horizontal velocity
 * from the movement axes, and FixedUpdate applies it while keeping vertical speed, respawns the
 * body after a fall and grants up to two jumps that reset on touching Ground.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    public float moveSpeed = 6f;
    public float movementSmoothing = 0.1f;
    public Rigidbody rb;
    public Transform cameraTransform;

    private Vector3 currentVelocity;
    private bool isGrounded = true;
    private float jumps = 2f;
    
    
    void Start()
    {
    }

    void Update()
    {
        float hori = Input.GetAxisRaw("Horizontal");
        float verti = Input.GetAxisRaw("Vertical");

        Vector3 cameraForward = cameraTransform.forward;
        Vector3 cameraRight = cameraTransform.right;

        Vector3 targetVelocity = cameraRight * hori + cameraForward * verti;
        // Normalizing keeps diagonal input from being faster, and zero input stays zero.
        targetVelocity.Normalize();
        Vector3 targetVelocitySpeed = targetVelocity * moveSpeed;
        currentVelocity = Vector3.Lerp(currentVelocity, targetVelocitySpeed, movementSmoothing);
    }

    void FixedUpdate()
    {
        rb.linearVelocity = new Vector3(currentVelocity.x, rb.linearVelocity.y, currentVelocity.z);
        if (rb.transform.position.y < -10f)
        {
            rb.linearVelocity = Vector3.zero;
            rb.transform.position = new Vector3(0f, 1f, 0f);
        }
        if (jumps > 0 && Input.GetKey(KeyCode.Space))
        {
            // Zeroing vertical speed first makes each jump impulse give the same lift whether the
            // body is rising or falling.
            rb.linearVelocity = new Vector3(rb.linearVelocity.x, 0f, rb.linearVelocity.z);
            rb.AddForce(Vector3.up * 6f, ForceMode.Impulse);
            jumps--;
        }
        
        
    }
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("Ground"))
            jumps = 2f;
    }
}
