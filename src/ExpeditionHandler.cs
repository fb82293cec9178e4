/*
 * Runs an idle expedition that turns water, food and explorers into stacked rewards. While an
 * explorer, one water and one food are on hand and the stack is not full, Update counts rewardTime
 * down and adds one stacked reward each time it runs out. AutoExpedition, repeated from Start,
 * spends one water and one food per tick while canIExpedition is set. GetRewards cashes in the
 * whole stack, and LevelUpExpedition trades explorers and explorer coins for better odds and
 * rewards. Save and Load keep the state in ZPlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ExpeditionHandler : MonoBehaviour
{
    public Text mainText;
    public Text infoText;
    public Text stackInfo;
    public Text rewardText;
    public int expeditionLevel;
    public int maxExpeditionLevel;
    public int maxExplorer;
    public int stackCount;
    public int maxStack;

    public int explorerCoin;
    public int explorerCoinReward;
    public int populationReward;
    public int upgradeCost;
    public int minCoinReward;
    public int maxCoinReward;
    public int minPopReward;
    public int maxPopReward;

    public float consumeResourceTime;
    public float rewardTime;

    public float fullRewardTime;

    public float explorerCoinWinChance;
    public float populationWinChance;

    public GameObject getRewardButton;
    public GameObject levelUpButton;
    public GameObject rewardPanel;

    public bool canIExpedition;
    public bool canIStack;

    public TrainHandler trainHandler;
    public GatherHandler gatherHandler;
    public CraftHandler craftHandler;
    public GameHandler gameHandler;

    void Start()
    {
        // The repeat interval is read once here, so changing consumeResourceTime after Start does
        // not change how often AutoExpedition runs.
        InvokeRepeating("AutoExpedition", 2f, consumeResourceTime);
    }

    void Update()
    {
        // Explorers are read from index 6 of trainHandler.armyCount, here and in every other check
        // in this class.
        infoText.text = "Expedition level: " + expeditionLevel + "\n" + trainHandler.armyCount[6] + "/" + maxExplorer + " Explorers\n" +  explorerCoin  + " Explorer Coins." + "\nCost: " + upgradeCost + " Explorer Coins and Explorers." + "\n\nEach level-up increases the rewards." + "\n" + explorerCoinWinChance.ToString("0") + "% to win Explorer Coin." + "\n" + populationWinChance.ToString("0") + "% to win Population." ;
        
        mainText.text = "If there is at least:\n[1] Explorer, [1] Water, [1] Food, it will automatically start the expedition and consume [1] Water and [1] Food every 60 seconds.\n\nYou can Earn:\nPopulation, Explorer Coin\n\nYou can stack [" + maxStack + "] Expedition Rewards\n\nNext Reward in: " + rewardTime.ToString("0") + " seconds." ;

        if(stackCount < 1)
        {
            getRewardButton.GetComponent<Button>().interactable = false;
        }
        else
        {
            getRewardButton.GetComponent<Button>().interactable = true;
        }

        // Only this check compares expeditionLevel with maxExpeditionLevel; LevelUpExpedition
        // itself tests just explorers and coins.
        if(trainHandler.armyCount[6] < maxExplorer || expeditionLevel >= maxExpeditionLevel || explorerCoin < upgradeCost)
        {
            levelUpButton.GetComponent<Button>().interactable = false;
        } else {
            levelUpButton.GetComponent<Button>().interactable = true;
        }

        // Clamps the stack and sets canIStack, which the next check needs before the timer may
        // run. With a full stack, both the countdown and the resource use stop.
        if(stackCount >= maxStack)
        {
            stackCount = maxStack;
            canIStack = false;
        } else {
            canIStack = true;
        }

        if(gatherHandler.waterAmount >= 1 && craftHandler.foodQty >= 1 && trainHandler.armyCount[6] >= 1 && canIStack == true)
        {
            canIExpedition = true;
            // The timer runs only while the expedition can run, so it pauses rather than resets
            // when water, food or explorers run out. With the default 120 seconds, one reward is
            // added per two minutes of active time.
            rewardTime -= Time.deltaTime;

            if(rewardTime <= 0)
            {
                stackCount += 1;
                rewardTime = fullRewardTime;
            }
            stackInfo.text = "\n" + stackCount + "/" + maxStack + " Rewards."; 
        }
        else
        {
            canIExpedition = false;
            if(canIStack == true)
            {
                stackInfo.text = "Need Water and Food!\n" + stackCount + "/" + maxStack + " Rewards."; 
            } else {
                stackInfo.text = "Max Rewards!\n" + stackCount + "/" + maxStack + " Rewards.";
            }
        }

        
    }

    /// <summary>
    /// Spends resources based on the flag Update last set, so it carries no checks of its own.
    /// </summary>
    void AutoExpedition()
    {
        if(canIExpedition == true)
        {
            gatherHandler.waterAmount -= 1;
            craftHandler.foodQty -=1;
        }
    }

    public void LevelUpExpedition()
    {
        // From level 1 with defaults, 5 explorers and 5 coins are spent, the chances rise to 20%
        // and 35%, and the next level needs 10 of each. Both reward ranges shift up by one per
        // level.
        if(trainHandler.armyCount[6] >= maxExplorer && explorerCoin >= upgradeCost)     {
            //Lose resources
            trainHandler.armyCount[6] -= maxExplorer;
            explorerCoin -= upgradeCost;
            //Improve wins
            explorerCoinWinChance += 5;
            populationWinChance += 5;
            //Level UP
            expeditionLevel+=1;
            maxExplorer += 5;
            upgradeCost+= 5;

            minCoinReward += 1;
            maxCoinReward += 1;

            minPopReward +=1;
            maxPopReward +=1;
        }
    }

    public void GetRewards()
    {
        rewardText.text = string.Empty;
        rewardPanel.SetActive(true);

        // The percentages become 0-to-1 fractions for comparison with Random.value.
        float explorerCoinWinPercentage = explorerCoinWinChance / 100;
        float populationWinPercentage =  populationWinChance / 100;

        // Copied because stackCount falls inside the loop. Every stacked reward is opened, so the
        // stack ends at 0.
        int rewardCount = stackCount;

        for(var i = 0; i < rewardCount;i++)
        {
            // One roll decides both prizes. With 15% and 30%, a roll of 0.1 wins both, 0.2 wins
            // population only, and 0.5 wins neither. While the coin chance is the lower one, a
            // coin win always comes with a population win.
            float result = Random.value;

            rewardText.text += "Exploration Reward: " + (i+1) +"\n";
        
            if(result <= explorerCoinWinPercentage)
            {
                // The integer Random.Range leaves out its upper bound, so one is added to it. With
                // the defaults 1 and 2, the coin reward is 1 or 2.
                explorerCoinReward = Random.Range(minCoinReward,maxCoinReward + 1);
                explorerCoin += explorerCoinReward;
                rewardText.text += "Explorer Coins: " + explorerCoinReward + " Explorer Coins - ";
            } else {
                rewardText.text += "Explorer Coins: None - ";
            }

            if(result <= populationWinPercentage)
            {
                populationReward = Random.Range(minPopReward,maxPopReward + 1);
                // GameHandler's Update caps villageCount at maxVillageCount, so population above
                // the maximum is cut back.
                gameHandler.villageCount += populationReward;
                rewardText.text += "Population: " + populationReward+ " Population\n\n";
            } else {
                rewardText.text += "Population: None\n\n";
            }

            stackCount -=1;
        }
    }

    /// <summary>
    /// Stores every expedition field, including the running timer, so the countdown resumes where
    /// it stopped after Load.
    /// </summary>
    public void Save()
    {
        ZPlayerPrefs.SetInt("Expedition Level", expeditionLevel);
        ZPlayerPrefs.SetInt("Max Expedition Level", maxExpeditionLevel);
        ZPlayerPrefs.SetInt("Max Explorer", maxExplorer);
        ZPlayerPrefs.SetInt("Stack Count", stackCount);
        ZPlayerPrefs.SetInt("Max Stack", maxStack);
        ZPlayerPrefs.SetInt("Explorer Coin", explorerCoin);
        ZPlayerPrefs.SetInt("Upgrade Cost", upgradeCost);
        ZPlayerPrefs.SetInt("Min Coin Reward", minCoinReward);
        ZPlayerPrefs.SetInt("Max Coin Reward", maxCoinReward);
        ZPlayerPrefs.SetInt("Min Pop Reward", minPopReward);
        ZPlayerPrefs.SetInt("Max Pop Reward", maxPopReward);

        ZPlayerPrefs.SetFloat("Consume Resource Time", consumeResourceTime);
        ZPlayerPrefs.SetFloat("Reward Time", rewardTime);
        ZPlayerPrefs.SetFloat("Full Reward Time", fullRewardTime);
        ZPlayerPrefs.SetFloat("Explorer Coin Win Chance", explorerCoinWinChance);
        ZPlayerPrefs.SetFloat("Population Win Chance", populationWinChance);

        ZPlayerPrefs.Save();
    }
    
    /// <summary>
    /// Missing keys fall back to fresh-game values: level 1 of 10, 5 explorers and 5 coins per
    /// upgrade, a stack of 5, coin rewards 1 to 2, population 4 to 8, a 60-second consume interval,
    /// 120-second rewards, and 15% and 30% win chances.
    /// </summary>
    public void Load()
    {
        if(ZPlayerPrefs.HasKey("Expedition Level"))
        {
            expeditionLevel = ZPlayerPrefs.GetInt("Expedition Level");
        }
        else
        {
            expeditionLevel = 1;
        }

        if(ZPlayerPrefs.HasKey("Max Expedition Level"))
        {
            maxExpeditionLevel = ZPlayerPrefs.GetInt("Max Expedition Level");
        }
        else
        {
            maxExpeditionLevel = 10;
        }

        if(ZPlayerPrefs.HasKey("Max Explorer"))
        {
            maxExplorer = ZPlayerPrefs.GetInt("Max Explorer");
        }
        else
        {
            maxExplorer = 5;
        }

        if(ZPlayerPrefs.HasKey("Stack Count"))
        {
            stackCount = ZPlayerPrefs.GetInt("Stack Count");
        }
        else
        {
            stackCount = 0;
        }

        if(ZPlayerPrefs.HasKey("Max Stack"))
        {
            maxStack = ZPlayerPrefs.GetInt("Max Stack");
        }
        else
        {
            maxStack = 5;
        }

        if(ZPlayerPrefs.HasKey("Explorer Coin"))
        {
            explorerCoin = ZPlayerPrefs.GetInt("Explorer Coin");
        }
        else
        {
            explorerCoin = 0;
        }

        if(ZPlayerPrefs.HasKey("Upgrade Cost"))
        {
            upgradeCost = ZPlayerPrefs.GetInt("Upgrade Cost");
        }
        else
        {
            upgradeCost = 5;
        }

        if(ZPlayerPrefs.HasKey("Min Coin Reward"))
        {
            minCoinReward = ZPlayerPrefs.GetInt("Min Coin Reward");
        }
        else
        {
            minCoinReward = 1;
        }

        if(ZPlayerPrefs.HasKey("Max Coin Reward"))
        {
            maxCoinReward = ZPlayerPrefs.GetInt("Max Coin Reward");
        }
        else
        {
            maxCoinReward = 2;
        }

        if(ZPlayerPrefs.HasKey("Min Pop Reward"))
        {
            minPopReward = ZPlayerPrefs.GetInt("Min Pop Reward");
        }
        else
        {
            minPopReward = 4;
        }
        if(ZPlayerPrefs.HasKey("Max Pop Reward"))
        {
            maxPopReward = ZPlayerPrefs.GetInt("Max Pop Reward");
        }
        else
        {
            maxPopReward = 8;
        }

        if(ZPlayerPrefs.HasKey("Consume Resource Time"))
        {
            consumeResourceTime = ZPlayerPrefs.GetFloat("Consume Resource Time");
        }
        else
        {
            consumeResourceTime = 60f;
        }
        if(ZPlayerPrefs.HasKey("Reward Time"))
        {
            rewardTime = ZPlayerPrefs.GetFloat("Reward Time");
        }
        else
        {
            rewardTime = 120f;
        }

        if(ZPlayerPrefs.HasKey("Full Reward Time"))
        {
            fullRewardTime = ZPlayerPrefs.GetFloat("Full Reward Time");
        }
        else
        {
            fullRewardTime = 120f;
        }

        if(ZPlayerPrefs.HasKey("Explorer Coin Win Chance"))
        {
            explorerCoinWinChance = ZPlayerPrefs.GetFloat("Explorer Coin Win Chance");
        }
        else
        {
            explorerCoinWinChance = 15;
        }

        if(ZPlayerPrefs.HasKey("Population Win Chance"))
        {
            populationWinChance = ZPlayerPrefs.GetFloat("Population Win Chance");
        }
        else
        {
            populationWinChance = 30;
        }
    }
}
