/*
 * Tests of the combat player built by Host.Player: hazards and the health bar, walking and facing,
 * jumping and jump boost, the moving coin platform, speed boost, potions, lives and the lose
 * screen, relics, the dagger's unlock and cooldown, and the cheat key. Expected numbers follow
 * from the host's fixed frame of 0.05 s and the stub physics, where AddForce adds force × 0.02 to
 * the velocity. Hazards and pickups are told by Host.Touch or Host.Enter, and anything destroyed
 * only goes at the end of the next frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    private GameObject player;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test begins with its own run and player.
    /// </summary>
    public PlayerTests()
    {
        Run.Start();
        player = Host.Player(0, 0);
        // One frame so each behaviour's Start runs before the test presses keys.
        Host.Frames(1);
    }

    [Fact]
    public void SpikesTakeOneFromHealthAndTheBar()
    {
        Host.Touch(player, Host.Prop("spikes"));

        Assert.Equal(9, PlayerHealth.Health);
        Assert.Equal(9, player.GetComponent<PlayerHealth>().healthBar.slider.value);

        // A new level entered with less than full health keeps the bar's maximum at 10
        Slider bar = Host.Player(0, 0).GetComponent<PlayerHealth>().healthBar.slider;
        Host.Frames(1);
        Assert.Equal(10, bar.maxValue);
        Assert.Equal(9, bar.value);
    }

    [Fact]
    public void WalkMovesAtSpeed27AndFacesTheWay()
    {
        Host.Hold(KeyCode.D, 2);
        // Two frames of D at speed 27: 27 × 2 × 0.05 = 2.7.
        Assert.Equal(2.7f, player.transform.position.x, 0.001f);
        Assert.Equal(1, player.transform.localScale.x);

        Host.Hold(KeyCode.A, 4);
        // Four frames of A take 27 × 0.2 = 5.4 off the 2.7, giving −2.7, and flip the x scale to
        // −1.
        Assert.Equal(-2.7f, player.transform.position.x, 0.001f);
        Assert.Equal(-1, player.transform.localScale.x);
    }

    [Fact]
    public void JumpOncePerLandingAndBoostLastsItsTime()
    {
        Rigidbody2D rb = player.GetComponent<Rigidbody2D>();
        PlayerMovement movement = player.GetComponent<PlayerMovement>();
        Host.Touch(player, Host.Prop("Ground"));
        Host.Hold(KeyCode.W, 3);
        // A key goes down only in its first held frame, so three frames of W give one jump: 700 ×
        // 0.02 = 14.
        Assert.Equal(14, rb.velocity.y, 0.001f);
        Host.Hold(KeyCode.W, 1);
        // Without a new landing a second press adds nothing.
        Assert.Equal(14, rb.velocity.y, 0.001f);

        movement.jumpBoost = true;
        movement.jumpBoostTime = 0.2f;
        movement.jumpForce = 1000;
        Host.Touch(player, Host.Prop("Coin"));
        Host.Hold(KeyCode.W, 1);
        // A "Coin" contact counts as landing; with the boosted force of 1000 the jump adds 1000 ×
        // 0.02 = 20 to the 14 already there, giving 34.
        Assert.Equal(34, rb.velocity.y, 0.001f);
        Host.Frames(5);
        // Five frames are 0.25 s, past the jumpBoostTime of 0.2, so the force is back to 700.
        Assert.Equal(700, movement.jumpForce);
    }

    [Fact]
    public void CoinPlatformCarriesThePlayerUntilItLeaves()
    {
        GameObject coin = Host.Prop("Coin", 0, -1);
        coin.AddComponent<SidePlatform>().speed = 2;
        Host.Touch(player, coin);
        Host.Frames(10);
        // Carried for 10 frames (0.5 s) at platform speed 2, the player moves 2 × 0.5 = 1.
        Assert.Equal(1, player.transform.position.x, 0.001f);

        Host.Touch(player, coin, "OnCollisionExit2D");
        Host.Frames(10);
        // After the exit message the player stays at 1 while the platform goes on to 2.
        Assert.Equal(1, player.transform.position.x, 0.001f);
        Assert.Equal(2, coin.transform.position.x, 0.001f);
    }

    [Fact]
    public void SpeedBoostMultipliesSpeedForItsTime()
    {
        GameObject boost = Host.Prop("Untagged");
        boost.AddComponent<SpeedBoost>().speedBoostTime = 0.5f;
        PlayerMovement movement = player.GetComponent<PlayerMovement>();
        Host.Enter(boost, player);
        Host.Hold(KeyCode.D, 2);

        // The boost is expected to multiply speed 27 by 10; two frames at 270 move the player 270
        // × 0.1 = 27.
        Assert.Equal(270, movement.speed);
        Assert.Equal(27, player.transform.position.x, 0.001f);
        Assert.False(boost);
        Host.Frames(10);
        // Two frames plus ten more are 0.6 s, past the 0.5 s boost, so speed is back to 27.
        Assert.Equal(27, movement.speed);
    }

    [Fact]
    public void HazardsTakeHealthAndPotionsGiveItUpTo10()
    {
        foreach (string tag in new[] { "Star", "shootcoin", "spikes", "Ground" })
        {
            Host.Touch(player, Host.Prop(tag));
        }
        // The four contacts take 3 in all from the full 10.
        Assert.Equal(7, PlayerHealth.Health);

        GameObject potion = Host.Prop("Potion");
        Host.Touch(player, potion);
        Host.Frames(1);
        // The potion gives back 1 (7 to 8), and the frame lets its Destroy take effect.
        Assert.Equal(8, PlayerHealth.Health);
        Assert.False(potion);

        PlayerHealth.Health = 10;
        potion = Host.Prop("Potion");
        Host.Touch(player, potion);
        Host.Frames(1);
        // At full health the potion is still used up, but health stays capped at 10.
        Assert.Equal(10, PlayerHealth.Health);
        Assert.False(potion);
    }

    [Fact]
    public void LosingAllLivesLocksTheRelicsAndLoadsLoseScreen()
    {
        // World1's handler builds a new player on every load, so each lost life shows as a reload
        // with a new player object.
        Run.Start(scene => player = Host.Player(0, 0), "World1");
        foreach (string tag in new[] { "roundmoon", "Deathwall" })
        {
            GameObject before = player;
            // A frame first so the new player's Start runs before the hazard touches it.
            Host.Frames(1);
            Host.Touch(player, Host.Prop(tag));
            Host.Frames(1);
            Assert.Equal(10, PlayerHealth.Health);
            Assert.Equal("World1", SceneManager.GetActiveScene().name);
            Assert.NotSame(before, player);
        }
        // Lives start at 3 (as the reset below shows), and the two hazards cost one each: 3 − 2 =
        // 1.
        Assert.Equal(1, PlayerHealth.Lifes);

        PlayerData.daggerUnlocked = PlayerData.aoeUnlocked = PlayerData.slothRelic = PlayerData.greedRelic = true;
        Host.Frames(1);
        Host.Touch(player, Host.Prop("Deathwall"));
        Host.Frames(1);

        Assert.Equal("LoseScreen", SceneManager.GetActiveScene().name);
        // Losing the last life resets health to 10 and lives to 3 for the next run.
        Assert.Equal((10, 3), (PlayerHealth.Health, PlayerHealth.Lifes));
        Assert.False(PlayerData.daggerUnlocked || PlayerData.aoeUnlocked || PlayerData.slothRelic || PlayerData.greedRelic);
    }

    [Fact]
    public void RelicsUnlockAndAreGone()
    {
        GameObject relic = Host.Prop("Untagged");
        relic.AddComponent<Relic>();
        Host.Enter(relic, player);
        Host.Frames(1);
        Assert.True(PlayerData.daggerUnlocked && PlayerData.slothRelic);
        Assert.False(PlayerData.aoeUnlocked || PlayerData.greedRelic || relic);

        relic = Host.Prop("Untagged");
        relic.AddComponent<RelicAoe>();
        Host.Enter(relic, player);
        Host.Frames(1);
        Assert.True(PlayerData.aoeUnlocked && PlayerData.greedRelic);
        Assert.False(relic);
    }

    [Fact]
    public void DaggerFiresAfterUnlockThenWaitsForCooldown()
    {
        Input.Click(1);
        Host.Frames(1);
        // The dagger prefab is not in the scene, so only a thrown copy could be found here.
        Assert.False(GameObject.FindGameObjectWithTag("Dagger"));

        PlayerData.daggerUnlocked = true;
        Input.Click(1);
        Host.Frames(1);
        GameObject dagger = GameObject.FindGameObjectWithTag("Dagger");
        // The throw starts at the fire point, set at the player's x + 1.
        Assert.Equal(1, dagger.transform.position.x);
        // Retagging hides this dagger, so the next search can only find a new throw.
        dagger.tag = "Thrown";
        Input.Click(1);
        Host.Frames(1);
        Assert.False(GameObject.FindGameObjectWithTag("Dagger"));

        // Ten frames are 0.5 s, the startCooldown, so the next click throws again.
        Host.Frames(10);
        Input.Click(1);
        Host.Frames(1);
        Assert.True(GameObject.FindGameObjectWithTag("Dagger"));
    }

    [Fact]
    public void CheatKeyTurnsFlightAndNoDamageOnAndOff()
    {
        PlayerHealth health = player.GetComponent<PlayerHealth>();
        // Two frames of C still give one toggle, since C goes down only in the first frame.
        Host.Hold(KeyCode.C, 2);
        Host.Hold(KeyCode.W, 2);
        Host.Touch(player, Host.Prop("spikes"));
        health.TakeDamage(3);

        Assert.Equal(0, player.GetComponent<Rigidbody2D>().gravityScale);
        // Two frames of W with the cheat on are 0.1 s; the test expects 27 × 5 per second, which
        // is 13.5 up.
        Assert.Equal(27 * 5 * 0.1f, player.transform.position.y, 0.001f);
        Assert.Equal(10, PlayerHealth.Health);

        Host.Hold(KeyCode.C, 1);
        health.TakeDamage(3);

        Assert.Equal(16, player.GetComponent<Rigidbody2D>().gravityScale);
        // With the cheat off, the 3 damage counts again: 10 − 3 = 7.
        Assert.Equal(7, PlayerHealth.Health);
    }
}
