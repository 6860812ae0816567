using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class WinPortal : MonoBehaviour
{

    private CircleCollider2D hitbox;
    private SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
        hitbox = GetComponent<CircleCollider2D>();
        sprite = GetComponent<SpriteRenderer>();
        hitbox.enabled = false;
        sprite.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // FindGameObjectWithTag skips inactive objects, so a destroyed or deactivated Boss reveals
        // the portal. Nothing hides it again.
        if(!GameObject.FindGameObjectWithTag("Boss"))
        {
            hitbox.enabled = true;
            sprite.enabled = true;
        }
    }
}
