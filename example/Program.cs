// The start: builds a small scene from the scripts and plays it on the engine stand-in, as a host
// would, printing once a second what it did.
using System;
using UnityEngine;

var player = new GameObject("Player");
player.AddComponent<RotateAboutY>();
player.AddComponent<HeightLerper>();
var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();
camera.AddComponent<SmoothFollow>().target = player.transform;

for (int second = 1; second <= 3; second++) {
	Engine.Play(1);
	Console.WriteLine($"{second} s: height {player.transform.position.y:F2}, heading {player.transform.eulerAngles.y:F0}, camera at {camera.transform.position}");
}
