using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void LobbyPlayerComesBackWhereItStood()
    {
        GameObject player = null;
        Run.Start(scene => player = scene.name == "lobby" ? Host.LobbyPlayer() : Host.Player(0, 0), "lobby");
        Run.Hold(KeyCode.D, 5);
        Host.Frames(10);
        float x = player.transform.position.x;

        SceneManager.LoadScene("World1");
        Host.Frames(1);
        SceneManager.LoadScene("lobby");
        Host.Frames(2);

        Assert.True(x > 361);
        Assert.Equal(x, player.transform.position.x);
    }
}
