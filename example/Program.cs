// The scene: the player at the x and z given, an enemy at the origin, five seconds of play.
using UnityEngine;

var player = new GameObject { tag = "Player" };
player.transform.position = new Vector3(float.Parse(args[0]), 0, float.Parse(args[1]));
var enemy = new GameObject();
var animation = enemy.AddComponent<Animation>();
enemy.AddComponent<CharacterController>();
enemy.AddComponent<Wander>().moveSpeed = 8;
GamePlayScript.IsGameStarted = true;

for (int frame = 1; frame <= 250; frame++) {
	GameObject.Step(0.02f);
	if (frame % 25 == 0)
		System.Console.WriteLine($"{frame * 0.02f:0.0}s {animation.playing} x {enemy.transform.position.x:0.00} z {enemy.transform.position.z:0.00}");
}
