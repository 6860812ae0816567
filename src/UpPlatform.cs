/*
 * Moves the object up and down along its local y axis: up at speed for five seconds, then down for
 * five, repeating. count and reverse_count are countdowns, and a zero in one of them marks which
 * phase is active.
 */
using UnityEngine;

public class UpPlatform : MonoBehaviour
{
    public float speed=2;
    private float count=5;
    private float reverse_count;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (count <= 5 && reverse_count == 0)
        {

            
            count -= Time.deltaTime;
            if (count > 0) {

                transform.Translate(0, Time.deltaTime*speed, 0);

            }
            if(count <= 0)
            {
                count = 0;
                reverse_count = 5;
            }
                
        }

        
       
        // The return phase runs only after count was pinned to 0. At speed 2 it covers the same 10
        // units back down.
        if (count == 0 && reverse_count <=5)
        {
            reverse_count -= Time.deltaTime;
            
            if (reverse_count > 0) {

                transform.Translate(0, -(Time.deltaTime * speed), 0);
              
                
             }
            if (reverse_count <= 0)
            {
                reverse_count = 0;
                count = 5;
            }



        }

    }
}
