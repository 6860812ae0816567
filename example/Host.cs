// The host's part that a scene file would hold: objects built in code from the real components,
// and the contacts that Unity's physics would send. Used by Program.cs and the tests.
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    // Scene names in build order: Portal loads World + 3, so World1 is index 4
    public static readonly string[] BuildScenes = { "Menu", "lobby", "LoseScreen", "Win", "World1", "World2", "World3", "World4" };

    // A tagged object with a collider
    public static GameObject Prop(string tag, float x = 0, float y = 0)
    {
        GameObject obj = new GameObject(tag) { tag = tag };
        obj.AddComponent<Collider2D>();
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    public static GameObject LobbyPlayer()
    {
        GameObject player = Prop("Player");
        player.AddComponent<PlayerData>();
        PlayerMovementLobby movement = player.AddComponent<PlayerMovementLobby>();
        movement.speed = 5;
        movement.dist = 0.4f;
        movement.xMin = 350;
        movement.xMax = 370;
        return player;
    }

    public static GameObject Player(float x, float y)
    {
        GameObject player = Prop("Player", x, y);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<PlayerData>();
        HealthBar bar = new GameObject("HealthBar").AddComponent<HealthBar>();
        bar.slider = bar.gameObject.AddComponent<Slider>();
        player.AddComponent<PlayerHealth>().healthBar = bar;
        player.AddComponent<PlayerMovement>().player = player;
        PlayerShoot shoot = player.AddComponent<PlayerShoot>();
        shoot.firePoint = new GameObject("FirePoint").transform;
        shoot.firePoint.position = new Vector3(x + 1, y, 0);
        shoot.firePoint.parent = player.transform;
        shoot.dagger = new GameObject("Dagger", true) { tag = "Dagger" };
        shoot.startCooldown = 0.5f;
        return player;
    }

    // A bullet prefab for the turrets
    public static GameObject Bullet(int dmg)
    {
        GameObject bullet = new GameObject("Bullet", true) { tag = "Bullet" };
        bullet.AddComponent<Collider2D>();
        bullettr script = bullet.AddComponent<bullettr>();
        script.rb = bullet.AddComponent<Rigidbody2D>();
        script.speed = 10;
        script.dmg = dmg;
        return bullet;
    }

    // A contact: both objects are told, as the physics would
    public static void Touch(GameObject a, GameObject b, string message = "OnCollisionEnter2D")
    {
        a.SendMessage(message, new Collision2D(b));
        b.SendMessage(message, new Collision2D(a));
    }

    public static void Enter(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    // Holds a key for some frames
    public static void Hold(KeyCode key, int frames)
    {
        Input.Hold(key);
        Frames(frames);
        Input.Release(key);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(0.05f);
        }
    }
}
