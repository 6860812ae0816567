/*
 * Shuttles the object along its local x axis, moving left at speed for six seconds and then right
 * for six, repeating. count and reverse_count are countdowns whose zero marks the active phase.
 */
using UnityEngine;

public class SidePlatform2 : MonoBehaviour
{
    public float speed;
    private float count = 6;
    private float reverse_count;


    // Update is called once per frame
    void Update()
    {
        if (count <= 6 && reverse_count == 0)
        {

            count -= Time.deltaTime;
            if (count > 0)
            {

                transform.Translate(-(Time.deltaTime * speed), 0, 0);

            }
            if (count <= 0)
            {
                count = 0;
                reverse_count = 6;
            }

        }



        if (count == 0 && reverse_count <= 6)
        {
            reverse_count -= Time.deltaTime;

            if (reverse_count > 0)
            {

                transform.Translate(Time.deltaTime * speed, 0, 0);



            }
            // Reaching zero resets count to 6, which restarts the leftward phase.
            if (reverse_count <= 0)
            {
                reverse_count = 0;
                count = 6;
            }



        }


    }
}
