/*
 * Each test builds a small scene from bare GameObjects, attaches one game script, runs the engine
 * for some frames with Host.Frames, and then checks positions, spawned objects, enabled flags or
 * the shared static health. Bullets are counted by retagging every one found, so each Fired call
 * sees only the shots spawned since the previous call.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this resets the static state before every
    /// test.
    /// </summary>
    public WorldTests()
    {
        Run.Start();
    }

    [Fact]
    public void PlatformsGoAndComeBackInOppositeSenses()
    {
        Transform side = new GameObject().AddComponent<SidePlatform>().transform;
        Transform side2 = new GameObject().AddComponent<SidePlatform2>().transform;
        Transform up = new GameObject().AddComponent<UpPlatform>().transform;
        Transform up2 = new GameObject().AddComponent<UpPlatform2>().transform;
        // Only the side pair gets an explicit speed. The vertical pair keeps whatever speed its
        // own scripts use.
        side.GetComponent<SidePlatform>().speed = side2.GetComponent<SidePlatform2>().speed = 2;

        // Each pair moves as a mirror image: the second platform must sit at the negated
        // coordinate of the first, within 0.3.
        void At(float sideX, float upY)
        {
            Assert.Equal(sideX, side.position.x, 0.3f);
            Assert.Equal(-sideX, side2.position.x, 0.3f);
            Assert.Equal(upY, up.position.y, 0.3f);
            Assert.Equal(-upY, up2.position.y, 0.3f);
        }
        // After 100 frames both pairs are at 10. After 200 frames the side pair is back at 4 and
        // the vertical pair at 0. At 240 frames the vertical pair is at 4 again, on its second
        // swing.
        Host.Frames(100);
        At(10, 10);
        Host.Frames(100);
        At(4, 0);
        Host.Frames(40);
        At(0, 4);
    }

    // The bullets fired since the last call
    private static List<GameObject> Fired(string tag = "Bullet")
    {
        List<GameObject> shots = new List<GameObject>();
        // The condition relies on GameObject's implicit bool, so the loop ends when no tagged
        // object is left. The step retags each found shot to "Fired" so the next search cannot
        // return it again.
        for (GameObject shot; (shot = GameObject.FindGameObjectWithTag(tag)); shot.tag = "Fired")
        {
            shots.Add(shot);
        }
        return shots;
    }

    [Fact]
    public void TurretFiresInRangeEveryStartAndSkillTurretAlways()
    {
        GameObject player = Host.Prop("Player");
        TorretShootPlayer turret = Host.Prop("Untagged", 5, 0).AddComponent<TorretShootPlayer>();
        turret.mindist = 10;
        turret.start = 0.5f;
        turret.projectile = Host.Bullet(1);
        Host.Frames(12);
        Assert.Single(Fired());
        Host.Frames(11);
        Assert.Single(Fired());

        // This moves the player 15 units from the turret at x 5, beyond its mindist of 10. The
        // skill turret has no range check, and two shots are expected over the next 23 frames.
        player.transform.position = new Vector3(20, 0, 0);
        skilltorret skill = Host.Prop("Untagged", 5, 0).AddComponent<skilltorret>();
        skill.start = 0.5f;
        skill.projectile = turret.projectile;
        Host.Frames(23);
        Assert.Equal(2, Fired().Count);
    }

    [Fact]
    public void BulletFliesAlongItsUpAndStopsOnPlayerGroundAndCoin()
    {
        GameObject player = Host.Player(5, 0);
        GameObject prefab = Host.Bullet(3);
        foreach (string tag in new[] { "Player", "Ground", "Coin", "Star" })
        {
            // A 90 degree turn about z points the bullet's local up along negative x, so it should
            // fly at -10 on x.
            GameObject bullet = Object.Instantiate(prefab, Vector3.up, Quaternion.Euler(0, 0, 90));
            Host.Frames(1);
            Assert.Equal(-10, bullet.GetComponent<Rigidbody2D>().velocity.x, 0.001f);
            Host.Enter(bullet, tag == "Player" ? player : Host.Prop(tag));
            Host.Frames(1);
            // Only the bullet that hits the Star-tagged prop should still exist.
            Assert.Equal(tag == "Star", bullet);
        }
        // Health starts at 10 from Run.Start. Of the four hits, only the Player one costs health,
        // 10 - 7 = 3.
        Assert.Equal(7, PlayerHealth.Health);
    }

    [Fact]
    public void SpiralFiresTurningOppositePairsWhileTheBossLives()
    {
        GameObject boss = Host.Prop("Boss");
        // The Spiral tag lets Fired("Spiral") find the clones fired from this prefab.
        GameObject prefab = new GameObject("Bullet", true) { tag = "Spiral" };
        prefab.AddComponent<Collider2D>();
        SpiralAttackPattern spiral = new GameObject().AddComponent<SpiralAttackPattern>();
        spiral.bullet = prefab.AddComponent<Rigidbody2D>();
        spiral.Boss = boss;
        spiral.shootRate = 0.12f;

        Host.Frames(3);
        List<GameObject> pair = Fired("Spiral");
        Vector2 first = pair[0].GetComponent<Rigidbody2D>().velocity;
        // The first bullet of a volley moves at speed 30.
        Assert.Equal(30, Vector2.Distance(first, new Vector2(0, 0)), 0.001f);
        Assert.Equal(0, Vector2.Distance(first, -pair[1].GetComponent<Rigidbody2D>().velocity), 0.001f);
        // Bullets in a pair ignore each other and the boss.
        Assert.True(Physics2D.GetIgnoreCollision(pair[0].GetComponent<Collider2D>(), pair[1].GetComponent<Collider2D>()));
        Assert.True(Physics2D.GetIgnoreCollision(pair[1].GetComponent<Collider2D>(), boss.GetComponent<Collider2D>()));
        Host.Frames(3);
        pair = Fired("Spiral");
        Assert.Equal(2, pair.Count);
        // The firing angle turns between volleys, which shows up as a larger x velocity on the
        // next first bullet.
        Assert.True(pair[0].GetComponent<Rigidbody2D>().velocity.x > first.x);

        Object.Destroy(boss);
        Host.Frames(10);
        Assert.Empty(Fired("Spiral"));
    }

    [Fact]
    public void WinPortalShowsOnceTheBossIsGone()
    {
        GameObject boss = Host.Prop("Boss");
        GameObject portal = new GameObject();
        portal.AddComponent<WinPortal>();
        CircleCollider2D hitbox = portal.AddComponent<CircleCollider2D>();
        SpriteRenderer sprite = portal.AddComponent<SpriteRenderer>();
        Host.Frames(2);
        // The portal stays hidden and cannot be touched while a Boss-tagged object exists.
        Assert.False(hitbox.enabled || sprite.enabled);

        Object.Destroy(boss);
        Host.Frames(2);
        Assert.True(hitbox.enabled && sprite.enabled);
    }

    [Fact]
    public void HintTextShowsWhileThePlayerIsInTheTrigger()
    {
        GameObject hint = Host.Prop("Untagged");
        TextMeshProUGUI text = new GameObject().AddComponent<TextMeshProUGUI>();
        hint.AddComponent<textanimation>().yourText = text;
        Host.Frames(1);
        Assert.False(text.enabled);

        // A trigger from a non-player object must leave the hint hidden.
        Host.Enter(hint, Host.Prop("Ground"));
        Assert.False(text.enabled);
        GameObject player = Host.Prop("Player");
        Host.Enter(hint, player);
        Assert.True(text.enabled);
        Host.Enter(hint, player, "OnTriggerExit2D");
        Assert.False(text.enabled);
    }
}
