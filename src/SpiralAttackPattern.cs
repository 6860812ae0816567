/*
 * While any Boss-tagged object exists, fires bullets in pairs at opposite headings from a rotating
 * angle, spaced by shootRate seconds. Each bullet copy is launched from this object's position,
 * and collisions among the pair and with Boss are ignored. The angle steps one degree per frame
 * and wraps at 360, so successive pairs sweep around in a spiral.
 */
using UnityEngine;

public class SpiralAttackPattern : MonoBehaviour
{

    public Rigidbody2D bullet;
  
    public  float speed=30f;
    private float angle;
    public float shootRate = 0.2f;

    float shootTime;
    public GameObject Boss;

    // Start is called before the first frame update
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
        if(GameObject.FindGameObjectWithTag("Boss"))
        {

       
        
       
        

        // The heading is taken with sine for x and cosine for y, so 0 degrees points up (0,1) and
        // 90 points right (1,0). Subtracting the position afterwards leaves just that unit offset.
        float bulletDirXTorret1 = transform.position.x + Mathf.Sin((angle * Mathf.PI) / 180f);
        float bulletDirYTorret1 = transform.position.y + Mathf.Cos((angle * Mathf.PI) / 180f);
        Vector3 bulletMoveVectorTorret1 = new Vector3(bulletDirXTorret1, bulletDirYTorret1, 0f) - transform.position;
        Vector2 dir1 = bulletMoveVectorTorret1.normalized;

        float bulletDirXTorret2 = transform.position.x + Mathf.Sin((angle * Mathf.PI) / 180f);
        float bulletDirYTorret2 = transform.position.y + Mathf.Cos((angle * Mathf.PI) / 180f);
        Vector3 bulletMoveVectorTorret2 = new Vector3(bulletDirXTorret2, bulletDirYTorret2, 0f) - transform.position;
        // dir2 is computed the same way as dir1; negating it below sends the second bullet the
        // exact opposite way.
        Vector2 dir2 = bulletMoveVectorTorret2.normalized;

            shootTime += Time.deltaTime;
            if (shootTime >= shootRate)
            {

           
            Rigidbody2D body =  Instantiate(bullet, transform.position, transform.rotation);
            // TransformDirection turns the local heading into world space using this object's
            // rotation before it becomes the velocity.
            body.velocity = transform.TransformDirection(dir1 * speed);

               Rigidbody2D body2 = Instantiate(bullet, transform.position, transform.rotation);
               body2.velocity = transform.TransformDirection(-dir2 * speed);

            Physics2D.IgnoreCollision(body.GetComponent<Collider2D>(), body.GetComponent<Collider2D>(), true);
            Physics2D.IgnoreCollision(body2.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>(), true);
            Physics2D.IgnoreCollision(body.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>(), true);
            Physics2D.IgnoreCollision(body2.GetComponent<Collider2D>(), body.GetComponent<Collider2D>(), true);
            // The Boss field's collider is excluded from both bullets' collisions so the shots
            // leave without hitting it.
            Physics2D.IgnoreCollision(body.GetComponent<Collider2D>(), Boss.GetComponent<Collider2D>(), true);
                Physics2D.IgnoreCollision(body2.GetComponent<Collider2D>(), Boss.GetComponent<Collider2D>(), true);

                Physics2D.IgnoreCollision(Boss.GetComponent<Collider2D>(), body2.GetComponent<Collider2D>(), true);
                Physics2D.IgnoreCollision(Boss.GetComponent<Collider2D>(), body.GetComponent<Collider2D>(), true);

                shootTime = 0f;

             }
            // The angle advances every frame, not per shot. At 60 frames per second with shootRate
            // 0.2, about 12 degrees separate consecutive pairs.
            angle ++ ;
            if(angle >= 360)
            {
                angle = 0;
            }
         }
    }
}
