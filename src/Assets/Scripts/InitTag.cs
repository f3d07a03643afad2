using UnityEngine;

public class InitTag : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Only direct children get this object's tag, not deeper descendants.
        foreach (Transform child in transform)
        {
            child.tag = transform.tag;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
