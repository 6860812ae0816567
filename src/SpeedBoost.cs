/*
 * Pickup that, on contact with a Player-tagged object, passes its duration to PlayerMovement,
 * turns the boost on, multiplies the current speed by ten and destroys itself.
 */
using UnityEngine;

public class SpeedBoost : MonoBehaviour
{
  
  
      public float speedBoostTime;
    

    private void OnTriggerEnter2D(Collider2D collision)
    {
       
        if(collision.gameObject.CompareTag("Player"))
        {
            collision.gameObject.GetComponent<PlayerMovement>().speedBoostTime = speedBoostTime;
            Debug.Log("SpeedBoost");
            collision.gameObject.GetComponent<PlayerMovement>().speedBoost = true;
            // While speedBoost stays true, PlayerMovement stops resetting speed to 27, so the
            // multiplied value (for example 270) lasts speedBoostTime seconds.
            collision.gameObject.GetComponent<PlayerMovement>().speed *= 10;
            Destroy(gameObject);
        }


    }

  


}
