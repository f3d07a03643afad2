using UnityEngine;

public class EnemyCollide : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only Projectile-tagged hits are read, and a Player hit returns with no effect.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        GameObject collided = collision.gameObject;

        if (collided.CompareTag("Projectile"))
        {
            ProjData collidedBullet = collided.GetComponent<ProjData>();
            collidedBullet.getDmg();
        }
        else if (collided.CompareTag("Player"))
            return; 
    }
}
