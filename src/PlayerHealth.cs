using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerHealth : MonoBehaviour
{
    /// <summary>
    /// Static, so health, lives and cheat survive the scene reloads below. cheat is -1 when off and
    /// 1 when on.
    /// </summary>
    public static int Health = 10;
    public static int Lifes = 3;
    public static int cheat = -1;

    //healthbar variable
    public HealthBar healthBar;

    void Start()
    {
        // The bar's maximum is the full health of 10; it shows the Health brought from the last scene.
        healthBar.SetMaxHealth(10);
        healthBar.SetHealth(Health);
    }

    // Update is called once per frame
    void Update()
    {
        //the cheat key turns the cheat on, and off when pressed once more
        if (Input.GetKeyDown(KeyCode.C))
        {
            Cheat();
        }

        // Health is reset before the reload so the reloaded scene starts full.
        if(Health <= 0)
        {
            //takes one life when the health of the player reaches 0
            Lifes--;
            //reset the health
            Health = 10;

            //Reload the scene
            SceneManager.LoadScene (SceneManager.GetActiveScene (). buildIndex);
        }

        // Lose puts Lifes back to 3, so this check runs once per defeat rather than every frame.
        if(Lifes <= 0)
        {
            //we proceed to the Lose function if the player's lifes reach 0
            Lose();
        }

    }

    public int GetLifes()
    {
        return Lifes;
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        //enemy attack
        if (cheat == -1)
        {
            if(other.gameObject.tag == "Star")
            {
                //direct hit from star blows which means that you cannot avoid getting hit
                Health -= 1;

                //call the function to update healthbar with new health for every hit misfortune
                healthBar.SetHealth(Health);

                Debug.Log(Health);
            }

            if (other.gameObject.tag == "shootcoin")
            {
                Health -= 1;

                healthBar.SetHealth(Health);

                Debug.Log(Health);
            }

            if (other.gameObject.tag == "spikes")
            {
                Health -= 1;

                healthBar.SetHealth(Health);

                Debug.Log(Health);
            }

            if (other.gameObject.tag == "roundmoon")
            {
                // Minus 100 takes any health up to 10 to zero or below, so one touch costs a life.
                Health -= 100;

                healthBar.SetHealth(Health);
            }

            if (other.gameObject.tag == "Deathwall")
            {
                Health -= 100;

                healthBar.SetHealth(Health);
            }

        

        //Potion
            if (other.gameObject.tag == "Potion")
            {
                // Caps health at 10. The potion is still destroyed at full health.
                if(Health < 10)
                {

                    Health += 1;
                }

                healthBar.SetHealth(Health);

                Debug.Log(Health);

                Destroy(other.gameObject);
            }
        }
    }

    public void TakeDamage(int damage)
    {
        //If the player has the cheat on, 1000 hits won't do anything to him
        if(cheat == -1)
        {
            Health -= damage;
            healthBar.SetHealth(Health);

            Debug.Log(Health);
        }
    }

    void Lose()
    {
        //locks the following relics, so the player won't get them when he leaves the school
        //the player stops owning them if he loses and tries again
        GetComponent<PlayerData>().LockDagger();
        GetComponent<PlayerData>().LockAoe();
        GetComponent<PlayerData>().LockSloth();
        GetComponent<PlayerData>().LockGreed();

        //resets the health
        Health = 10;

        //resets the lifes
        Lifes = 3;

        //Loads the Lose scene
        SceneManager.LoadScene("LoseScreen");
    }

    public void Cheat()
    {
        //cheat activation, to disable the cheat you just have to press the key once more
        cheat *= -1;
        Debug.Log(cheat);
    }

    public int GetCheat()
    {
        return cheat;
    }

    
}
