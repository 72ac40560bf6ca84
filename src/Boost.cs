/*
 * Trigger volume that, when the player enters, can push the player's body along this object's
 * forward direction, teleport it to a paired destination, and switch on reversed gravity. Entry
 * sets flags that block repeat boosts and teleport loops. OnTriggerExit starts a 0.1-second
 * coroutine that clears those flags. Update applies the reversed-gravity force each frame while
 * its flag is set, using the rigidbody captured on entry.
 */
using UnityEngine;
using ModTool.Interface;
using System.Collections;

public class Boost : ModBehaviour {

    GameObject FoundPlayer;
    [Tooltip("What object is set up as the collision trigger?")]
    public GameObject BoostTrigger;
    [Tooltip("Where do you want the teleporter function to send the player?")]
    public GameObject Destination;
    [Tooltip("How effective to you want the additive speed boost to be?")]
    public float BoostAmount = 1f;
    [Tooltip("This is for the collision trigger that is following the player.")]
    public Collider PlayerCollision;
    [Tooltip("If enabled this will set the player to a certain speed. If set to false it will instead add speed to the current velocity.")]
    public bool InstantBoost = false;
    [Tooltip("If set to true this GameObject will function as a speed booster.")]
    public bool Isboost = true;
    [Tooltip("If set to true this GameObject will be set as a Teleporter.")]
    public bool IsTeleporter = true;
    public bool IsReversedGravity = false;
    public int MaxSpeed = 30;
    bool HasEntered = false;
    public bool CanTeleport = true;
    bool CanBoost = true;
    Collider TriggerCollider;
    Rigidbody PlayerRigidbody;
    public bool GIsReversed = false;
    void OnTriggerEnter(Collider other) {
        // The player is recognised by the name of the entering collider's grandparent, so the
        // collider must sit two levels below the player root.
        if (other.transform.parent.parent.name == "Player_Human")
        {
            PlayerRigidbody = other.transform.parent.parent.GetComponent<Rigidbody>();
            if (IsReversedGravity == false){
                PlayerRigidbody.angularVelocity = Vector3.zero;
            }
            FoundPlayer = other.transform.parent.parent.gameObject;
            HasEntered = true;
            if (Isboost){
                if (CanBoost){
                    // A boost applies only below MaxSpeed, and CanBoost then stays false until the
                    // exit timer resets it.
                    if (!(PlayerRigidbody.velocity.magnitude >= MaxSpeed)) {
                        if (!InstantBoost){
                            PlayerRigidbody.velocity += transform.forward * BoostAmount;
                        } else {
                            // Instant mode keeps the current speed but redirects it: with
                            // BoostAmount 1 and speed 10, velocity becomes 10 along this forward.
                            PlayerRigidbody.velocity = transform.forward * BoostAmount * PlayerRigidbody.velocity.magnitude;
                        }
                        CanBoost = false;
                    }
                }
            }
            if (IsTeleporter){
                if (Destination != null){
                    // The destination's own teleport is disabled first, so arriving inside its
                    // trigger does not send the player straight back; the destination must carry a
                    // Boost component.
                    Destination.GetComponent<Boost>().CanTeleport = false;
                    if (CanTeleport == true){
                        PlayerRigidbody.velocity = Destination.transform.forward * PlayerRigidbody.velocity.magnitude;
                        other.transform.parent.parent.transform.position = Destination.transform.position + transform.forward;
                        other.transform.parent.parent.transform.rotation = Destination.transform.rotation;
                    }
                }
            }
            if (IsReversedGravity == true){
                GIsReversed = true;
            }
        }
    }

    void OnTriggerStay(Collider other) {
    }

    void OnTriggerExit(Collider other) {
        if (other.transform.parent.parent.name == "Player_Human"){
            PlayerRigidbody.angularVelocity = PlayerRigidbody.angularVelocity;
            // Flags are restored 0.1 s after leaving rather than immediately.
            StartCoroutine(TeleportTimer());

        }
    }

    void Update() {
        TriggerCollider = GetComponent<Collider>();
        if (GIsReversed == true){
            // The force is three times the body's weight, pointing opposite to gravity.
            PlayerRigidbody.AddForce(Physics.gravity * PlayerRigidbody.mass * -3);
        }

    }
    /// <summary>
    /// Resets boosting, reversed gravity and teleporting on both this object and its destination.
    /// </summary>
    IEnumerator TeleportTimer() {
        yield return new WaitForSeconds(0.1f);
        CanBoost = true;
        GIsReversed = false;
        if (Destination != null){
            Destination.GetComponent<Boost>().CanTeleport = true;
        }
        CanTeleport = true;
    }
}
