/*
 * Holds hit points reset to mHealth at start; damage taking them to zero or below destroys the
 * object.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    public int mHealth = 100;
    public int cHealth = 100;

    public void Start()
    {
        cHealth = mHealth;
    }
    public void TakeDamage(int damage)
    {
        cHealth -= damage;

        if (cHealth <= 0)
        {
            Destroy(gameObject);
        }
    }
}
