/*
 * Writes a console message at start when no rigidbody is assigned; its update methods do nothing.
 */
using System;
using UnityEngine;

public class fort : MonoBehaviour
{
    public Rigidbody fortuitousIndividual;
    
    void Start()
    {
        if (fortuitousIndividual == null)
        {
            Console.WriteLine("No individual found");
        }
    }

    void Update()
    {
        
    }

    void FixedUpdate()
    {
        
    }
}
