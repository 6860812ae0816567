using UnityEngine;

/// <summary>
/// Fires on a fixed timer with no range check, once every start seconds plus one frame.
/// </summary>
public class skilltorret : MonoBehaviour
{
   public float speed;
    private float timeBtwShots;
    public float start;

    public GameObject projectile;
    // Start is called before the first frame update
    void Start()
    {
        
        timeBtwShots = start;
    }

    // Update is called once per frame
    void Update()
    {
        
            if (timeBtwShots <= 0)
            {
                Instantiate(projectile, transform.position, Quaternion.identity);
                timeBtwShots = start;
            }
            else
            {
                timeBtwShots -= Time.deltaTime;
            }

            
        
    }
}
