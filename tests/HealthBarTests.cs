using UnityEngine;
using Xunit;

public class HealthBarTests
{
    [Fact]
    public void SpikesTakeOneFromHealthAndTheBar()
    {
        Run.Start();
        GameObject player = Host.Player(0, 0);
        Host.Frames(1);

        Host.Touch(player, Host.Prop("spikes"));

        Assert.Equal(9, PlayerHealth.Health);
        Assert.Equal(9, player.GetComponent<PlayerHealth>().healthBar.slider.value);
    }
}
