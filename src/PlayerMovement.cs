/*
 * Drives the player's walking, jumping and timed boosts each frame, with a mode picked by
 * PlayerHealth.GetCheat: at -1 gravity is 16 and A/D walk, and at 1 gravity is 0 and A/D/W/S fly
 * at five times speed. Pickups such as SpeedBoost set the public boost flags and durations, which
 * Update counts down and clears. Landing on a Ground or Coin object re-enables the jump, and
 * touching a Coin also parents the player object to it until contact ends.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private Rigidbody2D rb;
    private bool jumpEnable=true;
    private  int direction;
    public float speed=20f;
    public float jumpForce;
    public bool jumpBoost;
    private float timerJump=0f;
    public float jumpBoostTime=0f;

    public GameObject player;

    public bool speedBoost =false;
    private float timerSpeed = 0f;
    public float speedBoostTime = 0f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    private void Update()
    {

        if (speedBoost)
        {

            // Elapsed boost time builds up per frame; once it passes speedBoostTime, the timer is
            // zeroed and the boost ends.
            timerSpeed += Time.deltaTime;
            if (timerSpeed > speedBoostTime)
            {
                timerSpeed = 0;
                speedBoost = false;
            }
        }
        if (speedBoost != true)
        {
            // Outside a boost, speed is forced to 27 every frame, which overwrites the 20f
            // default. SpeedBoost multiplies it by ten (27 to 270), and that value holds until the
            // boost timer runs out.
            speed = 27;
        }

        if (GetComponent<PlayerHealth>().GetCheat() == -1)
        {
            GetComponent<Rigidbody2D>().gravityScale = 16;
            if (Input.GetKey(KeyCode.A))
            {
                transform.Translate(-(Time.deltaTime * speed), 0, 0);
                direction = -1;
                Flip();
            }
            if (Input.GetKey(KeyCode.D))
            {
                transform.Translate(Time.deltaTime * speed, 0, 0);
                direction = 1;
                Flip();
            }
        }
        if(GetComponent<PlayerHealth>().GetCheat() ==1)
        {
            GetComponent<Rigidbody2D>().gravityScale = 0;
            if (Input.GetKey(KeyCode.A))
            {
                transform.Translate(-(Time.deltaTime * speed * 5), 0, 0);
                direction = -1;
                Flip();
            }
            if (Input.GetKey(KeyCode.D))
            {
                transform.Translate(Time.deltaTime * speed * 5, 0, 0);
                direction = 1;
                Flip();
            }
            if (Input.GetKey(KeyCode.W))
            {
                transform.Translate(0, Time.deltaTime * speed * 5, 0);
                
            }
            if (Input.GetKey(KeyCode.S))
            {
                transform.Translate(0, -(Time.deltaTime * speed * 5), 0);

            }
        }
        if (jumpBoost)
        {
            timerJump += Time.deltaTime;
            if (timerJump > jumpBoostTime)
            {
                timerJump = 0f;
                jumpBoost = false;
            }
        }
        if (jumpBoost != true)
        {
            jumpForce = 700;
        }

        // jumpEnable is cleared after one impulse and is set again only by a Ground or Coin
        // collision, so holding W gives one jump per landing. The force is 700 outside a jump
        // boost.
        if (jumpEnable && Input.GetKey(KeyCode.W))
        {
            rb.AddForce(Vector2.up * jumpForce);
            jumpEnable = false;
        }
        
    }

  

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ground")
        {
            Debug.Log("JUMP");
            jumpEnable = true;

        }

        if (other.gameObject.tag == "Coin")
        {
            Debug.Log("JUMP");
            jumpEnable = true;
            player.transform.parent = other.transform;
        }
    }
    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Coin")
        {

            player.transform.parent = null;
        }
    }

    void Flip()
    {
        Vector3 new_scale = transform.localScale;
        // Keeps the x scale's magnitude and takes its sign from direction, so a scale of 2 facing
        // left becomes -2.
        new_scale.x = Mathf.Abs(new_scale.x) * direction;
        transform.localScale = new_scale;


    }


}
