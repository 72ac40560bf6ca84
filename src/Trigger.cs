/*
 * Moves the player's root object to spawnLocation when any of its colliders enters this trigger.
 */
using ModTool.Interface;
using UnityEngine;

public class Trigger : ModBehaviour
{
    public GameObject spawnLocation;

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.name == "Player_Human")
        {
            other.transform.root.position = spawnLocation.transform.position;
        }
    }
}
