/*
 * When a Player-tagged object enters the trigger, this object is destroyed and the dagger and
 * sloth unlocks are applied to that player's PlayerData.
 */
using UnityEngine;

public class Relic : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("DAGGER UNLOCKED");
            Destroy(gameObject);
            other.gameObject.GetComponent<PlayerData>().UnlockDagger();
            other.gameObject.GetComponent<PlayerData>().UnlockSloth();

        }
    }

}
