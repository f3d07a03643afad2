using UnityEngine;

public class Camera : MonoBehaviour
{
    public Transform playerBody; // for turning

    public float mouseSensitivity = 100f;

    private float xRotation;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;

        xRotation -= mouseY;
        // Pitch is limited to straight up or down so the view cannot flip over.
        xRotation = Mathf.Clamp(xRotation, -90f, 90f);

        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);
        // Yaw turns the whole body, while pitch turns only this transform.
        playerBody.Rotate(Vector3.up * mouseX);
    }
}
