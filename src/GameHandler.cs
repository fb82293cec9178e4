/*
 * Holds the village's coins and population, caps population at its maximum and redraws the stats
 * text every frame. Every 30 seconds after a 10-second delay, it reads counters from the other
 * handlers, found by object name, and passes an achievement id for each reached threshold to
 * Steam_Events.UnlockAchive. Save and Load keep the four village values in ZPlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHandler : MonoBehaviour
{
    public int coins;
    public int villageCount;
    public int villageLevel;
    public int maxVillageCount;
    public Text statsText;

    void Start()
    {
        InvokeRepeating("CheckSteamAchievement",10,30);
    }

    void Update()
    {
        // The cap is applied each frame, so population added elsewhere above the maximum is cut
        // back before it is shown.
        if(villageCount >= maxVillageCount)
        {
            villageCount = maxVillageCount;
        }
        statsText.text = "Village Level: " + villageLevel + "\nPopulation: " + villageCount + "/" + maxVillageCount +
        "\nCoins: " + coins;
    }

    void CheckSteamAchievement()
    {
        // Thresholds step linearly for i from 1 to 50. Coins spent reach COINSPENT_i at 500 times
        // i, so 1200 spent sends ids 1 and 2. Every reached id is sent again on each run.
        for(var i = 1; i < 51; i++)
        {
            if(GameObject.Find("ShopHandler").GetComponent<ShopHandler>().coinSpent >= (500 * i))
            {
                Steam_Events.UnlockAchive("COINSPENT_" + i);
            }

            if(GameObject.Find("CraftHandler").GetComponent<CraftHandler>().craftCount >= (10 * i))
            {
                Steam_Events.UnlockAchive("CRAFTCOUNT_" + i);
            }

            if(GameObject.Find("TrainHandler").GetComponent<TrainHandler>().trainCount >= (10 * i))
            {
                Steam_Events.UnlockAchive("TRAINCOUNT_" + i);
            }

            if(GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount >= (20 * i))
            {
                Steam_Events.UnlockAchive("GATHERCOUNT_" + i);
            }
        }

        // Kills step by 20 and floors by 10 for i from 1 to 30, so floor 25 sends FLOORCOUNT_1 and
        // FLOORCOUNT_2.
        for(var i = 1; i < 31; i++)
        {
            if(GameObject.Find("DungeonHandler").GetComponent<DungeonHandler>().totalMonsterKilled >= (20 * i))
            {
                Steam_Events.UnlockAchive("MONSTERKILLED_" + i);
            }

            if(GameObject.Find("DungeonHandler").GetComponent<DungeonHandler>().floorCount >= (10 * i))
            {
                Steam_Events.UnlockAchive("FLOORCOUNT_" + i);
            }
        }
    }

    public void Save()
    {
        ZPlayerPrefs.SetInt("Village Count", villageCount);
        ZPlayerPrefs.SetInt("Village Max", maxVillageCount);
        ZPlayerPrefs.SetInt("Coins",coins);
        ZPlayerPrefs.SetInt("Village Level",villageLevel);
        ZPlayerPrefs.Save();
    }

    /// <summary>
    /// A fresh village starts with 20 of 50 people, level 1 and 100 coins.
    /// </summary>
    public void Load()
    {
        if(ZPlayerPrefs.HasKey("Village Count"))
        {
            villageCount = ZPlayerPrefs.GetInt("Village Count");
        } else {
            villageCount = 20;
        }
        if(ZPlayerPrefs.HasKey("Village Max"))
        {
            maxVillageCount = ZPlayerPrefs.GetInt("Village Max");
        } else {
            maxVillageCount = 50;
        }
        if(ZPlayerPrefs.HasKey("Village Level"))
        {
            villageLevel = ZPlayerPrefs.GetInt("Village Level");
        } else {
            villageLevel = 1;
        }
        if(ZPlayerPrefs.HasKey("Coins"))
        {
            coins = ZPlayerPrefs.GetInt("Coins");
        } else {
            coins = 100;
        }
    }
}
