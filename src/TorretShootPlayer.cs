/*
 * Fires the projectile prefab at this turret's position while the Player-tagged object is within
 * mindist. The cooldown counts down only while the player is in range.
 */
using UnityEngine;

public class TorretShootPlayer : MonoBehaviour
{
    private Transform target;
    private float range;
    public float mindist;
    private float timeBtwShots;
    public float start;

    public GameObject projectile;
    // Start is called before the first frame update
    void Start()
    {
        // The target is resolved once here, so a Player-tagged object has to exist when this
        // starts.
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        timeBtwShots = start;
    }

    // Update is called once per frame
    void Update()
    {
        range=Vector2.Distance(transform.position, target.position);
        if(range < mindist )
        {
            // Starting the countdown at start delays the first shot by that many seconds in range.
            if (timeBtwShots <= 0)
            {
                Instantiate(projectile, transform.position, Quaternion.identity);
                timeBtwShots = start;
            }
            else
            {
                timeBtwShots -= Time.deltaTime;
            }

            
        }
    }
}
