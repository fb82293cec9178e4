/*
 * Runs a turn-based dungeon fight. Update redraws the army, floor and monster text every frame.
 * Whenever showMonster is set, Update rolls a new monster, and it enables the potion and attack
 * buttons only when they can act. Attack and UsePotion are button handlers that change the army
 * and monster state Update reads. After a kill, Attack restores the monster's base HP and sets
 * showMonster so the next frame rolls again. Save and Load copy the fields to and from
 * ZPlayerPrefs, and Attack also calls Save when the army falls to zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DungeonHandler : MonoBehaviour
{
    public int floorCount;
    public int totalMonsterKilled;

    public int armyAtk;
    public int armyDef;
    public int armyCount;

    public int damageReceived;
    public int monsterCoin;
    /// <summary>
    /// Zero means the run is over. Attack sets it to 0 when the army is wiped out, Update then
    /// shows gameOverPanel, and Load defaults it to 1 when no save exists.
    /// </summary>
    public int gameOverBool;

    public Text infoText;
    public Text dungeonText;
    public Text monsterText;
    public Text battleLOG;

    /// <summary>
    /// The three monster lists are parallel and indexed together by pos. Update draws pos from
    /// monsterAtk.Count, so monsterName and monsterHP need at least that many entries.
    /// </summary>
    public List<string> monsterName;
    public List<float> monsterAtk;
    public List<float> monsterHP;

    /// <summary>
    /// A percentage from 0 to 100. Attack divides it by 100 to compare with Random.value and raises
    /// it by 1 every ten floors, up to 100.
    /// </summary>
    public float monsterProbabilityToAttack;

    public bool showMonster;
    int pos;

    int countToNextFloor = 0;
    /// <summary>
    /// The unrolled HP of the current monster, kept so a kill or a Save can put the base value
    /// back.
    /// </summary>
    float tempMonsterHP;

    float decimalValue;

    GameObject usePotionOBJ;
    GameObject dungeonAttackOBJ;

    public GameObject activePanel;
    public GameObject gameOverPanel;

    public TrainHandler trainHandler;
    public GameHandler gameHandler;
    public CraftHandler craftHandler;

    void Start()
    {
        showMonster = true;
        activePanel.SetActive(true);
        // The panel is switched on around these lookups because FindWithTag only finds active
        // objects. The buttons are cached, then the panel is hidden again.
        usePotionOBJ = GameObject.FindWithTag("Use Potion");
        dungeonAttackOBJ = GameObject.FindWithTag("Dungeon Attack");
        activePanel.SetActive(false);
    }
    
    void Update()
    {
        infoText.text = "Army Count: " + armyCount + "\nArmy Attack: " + armyAtk + "\nArmy Defense: " + armyDef + "\nInjuried: " + damageReceived + "\n----" + "\nPotion: " + craftHandler.potionQty + "\nPotion Heal: " + craftHandler.potionPower;

        dungeonText.text = "Floor: " + floorCount + "\n" + countToNextFloor + "/3" + "\nCoins per monster killed: " + monsterCoin;

        // Rolls one monster per kill. The base HP goes into tempMonsterHP and the list entry is
        // replaced with a whole number between half and double it, so a base of 10 becomes 5 to
        // 20.
        if(showMonster)
        {
            pos = Random.Range(0, monsterAtk.Count);
            tempMonsterHP = monsterHP[pos];
            monsterHP[pos] = (int) Random.Range(monsterHP[pos] / 2, monsterHP[pos] * 2);
            showMonster = false;
        }

        monsterText.text = "< " + monsterName[pos] + " >" + "\n" + monsterName[pos] + " HP: " + monsterHP[pos] + "\n" + monsterName[pos] + " Attack: " + monsterAtk[pos] + "\nThe " + monsterName[pos] + " has: " + monsterProbabilityToAttack + "% chance to attack you!";

        if(craftHandler.potionQty < 1 || damageReceived < 1)
        {
            usePotionOBJ.GetComponent<Button>().interactable = false;
        }
        else
        {
            usePotionOBJ.GetComponent<Button>().interactable = true;
        }

        if(armyCount < 1 || armyAtk < 1)
        {
            dungeonAttackOBJ.GetComponent<Button>().interactable = false;
        }
        else
        {
            dungeonAttackOBJ.GetComponent<Button>().interactable = true;
        }

        if(gameOverBool == 0)
        {
            gameOverPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Deals armyAtk to the current monster. A kill pays monsterCoin and counts toward the floor;
    /// otherwise the monster may strike back.
    /// </summary>
    public void Attack()
    {
        monsterHP[pos] -= armyAtk;
        battleLOG.text += "\n--\nYou dealt: " + armyAtk + " Damage to " + monsterName[pos];

        if(monsterHP[pos] <= 0)
        {
            // Puts the base HP back so the next roll in Update starts from it, not from the
            // damaged value.
            monsterHP[pos] = tempMonsterHP;
            gameHandler.coins += monsterCoin;

            countToNextFloor += 1;

            // The counter resets on reaching 3, so a floor takes three kills, as the label's "/3"
            // shows.
            if(countToNextFloor >= 3)
            {
                countToNextFloor = 0;
                floorCount+=1;
            }

            totalMonsterKilled+=1;

            showMonster = true;
            // After a kill, countToNextFloor is 0 only right after a floor change, so this fires
            // once each time floor 10, 20, 30 and so on is reached.
            if(floorCount % 10 == 0 && countToNextFloor == 0)
            {
                monsterProbabilityToAttack += 1;
                if(monsterProbabilityToAttack >= 100)
                {
                    monsterProbabilityToAttack = 100;
                }
                monsterCoin+=1;
                battleLOG.text += "\n--\nMonster now have: " + monsterProbabilityToAttack + "% Chance to attack you!" + "\nBut they now give: " + monsterCoin + " Coins upon death.";
            }

            if(floorCount % 20 == 0 && countToNextFloor == 0)
            {
                for(var i = 0; i < monsterAtk.Count; i++)
                {
                    // Each stat grows by half of itself plus a random share of up to all of
                    // itself. An HP of 10 becomes 10 + (int)(5 + 0..10), so 15 to 25.
                    monsterHP[i] += (int)(monsterHP[i] / 2 + Random.Range(0f, monsterHP[i]));
                    monsterAtk[i] += (int)(monsterAtk[i] / 2 + Random.Range(0f, monsterAtk[i]));
                }
                craftHandler.potionPower += 1;
                if(craftHandler.potionPower > 50)
                {
                    craftHandler.potionPower = 50;
                }
                battleLOG.text += "\n--\nNow your potion cures: " + craftHandler.potionPower + " Injuried people";
            }
        }  else {
            // A 20% chance gives 0.2, and the strike lands when Random.value is at or below it.
            decimalValue = monsterProbabilityToAttack / 100;

            if(Random.value <= decimalValue)
            {   
                // Defense absorbs part of the hit, and the rest, never below zero, counts both as
                // injuries and as lost soldiers: attack 5 against defense 2 costs 3. The log line
                // reports the full attack value.
                int monsterDamageDone = (int)(monsterAtk[pos] - armyDef);
                
                if(monsterDamageDone < 0)
                {
                    monsterDamageDone = 0;
                }

                battleLOG.text += "\n--\n" + monsterName[pos] + " dealt: " + monsterAtk[pos] + " Damage!";
                damageReceived += monsterDamageDone;
                
                if(damageReceived <= 0)
                {
                    damageReceived = 0;
                }

                armyCount -= monsterDamageDone;

                // At zero soldiers the run ends and is saved at once with gameOverBool set to 0.
                if(armyCount <= 0)
                {
                    GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayGameOver();
                    gameOverBool = 0;
                    Save();
                }
            } else {
                battleLOG.text += "\n--\n" + monsterName[pos] + " dealt no damage.";
            }
        }
    }

    /// <summary>
    /// Heals at most potionPower soldiers and never more than are injured. With power 5 and 3
    /// injured, 3 return to armyCount and damageReceived drops to 0. The log always reports
    /// potionPower.
    /// </summary>
    public void UsePotion()
    {
         //ONLY HEALS THE AMOUNT THAT SOLIDERS ARE INJURED 
        battleLOG.text += "\n--\nPotion used, healed: " + craftHandler.potionPower + " Armies.";
        if(damageReceived > craftHandler.potionPower)
        {
            armyCount += craftHandler.potionPower;
        }
        else
        {
            armyCount += damageReceived;
        }
        damageReceived -= craftHandler.potionPower;
        if(damageReceived < 0)
        {
            damageReceived = 0;
        }
        craftHandler.potionQty--;

        GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayPotion();
    }

    /// <summary>
    /// Writes monster stats under keys numbered by list index, then the run's counters and the
    /// game-over flag, and flushes them.
    /// </summary>
    public void Save()
    {
        for(var i = 0; i < monsterAtk.Count;i++ )
        {
            ZPlayerPrefs.SetFloat("Monster Attack " + i, monsterAtk[i]);
            // The monster in the fight holds its rolled, damaged HP in the list, so its base HP is
            // saved from tempMonsterHP.
            ZPlayerPrefs.SetFloat("Monster HP " + i, (i == pos && !showMonster) ? tempMonsterHP : monsterHP[i]);
        }
        
        ZPlayerPrefs.SetInt("Floor Count", floorCount);
        ZPlayerPrefs.SetInt("Total Monster Killed", totalMonsterKilled);
        ZPlayerPrefs.SetInt("Army Attack", armyAtk);
        ZPlayerPrefs.SetInt("Army Defense", armyDef);
        ZPlayerPrefs.SetInt("Army Count", armyCount);
        ZPlayerPrefs.SetInt("Damage Received", damageReceived);
        ZPlayerPrefs.SetInt("Monster Coin", monsterCoin);
        ZPlayerPrefs.SetInt("Game Over", gameOverBool);
        ZPlayerPrefs.SetFloat("Monster Prob to Attack", monsterProbabilityToAttack);

        ZPlayerPrefs.SetInt("Count to Next Floor", countToNextFloor);

        ZPlayerPrefs.Save();
    }
    
    /// <summary>
    /// Missing keys fall back to fresh-game values: monsters at attack 1 and HP 5, floor 1, a 20%
    /// attack chance and 1 coin per kill. Only as many monster entries as monsterAtk already holds
    /// are read.
    /// </summary>
    public void Load()
    {
        for (var i = 0; i < monsterAtk.Count; i++)
        {
            if(ZPlayerPrefs.HasKey("Monster Attack " + i))
            {
                monsterAtk[i] = ZPlayerPrefs.GetFloat("Monster Attack " + i);
            }
            else
            {
                monsterAtk[i] = 1;
            }

            if(ZPlayerPrefs.HasKey("Monster HP " + i))
            {
                monsterHP[i] = ZPlayerPrefs.GetFloat("Monster HP " + i);
            }
            else
            {
                monsterHP[i] = 5;
            }
        }

        if(ZPlayerPrefs.HasKey("Game Over"))
        {
            gameOverBool = ZPlayerPrefs.GetInt("Game Over");
        }
        else
        {
            gameOverBool = 1;
        }

        if(ZPlayerPrefs.HasKey("Floor Count"))
        {
            floorCount = ZPlayerPrefs.GetInt("Floor Count");
        }
        else
        {
            floorCount = 1;
        }

        if(ZPlayerPrefs.HasKey("Total Monster Killed"))
        {
            totalMonsterKilled = ZPlayerPrefs.GetInt("Total Monster Killed");
        }
        else
        {
            totalMonsterKilled = 0;
        }

        if(ZPlayerPrefs.HasKey("Army Attack"))
        {
            armyAtk = ZPlayerPrefs.GetInt("Army Attack");
        }
        else
        {
            armyAtk = 0;
        }

        if(ZPlayerPrefs.HasKey("Army Defense"))
        {
            armyDef = ZPlayerPrefs.GetInt("Army Defense");
        }
        else
        {
            armyDef = 0;
        }

        if(ZPlayerPrefs.HasKey("Army Count"))
        {
            armyCount = ZPlayerPrefs.GetInt("Army Count");
        }
        else
        {
            armyCount = 0;
        }
        
        if(ZPlayerPrefs.HasKey("Damage Received"))
        {
            damageReceived = ZPlayerPrefs.GetInt("Damage Received");
        }
        else
        {
            damageReceived = 0;
        }

        if(ZPlayerPrefs.HasKey("Monster Coin"))
        {
            monsterCoin = ZPlayerPrefs.GetInt("Monster Coin");
        }
        else
        {
            monsterCoin = 1;
        }

        if(ZPlayerPrefs.HasKey("Monster Prob to Attack"))
        {
            monsterProbabilityToAttack = ZPlayerPrefs.GetFloat("Monster Prob to Attack");
        }
        else
        {
            monsterProbabilityToAttack = 20f;
        }

        if(ZPlayerPrefs.HasKey("Count to Next Floor"))
        {
            countToNextFloor = ZPlayerPrefs.GetInt("Count to Next Floor");
        }
        else
        {
            // Without a save, one kill is already counted toward the first floor.
            countToNextFloor = 1;
        }
    }
}
