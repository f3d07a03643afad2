using UnityEngine;

public class Projectile : MonoBehaviour
{
    public int damage = 5;
    
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        GameObject collided = collision.gameObject;
        // Only Enemy hits deal damage and remove the projectile, and other tags leave it alive.
        switch (collided.tag)
        {
            case "Enemy":
                // Enemy-tagged objects must carry Health.
                Health enemy = collided.GetComponent<Health>();
                enemy.TakeDamage(damage);
                Destroy(gameObject);
                break;
            case "Player":
                break;
            default:
                break;
        }
    }
}
