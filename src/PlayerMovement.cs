/*
 * Moves a Rigidbody each physics step from a Vector2 input action, mapping input x/y onto world
 * x/z. Past a small dead zone it turns the character, sets velocity and plays "walk"; otherwise it
 * stops the body and plays "idle". Speed starts at initialSpeed and other scripts can change it
 * through SetSpeed.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerMovement : MonoBehaviour
{

    private Rigidbody rb;
    public InputAction move;
    private Flip flip;
    private AnimationController anim;

    [Header("Speed Settings")]
    [SerializeField] private float initialSpeed;

    [SerializeField] private float currentspeed;

    [SerializeField] private float animationDistance;
    [SerializeField] private float animationLength;


    void Awake()
    {
        flip = GetComponent<Flip>();
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<AnimationController>();  
    }

    void Start()
    {
        currentspeed = initialSpeed;
    }

    void FixedUpdate()
    {
        OnMove();        
    }

    void OnEnable()
    {
        move.Enable();    
    }

    void OnDisable()
    {
        move.Disable();
    }

    private void OnMove()
    {
        Vector2 moveInput = move.ReadValue<Vector2>();

        Vector3 direction = new Vector3(moveInput.x, 0, moveInput.y);

        // Dead zone: input (0.05, 0.05) has magnitude about 0.07, so it counts as idle.
        if (direction.magnitude > 0.1f)
        {
            flip.SetDirection(direction);

            // Normalizing keeps diagonal input (1, 1) at currentspeed instead of about 1.41 times
            // it.
            rb.linearVelocity = direction.normalized * currentspeed;
            anim.SetAnim("walk", currentspeed, animationDistance, animationLength);
        }
        else
        {
            rb.linearVelocity = Vector3.zero;
            anim.SetAnim("idle", currentspeed, animationDistance, animationLength);
        }

    }

    public void SetSpeed(float newSpeed)
    {
        currentspeed = newSpeed;
    }

    public float GetSpeed()
    {
        return currentspeed;
    }
}
