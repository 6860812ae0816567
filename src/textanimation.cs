/*
 * Shows the assigned TextMeshPro text only while a Player-tagged object is inside this trigger,
 * hiding it on start and again when the player leaves.
 */
using UnityEngine;
using TMPro;

public class textanimation : MonoBehaviour
{
    public TextMeshProUGUI yourText;
    // Start is called before the first frame update
    void Start()
    {
        yourText.enabled = false;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            yourText.enabled = true;

        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            yourText.enabled = false;

        }
    }
}
