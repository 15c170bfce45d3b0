// The start: does Unity's part, builds the level and plays a frame a line typed.
using UnityEngine;

// Ground on layer 8, centred at y -5.5 and 10 high, so its top edge is at y -0.5.
new Collider2D { layer = 8, offset = new Vector2(0, -5.5f), size = new Vector2(40, 10) };
// Wall on layer 9, spanning x 4.5 to 5.5 and y -0.5 to 2.5.
new Collider2D { layer = 9, offset = new Vector2(5, 1), size = new Vector2(1, 3) };
var body = new Transform { new Transform() };
new Rigidbody2D { transform = body };
var sprite = new SpriteRenderer { transform = body };
var player = new PlayerControls { transform = body, speed = 4, jumpForce = 8, groundLayer = new LayerMask(1 << 8), wallLayer = new LayerMask(1 << 9) };
var camera = new followPlayer { transform = new Transform(), player = body };
player.SendMessage("Start");
camera.SendMessage("Start");
// Each typed line is one frame, and end of input stops the loop: physics runs first, then player
// and camera Update, in that order.
while (Console.ReadLine() is string keys)
{
    Input.keys = keys;
    Physics2D.Simulate(0.25f);
    player.SendMessage("Update");
    camera.SendMessage("Update");
    Console.WriteLine($"{body.position} {sprite.color} {body[0].position} {camera.transform.position}");
}
