/*
 * Holds a projectile's damage and type with getters; the constructor sets both fields.
 */
using UnityEngine;

public class ProjData : MonoBehaviour
{
    public int dmg;
    public string type;

    public ProjData(int dmg, string type)
    {
        this.dmg = dmg;
        this.type = type;
    }

    public int getDmg()
    {
        return dmg;
    }

    public string getType()
    {
        return type;
    }
}
