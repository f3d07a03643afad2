using UnityEngine;

public class PlayerShoot : MonoBehaviour
{
    public Rigidbody bulletFab;
    public Transform spawn;
    public Transform camera;
    public float projSpeed = 20.0f;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // One projectile per press, since held fire does not repeat.
        if (Input.GetButtonDown("Fire1"))
        {
            //instantiate projectile
            Rigidbody bullet = Instantiate(bulletFab, spawn.position, camera.rotation);

            //push forward along the camera view
            bullet.AddForce(bullet.transform.forward * projSpeed, ForceMode.Impulse);

            // Every projectile is removed after 15 seconds, even if it never hits anything.
            Destroy(bullet.gameObject, 15);
        }
    }
}
