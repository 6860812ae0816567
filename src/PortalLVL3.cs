/*
 * Loads the World + 3 scene on E while a Player-tagged object is in the trigger, gated on that
 * player's PlayerData reporting greed unlocked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PortalLVL3 : MonoBehaviour
{
    public int World;
    private bool touching = false;


    // Update is called once per frame
    void Update()
    {
        if (touching == true)
        {
            // RelicAoe is the pickup that calls UnlockGreed.
            if (GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerData>().GreedUnlocked())
            {
                if (Input.GetKey(KeyCode.E))
                {

                    SceneManager.LoadScene(World + 3);
                    touching = false;
                }
            }

        }




    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            touching = true;

        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            touching = false;

        }
    }
}
