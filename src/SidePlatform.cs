/*
 * Shuttles the object along its local x axis, moving right at speed for six seconds and then left
 * for six, repeating. count and reverse_count are countdowns whose zero value marks which phase
 * runs.
 */
using UnityEngine;

public class SidePlatform : MonoBehaviour
{
    public float speed;
    private float count=6;
    private float reverse_count;
   

    // Update is called once per frame
    void Update()
    {
        if (count <= 6 && reverse_count == 0)
        {

            
            count -= Time.deltaTime ;
            if (count > 0) {

                transform.Translate(Time.deltaTime*speed, 0, 0);

            }
            // On reaching zero, the forward phase hands over by arming the six-second return
            // countdown.
            if(count <= 0)
            {
                count = 0;
                reverse_count = 6;
            }
                
        }

        
       
        if (count == 0 && reverse_count <=6)
        {
            reverse_count -= Time.deltaTime;
            
            if (reverse_count > 0) {

                transform.Translate(-(Time.deltaTime * speed), 0, 0);
              
                
             }
            if (reverse_count <= 0)
            {
                reverse_count = 0;
                count = 6;
            }



        }
       
        
    }
}
