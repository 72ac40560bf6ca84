// Does the game's part: builds a scene, sends the messages its physics would, runs frames.
using UnityEngine;

// Builds a player whose collider hangs two levels below it, a plain boost pad, a teleporter
// leading to a reversed-gravity pad, a ramp with a spawn point and a ball tied to the ramp. It
// then walks each pad through entry, exit, a 0.1 s step and a ball collision, printing the
// results.
var player = new GameObject("Player_Human");
var body = player.AddComponent<Rigidbody>();
var collider = new GameObject("Collider").AddComponent<Collider>();
collider.transform.parent = new GameObject("Body") { transform = { parent = player.transform } }.transform;
body.velocity = Vector3.UnitZ * 10;

var teleporter = new GameObject("Teleporter").AddComponent<Boost>();
var gravity = new GameObject("Gravity pad").AddComponent<Boost>();
teleporter.Destination = gravity.gameObject;
// (0, 1, 0, 0) is a half turn about Y, so this pad's forward is -Z.
gravity.transform.rotation = new System.Numerics.Quaternion(0, 1, 0, 0);
gravity.IsReversedGravity = true;
var ramp = new GameObject("Ramp").AddComponent<Trigger>();
ramp.spawnLocation = new GameObject("Spawn");
var ball = new GameObject("Ball").AddComponent<Teleport>();
ball.trigger = ramp.gameObject;
ball.transform.position = Vector3.One;

foreach (var pad in new Component[] { new GameObject("Boost pad").AddComponent<Boost>(), teleporter, gravity, ramp })
{
    pad.gameObject.SendMessage("OnTriggerEnter", collider);
    pad.gameObject.SendMessage("OnTriggerExit", collider);
    MonoBehaviour.Step(0.1f);
    ball.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = pad.gameObject });
    System.Console.WriteLine($"{pad.name}: player {body.velocity} at {player.transform.position}, ball at {ball.transform.position}");
}
