/*
 * Tests of the lobby: the lobby player's step size and bounds, that its position comes back after
 * a trip to World1, which portal loads which world for which key, trigger state and relic, and the
 * lose-screen buttons. Each test begins a fresh run with Run.Start and drives it only through
 * Host's key holds, contacts and frames, then reads the active scene or the player's position.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void LobbyPlayerComesBackWhereItStood()
    {
        GameObject player = null;
        // The handler builds a new player on every load, the lobby player for "lobby" and the
        // combat player for any other scene, so after the round trip `player` is a fresh object
        // and its x must have come back from elsewhere.
        Run.Start(scene => player = scene.name == "lobby" ? Host.LobbyPlayer() : Host.Player(0, 0), "lobby");
        Host.Hold(KeyCode.D, 5);
        Host.Frames(10);
        float x = player.transform.position.x;

        // LoadScene only queues the load; each Frames call ends its frame with the switch, so one
        // frame is enough to reach World1 and back.
        SceneManager.LoadScene("World1");
        Host.Frames(1);
        SceneManager.LoadScene("lobby");
        Host.Frames(2);

        Assert.True(x > 361);
        Assert.Equal(x, player.transform.position.x);
    }

    [Fact]
    public void LobbyWalkStepsAboutSpeedTimesDistWithinBounds()
    {
        Run.Start();
        GameObject player = Host.LobbyPlayer();
        Host.Frames(1);
        Host.Hold(KeyCode.D, 1);
        Host.Frames(10);
        // One frame of D is expected to move the player by about speed × dist = 5 × 0.4 = 2, to
        // 362 within 0.3.
        Assert.Equal(362, player.transform.position.x, 0.3f);

        player.transform.position = new Vector3(369, 0, 0);
        Host.Hold(KeyCode.D, 30);
        // Although D is held for 30 frames, the test expects a single step of 2 from 369 to 371: a
        // step starts while x is still inside xMax 370, and none once past it.
        Assert.Equal(371, player.transform.position.x, 0.3f);

        player.transform.position = new Vector3(351, 0, 0);
        Host.Hold(KeyCode.A, 30);
        // The same rule at the left bound: from 351, inside xMin 350, one step of 2 lands at 349.
        Assert.Equal(349, player.transform.position.x, 0.3f);
    }

    // Holds a key with the player in or out of the portal's trigger; returns the active build index
    private static int UsePortal(Action<GameObject> addPortal, string contact, bool sloth = false, bool greed = false, KeyCode key = KeyCode.E)
    {
        Run.Start();
        PlayerData.slothRelic = sloth;
        PlayerData.greedRelic = greed;
        GameObject player = Host.LobbyPlayer();
        GameObject portal = Host.Prop("Untagged");
        addPortal(portal);
        foreach (string message in contact.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Host.Enter(portal, player, message);
        }
        Host.Hold(key, 1);
        return SceneManager.GetActiveScene().buildIndex;
    }

    [Fact]
    public void PortalsLoadWorldPlus3WithEInTheTriggerWhenOpen()
    {
        // "inside" sends only the trigger entry; "left" sends entry then exit, so the player is
        // out of the trigger when E is pressed.
        const string inside = "OnTriggerEnter2D", left = "OnTriggerEnter2D OnTriggerExit2D";
        Assert.Equal(4, UsePortal(p => p.AddComponent<Portal>().World = 1, inside));
        // An index of 0 is the expectation whenever no world was loaded.
        Assert.Equal(0, UsePortal(p => p.AddComponent<Portal>().World = 1, ""));
        Assert.Equal(0, UsePortal(p => p.AddComponent<Portal>().World = 1, inside, key: KeyCode.D));
        Assert.Equal(0, UsePortal(p => p.AddComponent<Portal>().World = 1, left));
        Assert.Equal(5, UsePortal(p => p.AddComponent<PortalLVL1>().World = 2, inside));
        Assert.Equal(0, UsePortal(p => p.AddComponent<PortalLVL1>().World = 2, left));
        // PortalLVL2 is expected to need the sloth relic, and PortalLVL3 the greed relic; the
        // wrong relic leaves the run where it was.
        Assert.Equal(0, UsePortal(p => p.AddComponent<PortalLVL2>().World = 3, inside, greed: true));
        Assert.Equal(6, UsePortal(p => p.AddComponent<PortalLVL2>().World = 3, inside, sloth: true));
        Assert.Equal(0, UsePortal(p => p.AddComponent<PortalLVL3>().World = 4, inside, sloth: true));
        Assert.Equal(7, UsePortal(p => p.AddComponent<PortalLVL3>().World = 4, inside, greed: true));
    }

    [Fact]
    public void RetryLoadsLobbyAndQuitEndsTheRun()
    {
        Run.Start();
        GameObject buttons = new GameObject("Buttons");
        QuitButton quit = buttons.AddComponent<QuitButton>();
        buttons.AddComponent<RetryGame>().Retry();
        // The load requested by Retry takes effect only at the end of this frame.
        Host.Frames(1);
        Assert.Equal("lobby", SceneManager.GetActiveScene().name);

        quit.quitGame();
        Assert.False(Application.isPlaying);
    }
}
