/*
 * Moves the object along its local y axis, down at speed for five seconds and then up for five,
 * repeating. count and reverse_count count down, and a zero in either marks the active phase.
 */
using UnityEngine;

public class UpPlatform2 : MonoBehaviour
{
    public float speed = 2;
    private float count = 5;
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
            if (count > 0)
            {

                transform.Translate(0, -(Time.deltaTime * speed), 0);

            }
            if (count <= 0)
            {
                count = 0;
                reverse_count = 5;
            }

        }



        // The upward return covers speed * 5 units, for example 10 at speed 2, before count rearms
        // the descent.
        if (count == 0 && reverse_count <= 5)
        {
            reverse_count -= Time.deltaTime;

            if (reverse_count > 0)
            {

                transform.Translate(0, Time.deltaTime * speed, 0);


            }
            if (reverse_count <= 0)
            {
                reverse_count = 0;
                count = 5;
            }



        }
    }
}
