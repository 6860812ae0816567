// Plain stand-in for the 2D physics parts of Unity's UnityEngine that src/ calls; not the engine.
// Nothing is simulated: the host sends contacts with GameObject.SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;

        // Force over one physics step of 0.02 s, mass 1
        public void AddForce(Vector2 force)
        {
            velocity += force * 0.02f;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
    }

    public class SpriteRenderer : Behaviour
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Transform transform => gameObject.transform;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Physics2D
    {
        private static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreCollision(Collider2D a, Collider2D b, bool ignore)
        {
            if (ignore)
            {
                ignored.Add((a, b));
            }
        }

        public static bool GetIgnoreCollision(Collider2D a, Collider2D b)
        {
            return ignored.Contains((a, b)) || ignored.Contains((b, a));
        }
    }
}
