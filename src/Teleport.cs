/*
 * Moves this object to the world origin when it collides with the assigned trigger object.
 */
using ModTool.Interface;
using UnityEngine;

public class Teleport : ModBehaviour
{

    public GameObject trigger;

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject == trigger)
        {
            transform.position = Vector3.zero;
        }
    }
}
