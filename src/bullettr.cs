/*
 * Projectile that is launched along its local up direction at speed on Start. It hurts a
 * Player-tagged object it touches by dmg through PlayerHealth.TakeDamage and destroys itself on
 * touching Player, Ground or Coin objects.
 */
using UnityEngine;

public class bullettr : MonoBehaviour
{
    public float speed;
    public Rigidbody2D rb;
    public int dmg;
   


    // Start is called before the first frame update
    void Start()
    {
        rb.velocity = transform.up * speed;
        
    }

   
   
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.gameObject.GetComponent<PlayerHealth>().TakeDamage(dmg);
            DestroyProjectile();
        }
        if (other.gameObject.tag == "Ground")
        {
            DestroyProjectile();
        }
        if (other.gameObject.tag == "Coin")
        {
            DestroyProjectile();
        }
    }
    void DestroyProjectile()
    {
        Destroy(gameObject);
    }
}
