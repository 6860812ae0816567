/*
 * Moves the lobby player in fixed-length steps. Pressing D or A while no step is running and the
 * player is inside xMin..xMax starts a step that translates at speed for dist seconds. The
 * position comes from PlayerData on start and is written back every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;




public class PlayerMovementLobby : MonoBehaviour
{
    private float timer;
    public float dist;
    public float speed;
    public float xMax;
    public float xMin;
    
    private bool movingRight;
    
    private bool movingLeft;
    
    private bool moving=false;
    
    private PlayerData playerData;
    
    
    // Start is called before the first frame update
    void Start()
    {
        
        playerData = GetComponent<PlayerData>();
        // Starts at the position returned by PlayerData.GetLobbyPositions.
        transform.position = playerData.GetLobbyPositions();
    }

    // Update is called once per frame
    void Update()
    {

        
       
        
            // New input is read only between steps. The bounds are checked only when a step
            // starts, so each step runs its full speed*dist units, for example 3 * 0.5 = 1.5.
            if (moving == false) {
            if (Input.GetKey(KeyCode.D) && transform.position.x < xMax)
            {
            movingRight = true;
            


            }

            if (Input.GetKey(KeyCode.A) && transform.position.x > xMin)
            {
            movingLeft = true;
            
            

            }
            
        }
        if(movingRight)
        {
            timer += Time.deltaTime;
            if (timer < dist)
            {

                transform.Translate(speed * Time.deltaTime, 0, 0);
                moving = true;
            }
            else
            {  
                movingRight = false;
                moving = false;
                timer = 0;
            }
        
        }
        if(movingLeft)
        {
            timer += Time.deltaTime;
            if (timer < dist)
            {

                transform.Translate(-(speed * Time.deltaTime), 0, 0);
                moving = true;
                


            }
            else
            {
                movingLeft = false;
                moving = false;
                timer = 0;
                
            }
        }

        // Saving every frame lets GetLobbyPositions return the latest spot on the next Start.
        playerData.SetLobbyPositions(transform.position);















    }
}
