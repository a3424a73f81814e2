// The host's part for the jinn mini-game: builds the scene as the scene file would, lets every jinn attack
// through JinMiniGame.Hurt as its attack animation event does, runs the frames and prints what changes.
using System;
using System.Linq;
using UnityEngine;

// The Jin template stays in the scene as an object named "Jin". The loop and the count below pick
// only objects named "Jin(Clone)", so the template is never hurt or counted.
Host.NewScene();
GameObject mainCamera = new GameObject("Main Camera") { tag = "MainCamera" };
Camera camera = mainCamera.AddComponent<Camera>();
AudioSource music = mainCamera.AddComponent<AudioSource>();
MotionBlur blur = mainCamera.AddComponent<MotionBlur>();
ShakyMove shake = mainCamera.AddComponent<ShakyMove>();
GameObject player = new GameObject("Player") { tag = "Player" };
HealthController health = player.AddComponent<HealthController>();
GameObject gameOver = new GameObject("GameOver");
// GameOver starts hidden. The loop below ends only when it turns active.
gameOver.SetActive(false);
GameObject jinMakerObject = new GameObject("JinMaker");
JinMaker jinMaker = jinMakerObject.AddComponent<JinMaker>();
GameObject jin = new GameObject("Jin");
jin.AddComponent<JinMiniGame>();
jinMaker.Jin = jin.transform;
jinMaker.Fog = new GameObject("Fog").transform;
jinMaker.waitBeforeStart = 2;
jinMaker.MinDelay = 4;
jinMaker.MaxDelay = 6;
jinMaker.JinDelayMin = 1;
jinMaker.JinDelayMax = 1;
jinMaker.IcreaseSpeed = 0.05f;
jinMaker.MainCamera = camera;
health.GameOver = gameOver;
health.JinMaker = jinMakerObject;
health.MainCamera = camera;

// This loop has no bound. Each pass plays one second, and only GameOver turning active stops it.
for (int second = 1; ; second++)
{
	// One second is 50 frames of 0.02 s.
	Host.Run(1);
	// ToList copies the matches first, so objects added to or removed from Host.objects during
	// Hurt cannot break the enumeration.
	foreach (JinMiniGame attacker in Host.objects.Where(g => g.name == "Jin(Clone)").Select(g => g.GetComponent<JinMiniGame>()).ToList())
		attacker.Hurt(1);
	// One more frame runs after the attacks, so the line is printed after an Update that follows
	// them.
	Host.Frame();
	Console.WriteLine($"{second,3}s  health {health.Health,3}  blur {blur.blurAmount:0.000}  shake {shake.ShakyAmount:0.000}  " +
		$"red {camera.backgroundColor.r:0.000}  pitch {music.pitch:0.000}  jinn {Host.objects.Count(g => g.name == "Jin(Clone)")}");
	if (gameOver.activeSelf) break;
}
Console.WriteLine($"Game over: GameOver shown, JinMaker {(jinMakerObject.activeSelf ? "on" : "off")}.");
