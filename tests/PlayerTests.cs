using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void CheatKeyTurnsFlightAndNoDamageOnAndOff()
    {
        Run.Start();
        GameObject player = Host.Player(0, 0);
        PlayerHealth health = player.GetComponent<PlayerHealth>();
        Host.Frames(1);

        Run.Hold(KeyCode.C, 2);
        Run.Hold(KeyCode.W, 2);
        Host.Touch(player, Host.Prop("spikes"));
        health.TakeDamage(3);

        Assert.Equal(0, player.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(27 * 5 * 0.1f, player.transform.position.y, 3);
        Assert.Equal(10, PlayerHealth.Health);

        Run.Hold(KeyCode.C, 1);
        health.TakeDamage(3);

        Assert.Equal(16, player.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(7, PlayerHealth.Health);
    }
}
