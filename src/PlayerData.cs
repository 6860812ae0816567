using UnityEngine;

public class PlayerData : MonoBehaviour
{
    /// <summary>
    /// Static, so the unlocks and lobby position are shared by every PlayerData and survive scene
    /// loads. PlayerHealth.Lose clears the unlocks.
    /// </summary>
    public static bool daggerUnlocked = false;
    public static bool aoeUnlocked = false;
    public static bool slothRelic = false;
    public static bool greedRelic = false;
    //the lobby's starting position, set once; PlayerMovementLobby keeps it up to date
    public static Vector3 playerLobbyPos = new Vector3(360f, -53.25f, 0f);

    //Unlocks the attack dagger
    public bool DaggerUnlocked()
    {
        return daggerUnlocked;
    }

    public void UnlockDagger()
    {
        daggerUnlocked = true;
    }

    public void LockDagger()
    {
        daggerUnlocked = false;
    }

    //Unlocks the aoe attack
    public bool AoeUnlocked()
    {
        return aoeUnlocked;
    }

    public void UnlockAoe()
    {
        aoeUnlocked = true;
    }

    public void LockAoe()
    {
        aoeUnlocked = false;
    }

    //Unlock the sloth relic
    public bool SlothUnlocked()
    {
        return slothRelic;
    }

    public void UnlockSloth()
    {
        slothRelic = true;
    }
    
    public void LockSloth()
    {
        slothRelic = false;
    }

    //Unlock the greed relic
    public bool GreedUnlocked()
    {
        return greedRelic;
    }

    public void UnlockGreed()
    {
        greedRelic = true;
    }
    public void LockGreed()
    {
        greedRelic = false;
    }


    //Reads and stores the lobby position
    public Vector3 GetLobbyPositions()
    {
        return playerLobbyPos;
    }

    public void SetLobbyPositions(Vector3 lobbyPos)
    {
        playerLobbyPos = lobbyPos;
    }
    
}
