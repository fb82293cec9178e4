/*
 * Runs an in-game shop where coins buy repeatable upgrades (shorter gathering and crafting times,
 * a larger village) and one-time passive gathering skills. Awake finds the shop buttons by tag and
 * stores them in privateOBJ. Update caps the repeatable upgrades by disabling their buttons and
 * refreshes their labels, and ShopClick applies a purchase chosen by the clicked button's tag. A
 * bought skill sets its flag to 0, and the GatherResources timer started in Start then adds one
 * unit of that resource per tick. Save and Load persist costs, counts, flags and total coins spent
 * through ZPlayerPrefs under matching string keys.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.EventSystems;

public class ShopHandler : MonoBehaviour {
    // Timer variable
    public int decreaseGatheringTimeCost;
    /// <summary>
    /// Priced like the gathering upgrade: Load defaults it to 200 and each purchase in ShopClick
    /// adds 500.
    /// </summary>
    public int decreaseCraftingTimeCost;
    /// <summary>
    /// Load defaults it to 250 and each purchase adds 200, so the price runs 250, 450, 650 and so
    /// on.
    /// </summary>
    public int increaseVillageSizeCost;

    // Timerized functions variables
    public int selfGatherMeatCost;
    /// <summary>
    /// Each one-time skill price defaults to 1000 in Load and ShopClick never changes it, so Save
    /// writes back whatever value was loaded or set in the inspector.
    /// </summary>
    public int selfGatherAnimalHideCost;
    public int selfGatherBoneCost;
    public int selfGatherHerbsCost;
    public int selfGatherWaterCost;
    public int selfGatherSaltCost;
    public int selfGatherStoneCost;
    public int selfGatherMetalCost;
    public int selfGatherWoodCost;

    /// <summary>
    /// Number of purchases made; Update keeps each button usable while its count is at most 2, 3 or
    /// 50 respectively, and Load restores them or starts them at 0.
    /// </summary>
    public int decreaseGatheringTimeCount;
    public int decreaseCraftingTimeCount;
    public int increaseVillageSizeCount;

    /// <summary>
    /// Kept as ints, which ZPlayerPrefs.SetInt and GetInt store directly: 1 means the skill is
    /// still for sale, 0 means it has been bought and GatherResources pays out that resource each
    /// tick; Load defaults them to 1.
    /// </summary>
    public int selfGatherMeatBool;
    public int selfGatherAnimalHideBool;
    public int selfGatherBoneBool;
    public int selfGatherHerbsBool;
    public int selfGatherWaterBool;
    public int selfGatherSaltBool;
    public int selfGatherStoneBool;
    public int selfGatherMetalBool;
    public int selfGatherWoodBool;

    /// <summary>
    /// Overwritten every frame by Update with the upgrade name, effect and current cost.
    /// </summary>
    public Text decreaseGatheringText;
    public Text decreaseCraftingText;
    public Text increaseVillageText;

    public Text selfGatherMeatText;
    public Text selfGatherAnimalHideText;
    public Text selfGatherBoneText;
    public Text selfGatherHerbsText;
    public Text selfGatherWaterText;
    public Text selfGatherSaltText;
    public Text selfGatherStoneText;
    public Text selfGatherMetalText;
    public Text selfGatherWoodText;

    /// <summary>
    /// Seconds before the first GatherResources call and between later calls; Start reads it once,
    /// so changing it afterwards does not alter the running timer.
    /// </summary>
    public float selfGatherTime;

    /// <summary>
    /// Running total of coins paid across every purchase type, persisted under the Coin Spent key.
    /// </summary>
    public int coinSpent;

    /// <summary>
    /// Must already hold at least 12 slots, because Awake assigns by index rather than adding:
    /// slots 0 to 2 are the repeatable upgrade buttons, 3 to 11 the self-gather skills in the order
    /// meat, animal hide, bone, herbs, water, salt, stone, metal, wood.
    /// </summary>
    public List<GameObject> privateOBJ;

    public GameObject shopPanel;
    /// <summary>
    /// Owns the coin balance that every purchase checks and debits, plus the village level and
    /// maximum village count raised here.
    /// </summary>
    public GameHandler gameHandler;
    /// <summary>
    /// Its gatheringTime is lowered by purchases and its per-resource amounts are raised by
    /// GatherResources.
    /// </summary>
    public GatherHandler gatherHandler;
    public CraftHandler craftHandler;

    /// <summary>
    /// Caches the shop buttons before Start, Update or Load touch them through privateOBJ.
    /// </summary>
    private void Awake() {
        // FindGameObjectWithTag only returns active objects, so the panel is switched on while the
        // lookups run, letting any tagged buttons beneath it be found.
        shopPanel.SetActive(true);

        privateOBJ[0] = GameObject.FindGameObjectWithTag("Decrease Gathering Time");
        privateOBJ[1] = GameObject.FindGameObjectWithTag("Decrease Crafting Time");
        privateOBJ[2] = GameObject.FindGameObjectWithTag("Increase Village Size");

        privateOBJ[3] = GameObject.FindGameObjectWithTag("Self Gather Meat");
        privateOBJ[4] = GameObject.FindGameObjectWithTag("Self Gather Animal Hide");
        privateOBJ[5] = GameObject.FindGameObjectWithTag("Self Gather Bone");
        privateOBJ[6] = GameObject.FindGameObjectWithTag("Self Gather Herbs");
        privateOBJ[7] = GameObject.FindGameObjectWithTag("Self Gather Water");
        privateOBJ[8] = GameObject.FindGameObjectWithTag("Self Gather Salt");
        privateOBJ[9] = GameObject.FindGameObjectWithTag("Self Gather Stone");
        privateOBJ[10] = GameObject.FindGameObjectWithTag("Self Gather Metal");
        privateOBJ[11] = GameObject.FindGameObjectWithTag("Self Gather Wood");

        // Hidden again once the lookups are done, so the shop starts closed.
        shopPanel.SetActive(false);
    }

    private void Start() {
        // The method is named by string, so renaming GatherResources stops the timer without a
        // compile error; the same value serves as first delay and repeat interval.
        InvokeRepeating("GatherResources", selfGatherTime, selfGatherTime);
    }

    /// <summary>
    /// Runs every frame: the repeatable upgrades have purchase caps that only these button toggles
    /// enforce, since ShopClick checks coins but not counts, and the labels are rebuilt so a price
    /// raised by ShopClick shows immediately.
    /// </summary>
    private void Update() {
        // Disable Timer Button Interactable once its purchase limit is passed

        if (decreaseGatheringTimeCount > 2) {
            // With the test count > 2 the button is still enabled at count 2, so three purchases
            // are allowed, cutting gatheringTime by 6 in total.
            privateOBJ[0].GetComponent<Button>().interactable = false;
        } else {
            privateOBJ[0].GetComponent<Button>().interactable = true;
        }

        // Disabled only after the fourth purchase, so crafting time can drop by at most 8.
        if (decreaseCraftingTimeCount > 3) {
            privateOBJ[1].GetComponent<Button>().interactable = false;
        } else {
            privateOBJ[1].GetComponent<Button>().interactable = true;
        }

        // Allows 51 purchases, each adding 50 to maxVillageCount, before the button turns off.
        if (increaseVillageSizeCount > 50) {
            privateOBJ[2].GetComponent<Button>().interactable = false;
        } else {
            privateOBJ[2].GetComponent<Button>().interactable = true;
        }

        // Shop Description Update
        decreaseGatheringText.text = "Decrease Gathering Time" +
            "\nMinus 2 Seconds" + "\nCost: " + decreaseGatheringTimeCost + " Coins";
        decreaseCraftingText.text = "Decrease Crafting Time" +
            "\nMinus 2 Seconds" + "\nCost: " + decreaseCraftingTimeCost + " Coins";
        increaseVillageText.text = "Increase Village Size" +
            "\nIncrease by 20" + "\nCost: " + increaseVillageSizeCost + " Coins";
    }

    /// <summary>
    /// Called from a shop button's click; it reads which button was selected and applies the
    /// matching purchase if the player can afford it, otherwise it does nothing and plays no sound.
    /// </summary>
    public void ShopClick() {
        // The selected object is the button just clicked, and its tag picks the branch; because an
        // object has one tag, at most one branch below runs per click.
        var clickObject = EventSystem.current.currentSelectedGameObject;

        // Affordability is coins >= cost, so spending down to exactly 0 is allowed: with 150 coins
        // and cost 150, coins become 0, coinSpent grows by 150 and the next price is 650.
        if (clickObject.tag == "Decrease Gathering Time" && gameHandler.coins >= decreaseGatheringTimeCost) {
            // The cut is applied unconditionally; what stops repeated cuts is the button toggle in
            // Update.
            gatherHandler.gatheringTime = gatherHandler.gatheringTime - 2;
            decreaseGatheringTimeCount += 1;
            gameHandler.coins -= decreaseGatheringTimeCost;
            coinSpent += decreaseGatheringTimeCost;
            // The price is raised only after it has been debited, so the current purchase is
            // charged the old price.
            decreaseGatheringTimeCost += 500;
            // The SoundManager is looked up by object name on each purchase and plays its upgrade
            // clip.
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Decrease Crafting Time" && gameHandler.coins >= decreaseCraftingTimeCost) {
            craftHandler.craftTime = craftHandler.craftTime - 2;
            decreaseCraftingTimeCount += 1;
            gameHandler.coins -= decreaseCraftingTimeCost;
            coinSpent += decreaseCraftingTimeCost;
            decreaseCraftingTimeCost += 500;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        // Example with the default price: 250 coins buys one village level and 50 more village
        // capacity, then the price becomes 450.
        if (clickObject.tag == "Increase Village Size" && gameHandler.coins >= increaseVillageSizeCost) {
            increaseVillageSizeCount += 1;
            gameHandler.villageLevel += 1;
            gameHandler.maxVillageCount += 50;
            gameHandler.coins -= increaseVillageSizeCost;
            coinSpent += increaseVillageSizeCost;
            increaseVillageSizeCost = increaseVillageSizeCost + 200;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        // Timerized functions
        // Check enough coins, Don't repeat skills
        if (clickObject.tag == "Self Gather Meat" && gameHandler.coins >= selfGatherMeatCost && selfGatherMeatBool == 1) {
            // Setting the flag to 0 both blocks a second purchase through the == 1 test and turns
            // on this resource in the next GatherResources tick.
            selfGatherMeatBool = 0;
            gameHandler.coins -= selfGatherMeatCost;
            coinSpent += selfGatherMeatCost;
            // This button stays disabled for the session because Update only toggles the three
            // repeatable buttons; after a restart Load disables it again from the saved flag.
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Animal Hide" && gameHandler.coins >= selfGatherAnimalHideCost && selfGatherAnimalHideBool == 1) {
            selfGatherAnimalHideBool = 0;
            gameHandler.coins -= selfGatherAnimalHideCost;
            coinSpent += selfGatherAnimalHideCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Bone" && gameHandler.coins >= selfGatherBoneCost && selfGatherBoneBool == 1) {
            selfGatherBoneBool = 0;
            gameHandler.coins -= selfGatherBoneCost;
            coinSpent += selfGatherBoneCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Herbs" && gameHandler.coins >= selfGatherHerbsCost && selfGatherHerbsBool == 1) {
            selfGatherHerbsBool = 0;
            gameHandler.coins -= selfGatherHerbsCost;
            coinSpent += selfGatherHerbsCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Water" && gameHandler.coins >= selfGatherWaterCost && selfGatherWaterBool == 1) {
            selfGatherWaterBool = 0;
            gameHandler.coins -= selfGatherWaterCost;
            coinSpent += selfGatherWaterCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Salt" && gameHandler.coins >= selfGatherSaltCost && selfGatherSaltBool == 1) {
            selfGatherSaltBool = 0;
            gameHandler.coins -= selfGatherSaltCost;
            coinSpent += selfGatherSaltCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Stone" && gameHandler.coins >= selfGatherStoneCost && selfGatherStoneBool == 1) {
            selfGatherStoneBool = 0;
            gameHandler.coins -= selfGatherStoneCost;
            coinSpent += selfGatherStoneCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Metal" && gameHandler.coins >= selfGatherMetalCost && selfGatherMetalBool == 1) {
            selfGatherMetalBool = 0;
            gameHandler.coins -= selfGatherMetalCost;
            coinSpent += selfGatherMetalCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }

        if (clickObject.tag == "Self Gather Wood" && gameHandler.coins >= selfGatherWoodCost && selfGatherWoodBool == 1) {
            selfGatherWoodBool = 0;
            gameHandler.coins -= selfGatherWoodCost;
            coinSpent += selfGatherWoodCost;
            clickObject.GetComponent<Button>().interactable = false;
            GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayUpgrade();
        }
    }

    /// <summary>
    /// Runs every selfGatherTime seconds via InvokeRepeating from Start, adding one unit of each
    /// bought resource and one to the gather count per bought resource.
    /// </summary>
    void GatherResources() {
        // Example: with meat and wood bought, each tick adds 1 meat, 1 wood and 2 to gatherCount.
        if (selfGatherMeatBool == 0) {
            gatherHandler.meatAmount += 1;
            // The counter is reached through a scene lookup of the object named GatherHandler on
            // each call, rather than through the gatherHandler field.
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherAnimalHideBool == 0) {
            gatherHandler.animalHideAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherBoneBool == 0) {
            gatherHandler.boneAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherHerbsBool == 0) {
            gatherHandler.herbAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherWaterBool == 0) {
            gatherHandler.waterAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherSaltBool == 0) {
            gatherHandler.saltAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherStoneBool == 0) {
            gatherHandler.stoneAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherMetalBool == 0) {
            gatherHandler.metalAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }

        if (selfGatherWoodBool == 0) {
            gatherHandler.woodAmount += 1;
            GameObject.Find("GatherHandler").GetComponent<GatherHandler>().gatherCount += 1;
        }
    }

    /// <summary>
    /// Writes every shop value under a fixed string key; each key must match the one Load reads, or
    /// the value falls back to its default next session.
    /// </summary>
    public void Save() {
        ZPlayerPrefs.SetInt("Decrease Gathering Time Cost", decreaseGatheringTimeCost);
        ZPlayerPrefs.SetInt("Decrease Crafting Time Cost", decreaseCraftingTimeCost);
        ZPlayerPrefs.SetInt("Increase Village Size Cost", increaseVillageSizeCost);

        ZPlayerPrefs.SetInt("Self Gather Meat Cost", selfGatherMeatCost);
        ZPlayerPrefs.SetInt("Self Gather Animal Hide Cost", selfGatherAnimalHideCost);
        ZPlayerPrefs.SetInt("Self Gather Bone Cost", selfGatherBoneCost);
        ZPlayerPrefs.SetInt("Self Gather Herbs Cost", selfGatherHerbsCost);
        ZPlayerPrefs.SetInt("Self Gather Water Cost", selfGatherWaterCost);
        ZPlayerPrefs.SetInt("Self Gather Salt Cost", selfGatherSaltCost);
        ZPlayerPrefs.SetInt("Self Gather Stone Cost", selfGatherStoneCost);
        ZPlayerPrefs.SetInt("Self Gather Metal Cost", selfGatherMetalCost);
        ZPlayerPrefs.SetInt("Self Gather Wood Cost", selfGatherWoodCost);

        ZPlayerPrefs.SetInt("Decrease Gathering Time Count", decreaseGatheringTimeCount);
        ZPlayerPrefs.SetInt("Decrease Crafting Time Count", decreaseCraftingTimeCount);
        ZPlayerPrefs.SetInt("Increase Village Size Count", increaseVillageSizeCount);

        ZPlayerPrefs.SetInt("Self Gather Meat Bool", selfGatherMeatBool);
        ZPlayerPrefs.SetInt("Self Gather Animal Hide Bool", selfGatherAnimalHideBool);
        ZPlayerPrefs.SetInt("Self Gather Bone Bool", selfGatherBoneBool);
        ZPlayerPrefs.SetInt("Self Gather Herbs Bool", selfGatherHerbsBool);
        ZPlayerPrefs.SetInt("Self Gather Water Bool", selfGatherWaterBool);
        ZPlayerPrefs.SetInt("Self Gather Salt Bool", selfGatherSaltBool);
        ZPlayerPrefs.SetInt("Self Gather Stone Bool", selfGatherStoneBool);
        ZPlayerPrefs.SetInt("Self Gather Metal Bool", selfGatherMetalBool);
        ZPlayerPrefs.SetInt("Self Gather Wood Bool", selfGatherWoodBool);

        ZPlayerPrefs.SetInt("Coin Spent", coinSpent);

        // Flushes the written keys to storage in one step after all values are set.
        ZPlayerPrefs.Save();
    }

    /// <summary>
    /// Restores shop state from ZPlayerPrefs, using starting values for any missing key, and
    /// re-applies the self-gather button states; it indexes privateOBJ slots 3 to 11, so it needs
    /// the buttons cached by Awake.
    /// </summary>
    public void Load() {
        if(ZPlayerPrefs.HasKey("Decrease Gathering Time Cost")) {
            decreaseGatheringTimeCost = ZPlayerPrefs.GetInt("Decrease Gathering Time Cost");
        } else {
            // Default used on a first run, when nothing has been saved yet.
            decreaseGatheringTimeCost = 150;
        }

        if(ZPlayerPrefs.HasKey("Decrease Crafting Time Cost")) {
            decreaseCraftingTimeCost = ZPlayerPrefs.GetInt("Decrease Crafting Time Cost");
        } else {
            decreaseCraftingTimeCost = 200;
        }

        if(ZPlayerPrefs.HasKey("Increase Village Size Cost")) {
            increaseVillageSizeCost = ZPlayerPrefs.GetInt("Increase Village Size Cost");
        } else {
            increaseVillageSizeCost = 250;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Meat Cost")) {
            selfGatherMeatCost = ZPlayerPrefs.GetInt("Self Gather Meat Cost");
        } else {
            selfGatherMeatCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Animal Hide Cost")) {
            selfGatherAnimalHideCost = ZPlayerPrefs.GetInt("Self Gather Animal Hide Cost");
        } else {
            selfGatherAnimalHideCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Bone Cost")) {
            selfGatherBoneCost = ZPlayerPrefs.GetInt("Self Gather Bone Cost");
        } else {
            selfGatherBoneCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Herbs Cost")) {
            selfGatherHerbsCost = ZPlayerPrefs.GetInt("Self Gather Herbs Cost");
        } else {
            selfGatherHerbsCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Water Cost")) {
            selfGatherWaterCost = ZPlayerPrefs.GetInt("Self Gather Water Cost");
        } else {
            selfGatherWaterCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Salt Cost")) {
            selfGatherSaltCost = ZPlayerPrefs.GetInt("Self Gather Salt Cost");
        } else {
            selfGatherSaltCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Stone Cost")) {
            selfGatherStoneCost = ZPlayerPrefs.GetInt("Self Gather Stone Cost");
        } else {
            selfGatherStoneCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Metal Cost")) {
            selfGatherMetalCost = ZPlayerPrefs.GetInt("Self Gather Metal Cost");
        } else {
            selfGatherMetalCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Wood Cost")) {
            selfGatherWoodCost = ZPlayerPrefs.GetInt("Self Gather Wood Cost");
        } else {
            selfGatherWoodCost = 1000;
        }

        if(ZPlayerPrefs.HasKey("Decrease Gathering Time Count")) {
            decreaseGatheringTimeCount = ZPlayerPrefs.GetInt("Decrease Gathering Time Count");
        } else {
            decreaseGatheringTimeCount = 0;
        }

        if(ZPlayerPrefs.HasKey("Decrease Crafting Time Count")) {
            decreaseCraftingTimeCount = ZPlayerPrefs.GetInt("Decrease Crafting Time Count");
        } else {
            decreaseCraftingTimeCount = 0;
        }

        if(ZPlayerPrefs.HasKey("Increase Village Size Count")) {
            increaseVillageSizeCount = ZPlayerPrefs.GetInt("Increase Village Size Count");
        } else {
            increaseVillageSizeCount = 0;
        }

        // For each skill flag, a saved 0 disables its button, while a saved 1 leaves the button's
        // state unchanged; with no saved key the flag is set to 1 and the button enabled.
        if(ZPlayerPrefs.HasKey("Self Gather Meat Bool")) {
            selfGatherMeatBool = ZPlayerPrefs.GetInt("Self Gather Meat Bool");
            if(selfGatherMeatBool == 0) {
                privateOBJ[3].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherMeatBool = 1;
            privateOBJ[3].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Animal Hide Bool")) {
            selfGatherAnimalHideBool = ZPlayerPrefs.GetInt("Self Gather Animal Hide Bool");
            if(selfGatherAnimalHideBool == 0) {
                privateOBJ[4].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherAnimalHideBool = 1;
            privateOBJ[4].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Bone Bool")) {
            selfGatherBoneBool = ZPlayerPrefs.GetInt("Self Gather Bone Bool");
            if(selfGatherBoneBool == 0) {
                privateOBJ[5].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherBoneBool = 1;
            privateOBJ[5].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Herbs Bool")) {
            selfGatherHerbsBool = ZPlayerPrefs.GetInt("Self Gather Herbs Bool");
            if(selfGatherHerbsBool == 0) {
                privateOBJ[6].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherHerbsBool = 1;
            privateOBJ[6].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Water Bool")) {
            selfGatherWaterBool = ZPlayerPrefs.GetInt("Self Gather Water Bool");
            if(selfGatherWaterBool == 0) {
                privateOBJ[7].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherWaterBool = 1;
            privateOBJ[7].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Salt Bool")) {
            selfGatherSaltBool = ZPlayerPrefs.GetInt("Self Gather Salt Bool");
            if(selfGatherSaltBool == 0) {
                privateOBJ[8].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherSaltBool = 1;
            privateOBJ[8].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Stone Bool")) {
            selfGatherStoneBool = ZPlayerPrefs.GetInt("Self Gather Stone Bool");
            if(selfGatherStoneBool == 0) {
                privateOBJ[9].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherStoneBool = 1;
            privateOBJ[9].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Metal Bool")) {
            selfGatherMetalBool = ZPlayerPrefs.GetInt("Self Gather Metal Bool");
            if(selfGatherMetalBool == 0) {
                privateOBJ[10].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherMetalBool = 1;
            privateOBJ[10].GetComponent<Button>().interactable = true;
        }

        if(ZPlayerPrefs.HasKey("Self Gather Wood Bool")) {
            selfGatherWoodBool = ZPlayerPrefs.GetInt("Self Gather Wood Bool");
            if(selfGatherWoodBool == 0) {
                privateOBJ[11].GetComponent<Button>().interactable = false;
            }
        } else {
            selfGatherWoodBool = 1;
            privateOBJ[11].GetComponent<Button>().interactable = true;
        }

        // Total spent restarts at 0 when no save exists.
        if(ZPlayerPrefs.HasKey("Coin Spent")) {
            coinSpent = ZPlayerPrefs.GetInt("Coin Spent");
        } else {
            coinSpent = 0;
        }
        
    }
}
