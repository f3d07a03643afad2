/*
 * Locks the cursor and drives a camera from mouse input: Update accumulates yaw and clamped pitch,
 * and FixedUpdate applies them and moves the camera onto this object.
 */
using UnityEngine;

public class CamControl : MonoBehaviour
{
    public Transform cameraTransform;
    public float mouseSensitivity = 10f;
    public float verticalClampD = 65f;
    public float verticalClampU = 80f;

    private float verticalRotation;
    private float horizontalRotation;
    
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    void Update()
    {
        float deltaX = Input.GetAxis("Mouse X") * mouseSensitivity;
        float deltaY = Input.GetAxis("Mouse Y") * mouseSensitivity * 0.7f;

        // Subtracting means moving the mouse up tilts the view up, since negative pitch looks up.
        verticalRotation -= deltaY;
        verticalRotation = Mathf.Clamp(verticalRotation, -verticalClampD, verticalClampU);
        horizontalRotation += deltaX;
    }

    void FixedUpdate()
    {
        cameraTransform.localRotation = Quaternion.Euler(verticalRotation, horizontalRotation, 0);
        cameraTransform.position = transform.position;
    }
}
