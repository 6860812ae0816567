using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Run
{
    // Resets the static game state and starts a run in the first scene
    public static void Start(Action<Scene> build = null, string first = "Menu")
    {
        PlayerHealth.Health = 10;
        PlayerHealth.Lifes = 3;
        PlayerHealth.cheat = -1;
        PlayerData.daggerUnlocked = PlayerData.aoeUnlocked = PlayerData.slothRelic = PlayerData.greedRelic = false;
        PlayerData.playerLobbyPos = new Vector3(360, -53.25f, 0);
        SceneManager.sceneLoaded = build;
        Engine.Play(Host.BuildScenes, first);
    }
}
