// The start: does the host's part for one short run and prints what the scripts did.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The handler below fills these in, since every scene load destroys the previous scene's objects
// and rebuilds the new scene from scratch.
GameObject player = null, portal = null, ground = null, spikes = null, potion = null, boost = null, relic = null, deathwall = null;
RetryGame retry = null;
QuitButton quit = null;
// This must be set before Engine.Play, which loads the first scene at once and calls this handler.
SceneManager.sceneLoaded = scene =>
{
    Console.WriteLine($"== scene {scene.name} loaded (build index {scene.buildIndex})");
    if (scene.name == "lobby")
    {
        player = Host.LobbyPlayer();
        portal = Host.Prop("Untagged", 362, -53.25f);
        // Pressing E inside this portal's trigger is expected to load World1, whose objects are
        // built below.
        portal.AddComponent<Portal>().World = 1;
    }
    if (scene.name == "World1")
    {
        player = Host.Player(0, 0);
        ground = Host.Prop("Ground", 0, -1);
        spikes = Host.Prop("spikes", 10, 0);
        potion = Host.Prop("Potion", 12, 0);
        boost = Host.Prop("Untagged", 14, 0);
        boost.AddComponent<SpeedBoost>().speedBoostTime = 1;
        relic = Host.Prop("Untagged", 16, 0);
        relic.AddComponent<Relic>();
        TorretShootPlayer turret = Host.Prop("Untagged", 20, 0).AddComponent<TorretShootPlayer>();
        turret.mindist = 30;
        turret.start = 0.5f;
        // The bullet is a prefab outside the scene, so a "Bullet" tag search finds only copies the
        // turret has fired.
        turret.projectile = Host.Bullet(2);
        deathwall = Host.Prop("Deathwall", 0, -50);
    }
    if (scene.name == "LoseScreen")
    {
        GameObject buttons = new GameObject("Buttons");
        retry = buttons.AddComponent<RetryGame>();
        quit = buttons.AddComponent<QuitButton>();
    }
};

Engine.Play(Host.BuildScenes, "lobby");
// One frame so Start runs on every behaviour before any key is held.
Host.Frames(1);
Console.WriteLine($"lobby player at {player.transform.position}");
Host.Hold(KeyCode.D, 2);
Host.Frames(10);
Console.WriteLine($"D: lobby player stepped to {player.transform.position}");
// The trigger entry must come before E is pressed. From the end of E's frame the scene is World1,
// and `player` is World1's player.
Host.Enter(portal, player);
Host.Hold(KeyCode.E, 1);

PlayerHealth health = player.GetComponent<PlayerHealth>();
PlayerMovement movement = player.GetComponent<PlayerMovement>();
Host.Hold(KeyCode.D, 10);
Console.WriteLine($"D: player walked to {player.transform.position}, facing x scale {player.transform.localScale.x}");
Host.Hold(KeyCode.A, 2);
Console.WriteLine($"A: player walked back to {player.transform.position}, facing x scale {player.transform.localScale.x}");
Host.Touch(player, ground);
Host.Hold(KeyCode.W, 1);
Console.WriteLine($"W on Ground: jumped, velocity {player.GetComponent<Rigidbody2D>().velocity}");
Host.Touch(player, spikes);
Console.WriteLine($"spikes: health {PlayerHealth.Health}, bar {health.healthBar.slider.value}");
Host.Touch(player, potion);
// Destroy acts only at the frame's end, so the frame lets `(bool)potion` read false.
Host.Frames(1);
Console.WriteLine($"Potion: health {PlayerHealth.Health}, bar {health.healthBar.slider.value}, potion left {(bool)potion}");
Host.Enter(boost, player);
Host.Frames(1);
Console.WriteLine($"speed boost: speed {movement.speed}");
// Twenty frames of 0.05 s make the boost's full 1 s.
Host.Frames(20);
Console.WriteLine($"after the boost: speed {movement.speed}");
Host.Enter(relic, player);
Host.Frames(1);
Console.WriteLine($"Relic: dagger {PlayerData.daggerUnlocked}, sloth {PlayerData.slothRelic}, relic left {(bool)relic}");
// The click lasts only the next frame.
Input.Click(1);
Host.Frames(1);
Console.WriteLine($"right click: dagger thrown from {GameObject.FindGameObjectWithTag("Dagger").transform.position}");
GameObject bullet = GameObject.FindGameObjectWithTag("Bullet");
Console.WriteLine($"turret: bullet fired from {bullet.transform.position}, velocity {bullet.GetComponent<Rigidbody2D>().velocity}");
Host.Enter(bullet, player);
Host.Frames(1);
Console.WriteLine($"bullet hit: health {PlayerHealth.Health}, bullet left {(bool)bullet}");
// Each press of C toggles the cheat, so two presses print it on and then off.
for (int press = 0; press < 2; press++)
{
    Host.Hold(KeyCode.C, 1);
    Console.WriteLine($"C: cheat {PlayerHealth.cheat}, gravity scale {player.GetComponent<Rigidbody2D>().gravityScale}");
}

// Each pass runs two frames so a queued load can land. Each reload builds a new player, and the
// loop ends when LoseScreen replaces World1.
while (SceneManager.GetActiveScene().name == "World1")
{
    Host.Touch(player, deathwall);
    Host.Frames(2);
    Console.WriteLine($"Deathwall: lives {PlayerHealth.Lifes}, health {PlayerHealth.Health}");
}
Console.WriteLine($"unlocks after losing: dagger {PlayerData.daggerUnlocked}, sloth {PlayerData.slothRelic}");
retry.Retry();
Host.Frames(2);
// `player` is now the lobby player that Retry's load built.
Console.WriteLine($"lobby player back at {player.transform.position}");
quit.quitGame();
Console.WriteLine($"QuitButton: playing {Application.isPlaying}");
