/*
 * Loads a scene when the player presses E while inside this trigger. The touching flag is set and
 * cleared by enter and exit events from objects tagged Player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Portal : MonoBehaviour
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

                // The build index is World plus 3, so World 1 loads scene 4.
                SceneManager.LoadScene(World + 3);
                touching = false;
            }
           
           
        }
       


    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Debug.Log("PORTAL");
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
