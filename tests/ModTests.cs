/*
 * Drives the mod scripts through the stub engine with xUnit. Each test gets a new player
 * rigidbody, a collider parented to it through a Body object and a Boost pad, then sends trigger
 * or collision messages by name and asserts the resulting velocity, rotation and positions.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

public class ModTests
{
    Rigidbody body = new GameObject("Player_Human").AddComponent<Rigidbody>();
    Collider collider = new GameObject("Collider").AddComponent<Collider>();
    Boost pad = new GameObject("Pad").AddComponent<Boost>();

    public ModTests() => collider.transform.parent = new GameObject("Body") { transform = { parent = body.transform } }.transform;

    /// <summary>
    /// Defaults to the player's collider; passing another collider lets a test enter with an object
    /// that is not the player.
    /// </summary>
    void Enter(Component target, Collider other = null) => target.gameObject.SendMessage("OnTriggerEnter", other ?? collider);

    void ExitAndWait(Component target) { target.gameObject.SendMessage("OnTriggerExit", collider); MonoBehaviour.Step(0.1f); }

    [Fact]
    public void BoostPadBoostsOncePerPassBelowMaxSpeed()
    {
        pad.BoostAmount = 3;
        Enter(pad);
        // A second entry with no exit in between must not add again, so velocity stays 3 along +Z,
        // the pad's forward under the identity rotation.
        Enter(pad);
        Assert.Equal(Vector3.UnitZ * 3, body.velocity);
        ExitAndWait(pad);
        pad.InstantBoost = true;
        pad.MaxSpeed = 9;
        Enter(pad);
        ExitAndWait(pad);
        Enter(pad);
        // With InstantBoost and MaxSpeed 9, the second pass must leave the speed at exactly 9, not
        // above.
        Assert.Equal(Vector3.UnitZ * 9, body.velocity);
    }

    [Fact]
    public void TeleporterSendsPlayerToDestinationNotStraightBack()
    {
        var destination = new GameObject("Destination").AddComponent<Boost>();
        pad.Isboost = destination.Isboost = false;
        pad.Destination = destination.gameObject;
        destination.Destination = pad.gameObject;
        destination.transform.rotation = new Quaternion(0, 1, 0, 0);
        body.velocity = Vector3.UnitZ;
        Enter(pad);
        Enter(destination);
        Assert.Equal(Vector3.UnitZ, body.transform.position);
        Assert.Equal(destination.transform.rotation, body.transform.rotation);
        // -UnitZ keeps the entry speed of 1 and points along the destination's forward after its
        // half turn about Y.
        Assert.Equal(-Vector3.UnitZ, body.velocity);
    }

    [Fact]
    public void ReversedGravityPushesUpUntilAfterExit()
    {
        pad.Isboost = false;
        pad.IsReversedGravity = true;
        Enter(pad);
        ExitAndWait(pad);
        MonoBehaviour.Step(0.1f);
        // 2.943 is 0.3 × 9.81; only two 0.1 s steps follow the entry, and the check uses three
        // decimals.
        Assert.Equal(2.943f, body.velocity.Y, 3);
    }

    [Fact]
    public void TeleportReturnsToOriginOnItsTrigger()
    {
        var teleport = new GameObject("Ball").AddComponent<Teleport>();
        teleport.trigger = pad.gameObject;
        teleport.transform.position = Vector3.One;
        teleport.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = pad.gameObject });
        Assert.Equal(Vector3.Zero, teleport.transform.position);
    }

    [Fact]
    public void TriggerPutsOnlyThePlayerAtTheSpawn()
    {
        var trigger = new GameObject("Ramp").AddComponent<Trigger>();
        trigger.spawnLocation = pad.gameObject;
        pad.transform.position = Vector3.One;
        // The Ramp's own collider has the Ramp as its root, not the player, so the ramp itself
        // must stay at zero.
        Enter(trigger, trigger.gameObject.AddComponent<Collider>());
        Enter(trigger);
        Assert.Equal(Vector3.Zero, trigger.transform.position);
        Assert.Equal(Vector3.One, body.transform.position);
    }
}
