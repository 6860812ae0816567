using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HealthBarTests
{
    [Fact]
    public void SpikesTakeOneFromHealthAndTheBar()
    {
        PlayerHealth.Health = 10;
        PlayerHealth.cheat = -1;
        SceneManagerReset();
        GameObject player = new GameObject("Player") { tag = "Player" };
        HealthBar bar = new GameObject("HealthBar").AddComponent<HealthBar>();
        bar.slider = bar.gameObject.AddComponent<Slider>();
        player.AddComponent<PlayerHealth>().healthBar = bar;
        Engine.Step(0.02f);

        player.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("spikes") { tag = "spikes" }));

        Assert.Equal(9, PlayerHealth.Health);
        Assert.Equal(9, bar.slider.value);
        Assert.Equal(10, bar.slider.maxValue);
    }

    static void SceneManagerReset()
    {
        Engine.Play(new[] { "World1" }, "World1");
    }
}
