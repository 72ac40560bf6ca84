using ModTool.Interface;
using UnityEngine;

public class Teleport : ModBehaviour
{

    public GameObject trigger;

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject == trigger)
        {
            transform.position = new Vector3((float)0.0, 0f, 0f);
        }
    }
}
