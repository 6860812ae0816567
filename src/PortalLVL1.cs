/*
 * Loads a scene when E is pressed while a Player-tagged object is inside this trigger. Trigger
 * enter and exit toggle touching.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PortalLVL1 : MonoBehaviour
{
    public int World;
    private bool touching = false;

    // Update is called once per frame
    void Update()
    {
        if (touching == true)
        {
            if (Input.GetKey(KeyCode.E))
            {

                // Scene build index is World offset by 3; for example, World 2 loads index 5.
                SceneManager.LoadScene(World + 3);
                touching = false;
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
