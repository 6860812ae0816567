/*
 * When a Player-tagged object enters the trigger, this object is destroyed and the AOE and greed
 * unlocks are applied to that player's PlayerData.
 */
using UnityEngine;

public class RelicAoe : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("AOE UNLOCKED");
            Destroy(gameObject);
            other.gameObject.GetComponent<PlayerData>().UnlockAoe();
            other.gameObject.GetComponent<PlayerData>().UnlockGreed();
        }
    }
}
