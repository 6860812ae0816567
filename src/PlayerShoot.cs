using UnityEngine;

public class PlayerShoot : MonoBehaviour
{

    public Transform firePoint;
    public GameObject dagger;
    public float startCooldown;
    private float coolDown;
    private PlayerData playerData;

    // Start is called before the first frame update
    void Start()
    {
        coolDown = 0;
        playerData = GetComponent<PlayerData>();
       

    }

    // Update is called once per frame
    void Update()
    {
        // Nothing happens until the dagger is unlocked. The cooldown starts at 0, so the first
        // right click fires at once.
        if (playerData.DaggerUnlocked())
        {
            coolDown -= Time.deltaTime;
            if (coolDown <= 0 && Input.GetMouseButtonDown(1))
            {
                Instantiate(dagger, firePoint.position, firePoint.rotation);
                coolDown = startCooldown;
            }
        }
       
    }
}
