/*
 * Runs crafting for a Unity game: it holds recipe costs, crafted-item counts and attack or defense
 * values, and turns UI clicks into crafts. CraftClick reads the tag of the selected UI object and
 * checks materials, either raw pools in gatherHandler or intermediate items counted here. On
 * success it deducts them, adds one to the item's count and, for gear, raises dungeonHandler's
 * army attack or defense. Each craft starts waitTime, which locks crafting, pauses Update and
 * animates the recipe's label for craftTime seconds; otherwise Update redraws every label each
 * frame. Save and Load persist costs, counts, powers and settings through ZPlayerPrefs, with Load
 * filling in defaults for missing keys.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Start is empty and nothing in this class calls Load, so every field keeps its Inspector or
/// declared value until some other code calls Load. That code must also call Save, or crafted
/// counts are lost between sessions.
/// </summary>
public class CraftHandler : MonoBehaviour {

    /// <summary>
    /// Source of the raw material pools: herbs, meat, salt, bone, animal hide, stone, metal and
    /// wood. Basic recipes check and deduct these directly, so it must be assigned before any such
    /// recipe is clicked. Load and Save never touch it, so its amounts persist only through its own
    /// code.
    /// </summary>
    public GatherHandler gatherHandler;
    /// <summary>
    /// Receives combat stats from gear crafts: weapons add to armyAtk and armor adds to armyDef.
    /// Potions, food, cloth, bags, ingots and refined wood never touch it.
    /// </summary>
    public DungeonHandler dungeonHandler;

    /// <summary>
    /// Global lock that every recipe condition requires to be true. waitTime clears it at the start
    /// of a craft and sets it again when the craft finishes, so only one craft runs at a time
    /// across all buttons. It is neither saved nor loaded, so its starting value comes from the
    /// Inspector; if that is false, no recipe can fire until waitTime has run, which needs a
    /// successful craft.
    /// </summary>
    public bool canICraft;
    /// <summary>
    /// Total length of the craft lock in seconds. waitTime splits it into four equal waits, one per
    /// animation step, so Load's default of 10 gives four waits of 2.5 seconds. It is stored as a
    /// float, unlike every other persisted field.
    /// </summary>
    public float craftTime;
    /// <summary>
    /// Raised only at the end of waitTime, so it counts crafts whose wait completed rather than
    /// clicks. Materials and the item itself are granted at click time, so a craft whose coroutine
    /// never finishes still delivers the item but leaves this count unchanged.
    /// </summary>
    public int craftCount;
    /// <summary>
    /// Each of these thirty labels shows one recipe. Update rewrites it every frame with the item's
    /// costs and, for gear and potions, its power. While that recipe is crafting, waitTime
    /// overwrites it with the "Crafting" animation, and Update restores it once the craft ends.
    /// </summary>
    public Text potionText;
    public Text foodText;
    public Text clothText;
    public Text bagText;
    public Text stoneIngotText;
    public Text metalIngotText;
    public Text stoneMetalIngotText;
    public Text refinedWoodText;
    public Text stoneAxeText;
    public Text woodBowText;
    public Text stoneHammerText;
    public Text woodClubText;
    public Text stoneSwordText;
    public Text stoneDaggerText;
    public Text leatherArmorText;
    public Text stoneArmorText;
    public Text metalDaggerText;
    public Text metalSwordText;
    public Text metalAxeText;
    public Text metalBowText;
    public Text metalClubText;
    public Text metalHammerText;
    public Text metalArmorText;
    public Text stoneMetalDaggerText;
    public Text stoneMetalSwordText;
    public Text stoneMetalAxeText;
    public Text stoneMetalBowText;
    public Text stoneMetalClubText;
    public Text stoneMetalHammerText;
    public Text stoneMetalArmorText;
    /// <summary>
    /// Update rebuilds this every frame as all thirty counts separated by dashed lines. Its order
    /// differs from the field declarations; for example, stone dagger comes before stone axe. A new
    /// item needs its own entry in this string as well as in Save and Load.
    /// </summary>
    public Text summaryItemsText;
    //requirement section
    //potion
    public int herbsReqPotion;
    //food
    public int meatReqFood;
    /// <summary>
    /// Each XReqY field is how many X one Y consumes. Food needs all three of meat, salt and bone
    /// from gatherHandler, so with Load's defaults of 2, 2 and 2 one food costs six raw items.
    /// </summary>
    public int saltReqFood;
    public int boneReqFood;
    //cloth
    public int animalHideReqCloth;
    //bag
    public int clothReqBag;
    //stoneIngot
    public int stoneReqStoneIngot;
    //metalIngot
    public int metalReqMetalIngot;
    //stone metal ingot
    public int stoneIngotReqStoneMetalIngot;
    /// <summary>
    /// Stone metal ingots draw on the crafted stoneIngotQty and metalIngotQty, not the raw pools.
    /// With the defaults of 5 and 5, and each ingot costing 5 raw, one stone metal ingot costs 25
    /// stone and 25 metal in all.
    /// </summary>
    public int metalIngotReqStoneMetalIngot;
    //refinedWood
    public int woodReqRefinedWood;
    //stonedagger
    public int stoneIngotReqStoneDagger;
    /// <summary>
    /// Stone dagger, sword, axe and hammer each take stone ingots and refined wood, both counted in
    /// this class. The dagger's defaults are 2 and 2; the other three default to 3 and 3.
    /// </summary>
    public int refinedWoodReqStoneDagger;
    //stonesword
    public int stoneIngotReqStoneSword;
    public int refinedWoodReqStoneSword;
    //stoneaxe
    public int refinedWoodReqStoneAxe;
    public int stoneIngotReqStoneAxe;
    //woodbow
    public int refinedWoodReqWoodBow;
    /// <summary>
    /// The wood bow mixes sources: refined wood comes from refinedWoodQty here and animal hide from
    /// gatherHandler.animalHideAmount.
    /// </summary>
    public int animalHideReqWoodBow;
    //woodclub
    public int refineWoodReqWoodClub;
    /// <summary>
    /// Paired with refineWoodReqWoodClub. Unlike the stone tools, the club takes raw stone from
    /// gatherHandler.stoneAmount, not stone ingots. Its refined-wood field is saved and loaded
    /// under the key "Refined Wood Req Wood Club".
    /// </summary>
    public int stoneReqWoodClub;
    //stonehammer
    public int refinedWoodReqStoneHammer;
    public int stoneIngotReqStoneHammer;
    //leatherArmor
    public int animalHideReqLeatherArmor;
    /// <summary>
    /// Leather armor takes raw hide from gatherHandler and cloth from clothQty. With the defaults,
    /// 3 hide plus 5 cloth at 2 hide each comes to 13 hide per armor.
    /// </summary>
    public int clothReqLeatherArmor;
    //stonearmor
    public int stoneIngotReqStoneArmor;
    /// <summary>
    /// Stone armor uses both raw stone and stone ingots. With defaults of 3 each and 5 stone per
    /// ingot, one armor costs 3 + 15 = 18 stone.
    /// </summary>
    public int stoneReqStoneArmor;
    //metal dagger
    public int stoneDaggerReqMetalDagger;
    /// <summary>
    /// Each metal weapon consumes crafted items only: one stone-tier weapon of the same kind, by
    /// default, plus metal ingots. The dagger defaults to 2 ingots and the others to 3.
    /// </summary>
    public int metalIngotReqMetalDagger;
    //metal sword
    public int stoneSwordReqMetalSword;
    public int metalIngotReqMetalSword;
    //metal axe
    public int stoneAxeReqMetalAxe;
    public int metalIngotReqMetalAxe;
    //metal bow
    public int woodBowReqMetalBow;
    public int metalIngotReqMetalBow;
    //metal club
    public int woodClubReqMetalClub;
    public int metalIngotReqMetalClub;
    //metal hammer
    public int stoneHammerReqMetalHammer;
    public int metalIngotReqMetalHammer;
    //metal armor
    public int metalReqMetalArmor;
    /// <summary>
    /// Metal armor takes raw metal from gatherHandler plus metal ingots and consumes no lower
    /// armor. With defaults of 3 and 3, that is 3 + 15 = 18 metal.
    /// </summary>
    public int metalIngotReqMetalArmor;
    //stone metal dagger
    public int metalDaggerReqStoneMetalDagger;
    /// <summary>
    /// The stone metal tier consumes one metal-tier item of the same kind, by default, plus stone
    /// metal ingots: 2 for the dagger and 3 for the rest.
    /// </summary>
    public int stoneMetalIngotReqStoneMetalDagger;
    //stone metal sword
    public int metalSwordReqStoneMetalSword;
    public int stoneMetalIngotReqStoneMetalSword;
    //stone metal axe
    public int metalAxeReqStoneMetalAxe;
    public int stoneMetalIngotReqStoneMetalAxe;
    //stone metal bow
    public int metalBowReqStoneMetalBow;
    public int stoneMetalIngotReqStoneMetalBow;
    //stone metal club
    public int metalClubReqStoneMetalClub;
    public int stoneMetalIngotReqStoneMetalClub;
    //stone metal hammer
    public int metalHammerReqStoneMetalHammer;
    public int stoneMetalIngotReqStoneMetalHammer;
    //stone metal armor
    public int metalArmorReqStoneMetalArmor;
    /// <summary>
    /// Stone metal armor is the one armor that consumes a lower armor, a metal armor, plus 3 stone
    /// metal ingots by default.
    /// </summary>
    public int stoneMetalIngotReqStoneMetalArmor;

    //quantity section
    public int potionQty, foodQty, clothQty, bagQty, stoneIngotQty, metalIngotQty, stoneMetalIngotQty, refinedWoodQty, stoneAxeQty, woodBowQty, stoneHammerQty, woodClubQty, stoneSwordQty, stoneDaggerQty, leatherArmorQty, stoneArmorQty, metalDaggerQty, metalSwordQty, metalAxeQty, metalBowQty, metalClubQty, metalHammerQty, metalArmorQty, stoneMetalDaggerQty, stoneMetalSwordQty, stoneMetalAxeQty, stoneMetalBowQty, stoneMetalClubQty, stoneMetalHammerQty, stoneMetalArmorQty;
    //power section
    public int potionPower, stoneDaggerPower, stoneSwordPower, stoneAxePower, woodBowPower, woodClubPower, stoneHammerPower, metalDaggerPower, metalSwordPower, metalAxePower, metalBowPower, metalClubPower, metalHammerPower, stoneMetalDaggerPower, stoneMetalSwordPower, stoneMetalAxePower, stoneMetalBowPower, stoneMetalClubPower, stoneMetalHammerPower;
    /// <summary>
    /// Armor values are added to dungeonHandler.armyDef when the armor is crafted, and the power
    /// fields above are added to armyAtk when a weapon is crafted. potionPower only appears in the
    /// potion label; no method here applies it. Load's armor defaults are 3, 6, 9 and 12.
    /// </summary>
    public int leatherArmorDef, stoneArmorDef, metalArmorDef, stoneMetalArmorDef;
    // Use this for initialization
    void Start () {

	}

    // Update is called once per frame
    void Update() {
        //potioin
        potionText.text = "Craft Potion" + "\n[" + herbsReqPotion + "] Herbs Required" + "\nHealing Power: " + potionPower;

        //food
        foodText.text = "Craft Food" + "\n[" + meatReqFood + "] Meat Required" + "\n[" + saltReqFood + "] Salt Required" + "\n[" + boneReqFood + "] Bone Required";
        //cloth
        clothText.text = "Craft Cloth" + "\n[" + animalHideReqCloth + "] Animal Hide Required";
        //bag
        bagText.text = "Craft Bag" + "\n[" + clothReqBag + "] Cloth Required";
        //stone ingots
        stoneIngotText.text = "Craft Stone Ingot" + "\n[" + stoneReqStoneIngot + "] Stone Required";
        //metal ingot
        metalIngotText.text = "Craft Metal Ingot" + "\n[" + metalReqMetalIngot + "] Metal Required";
        //stone metal ingot
        stoneMetalIngotText.text = "Craft Stone Metal Ingot" + "\n[" + stoneIngotReqStoneMetalIngot + "] Stone Ingot Required" + "\n[" + metalIngotReqStoneMetalIngot + "] Metal Ingot Required";
        //refined wood
        refinedWoodText.text = "Craft Refined Wood" + "\n[" + woodReqRefinedWood + "] Wood Required";
        //stone axe
        stoneAxeText.text = "Craft Stone Axe" + "\n[" + refinedWoodReqStoneAxe + "] Refined Wood Required" + "\n[" + stoneIngotReqStoneAxe + "] Stone Ingot Required" + "\nAttack Power: " + stoneAxePower;
        //wood bow
        woodBowText.text = "Craft Wood Bow" + "\n[" + refinedWoodReqWoodBow + "] Refined Wood Required" + "\n[" + animalHideReqWoodBow + "] Animal Hide Required" + "\nAttack Power: " + woodBowPower;
        //stone hammer
        stoneHammerText.text = "Craft Stone Hammer" + "\n[" + refinedWoodReqStoneHammer + "] Refined Wood Required" + "\n[" + stoneIngotReqStoneHammer + "] Stone Ingot Required" + "\nAttack Power: " + stoneHammerPower;
        //wood club
        woodClubText.text = "Craft Wood Club" + "\n[" + refineWoodReqWoodClub + "] Refined Wood Required" + "\n[" + stoneReqWoodClub + "] Stone Required" + "\nAttack Power: " + woodClubPower;
        //stone sword
        stoneSwordText.text = "Craft Stone Sword" + "\n[" + stoneIngotReqStoneSword + "] Stone Ingot Required" + "\n[" + refinedWoodReqStoneSword + "] Refined Wood Required" + "\nAttack Power: " + stoneSwordPower;
        //stone dagger
        stoneDaggerText.text = "Craft Stone Dagger" + "\n[" + stoneIngotReqStoneDagger + "] Stone Ingot Required" + "\n[" + refinedWoodReqStoneDagger + "] Refined Wood Required" + "\nAttack Power: " + stoneDaggerPower;
        //leather armor
        leatherArmorText.text = "Craft Leather Armor" + "\n[" + animalHideReqLeatherArmor + "] Animal Hide Required" + "\n[" + clothReqLeatherArmor + "] Cloth Required" + "\nDefense Power: " + leatherArmorDef;
        //stone armor
        stoneArmorText.text = "Craft Stone Armor" + "\n[" + stoneIngotReqStoneArmor + "] Stone Ingot Required" + "\n[" + stoneReqStoneArmor + "] Stone Required" + "\nDefense Power: " + stoneArmorDef;
        //metal dagger
        metalDaggerText.text = "Craft Metal Dagger" + "\n[" + stoneDaggerReqMetalDagger + "] Stone Dagger Required" + "\n[" + metalIngotReqMetalDagger + "] Metal Ingot Required" + "\nAttack Power: " + metalDaggerPower;
        //metal sword
        metalSwordText.text = "Craft Metal Sword" + "\n[" + stoneSwordReqMetalSword + "] Stone Sword Required" + "\n[" + metalIngotReqMetalSword + "] Metal Ingot Required" + "\nAttack Power: " + metalSwordPower;
        //metal axe
        metalAxeText.text = "Craft Metal Axe" + "\n[" + stoneAxeReqMetalAxe + "] Stone Axe Required" + "\n[" + metalIngotReqMetalAxe + "] Metal Ingot Required" + "\nAttack Power: " + metalAxePower;
        //metal bow
        metalBowText.text = "Craft Metal Bow" + "\n[" + woodBowReqMetalBow + "] Wood Bow Required" + "\n[" + metalIngotReqMetalBow + "] Metal Ingot Required" + "\nAttack Power: " + metalBowPower;
        //metal club
        metalClubText.text = "Craft Metal Club" + "\n[" + woodClubReqMetalClub + "] Wood Club Required" + "\n[" + metalIngotReqMetalClub + "] Metal Ingot Required" + "\nAttack Power: " + metalClubPower;
        //metal hammer
        metalHammerText.text = "Craft Metal Hammer" + "\n[" + stoneHammerReqMetalHammer + "] Stone Hammer Required" + "\n[" + metalIngotReqMetalHammer + "] Metal Ingot Required" + "\nAttack Power: " + metalHammerPower;
        //metal armor
        metalArmorText.text = "Craft Metal Armor" + "\n[" + metalReqMetalArmor + "] Metal Required" + "\n[" + metalIngotReqMetalArmor + "] Metal Ingot Required" + "\nDefense Power: " + metalArmorDef;
        //stone metal dagger
        stoneMetalDaggerText.text = "Craft Stone Metal Dagger" + "\n[" + metalDaggerReqStoneMetalDagger + "] Metal Dagger Required" + "\n[" + stoneMetalIngotReqStoneMetalDagger + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalDaggerPower;
        //stone metal sword
        stoneMetalSwordText.text = "Craft Stone Metal Sword" + "\n[" + metalSwordReqStoneMetalSword + "] Metal Sword Required" + "\n[" + stoneMetalIngotReqStoneMetalSword + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalSwordPower;
        //stone metal axe
        stoneMetalAxeText.text = "Craft Stone Metal Axe" + "\n[" + metalAxeReqStoneMetalAxe + "] Metal Axe Required" + "\n[" + stoneMetalIngotReqStoneMetalAxe + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalAxePower;
        //stone metal bow
        stoneMetalBowText.text = "Craft Stone Metal Bow" + "\n[" + metalBowReqStoneMetalBow + "] Metal Bow Required" + "\n[" + stoneMetalIngotReqStoneMetalBow + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalBowPower;
        //stone metal club
        stoneMetalClubText.text = "Craft Stone Metal Club" + "\n[" + metalClubReqStoneMetalClub + "] Metal Club Required" + "\n[" + stoneMetalIngotReqStoneMetalClub + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalClubPower;
        //stone metal hammer
        stoneMetalHammerText.text = "Craft Stone Metal Hammer" + "\n[" + metalHammerReqStoneMetalHammer + "] Metal Hammer Required" + "\n[" + stoneMetalIngotReqStoneMetalHammer + "] Stone Metal Ingot Required" + "\nAttack Power: " + stoneMetalHammerPower;
        //stone metal armor
        stoneMetalArmorText.text = "Craft Stone Metal Armor" + "\n[" + metalArmorReqStoneMetalArmor + "] Metal Armor Required" + "\n[" + stoneMetalIngotReqStoneMetalArmor + "] Stone Metal Ingot Required" + "\nDefense Power: " + stoneMetalArmorDef;
        //summary
        summaryItemsText.text = "Potion: " + potionQty + "\n------\n" + "Food: " + foodQty + "\n------\n" + "Cloth: " + clothQty + "\n------\n" + "Bag: " + bagQty + "\n------\n" + "Stone Ingot: " + stoneIngotQty + "\n------\n" + "Metal Ingot: " + metalIngotQty + "\n------\n" + "Stone Metal Ingot: " + stoneMetalIngotQty + "\n------\n" + "Refined Wood: " + refinedWoodQty + "\n------\n" + "Stone Dagger: " + stoneDaggerQty + "\n------\n" + "Stone Sword: " + stoneSwordQty + "\n------\n" + "Stone Axe: " + stoneAxeQty + "\n------\n" + "Wood Bow: " + woodBowQty + "\n------\n" + "Wood Club: " + woodClubQty + "\n------\n" + "Stone Hammer: " + stoneHammerQty + "\n------\n" + "Leather Armor: " + leatherArmorQty + "\n------\n" + "Stone Armor: " + stoneArmorQty + "\n------\n" + "Metal Dagger: " + metalDaggerQty + "\n------\n" + "Metal Sword: " + metalSwordQty + "\n------\n" + "Metal Axe: " + metalAxeQty + "\n------\n" + "Metal Bow: " + metalBowQty + "\n------\n" + "Metal Club: " + metalClubQty + "\n------\n" + "Metal Hammer: " + metalHammerQty + "\n------\n" + "Metal Armor: " + metalArmorQty + "\n------\n" + "Stone Metal Dagger: " + stoneMetalDaggerQty + "\n------\n" + "Stone Metal Sword: " + stoneMetalSwordQty + "\n------\n" + "Stone Metal Axe: " + stoneMetalAxeQty + "\n------\n" + "Stone Metal Bow: " + stoneMetalBowQty + "\n------\n" + "Stone Metal Club: " + stoneMetalClubQty + "\n------\n" + "Stone Metal Hammer: " + stoneMetalHammerQty + "\n------\n" + "Stone Metal Armor: " + stoneMetalArmorQty + "\n------";
    }
    /// <summary>
    /// Takes no arguments. It finds the recipe from EventSystem.current.currentSelectedGameObject,
    /// the object the UI event system currently has selected, and compares that object's tag with
    /// thirty recipe names. The ifs are independent, but the tags are all distinct and a successful
    /// craft clears canICraft before the later ifs run, so one call crafts at most one item. A
    /// click that fails every condition changes nothing.
    /// </summary>
    public void CraftClick() {
        // Its tag picks the recipe and is shown in the crafting text, so a tag must match a recipe
        // string exactly, including spaces and case. It must also carry a Button component,
        // because waitTime toggles that button.
        GameObject clickedGameOBJ = EventSystem.current.currentSelectedGameObject;
        //pot
        if (clickedGameOBJ.tag == "Potion" && canICraft == true && gatherHandler.herbAmount >= herbsReqPotion) {
            // StartCoroutine runs waitTime at once up to its first yield. By the time it returns,
            // canICraft is false, Update is paused and the label reads "Crafting Potion". The
            // count and material changes below take effect immediately; the wait is only a lock
            // and an animation. Example: herbAmount 7 and a cost of 5 leave potionQty one higher
            // and herbAmount at 2.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, potionText));
            potionQty += 1;
            gatherHandler.herbAmount -= herbsReqPotion;
        } else {
        }

        //food
        if (clickedGameOBJ.tag == "Food" && canICraft == true && gatherHandler.meatAmount >= meatReqFood && gatherHandler.saltAmount >= saltReqFood && gatherHandler.boneAmount >= boneReqFood) {
            // All three food conditions are checked before anything is deducted. Being one short
            // of any material fails the whole craft and leaves the pools untouched.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, foodText));
            foodQty += 1;
            gatherHandler.meatAmount -= meatReqFood;
            gatherHandler.saltAmount -= saltReqFood;
            gatherHandler.boneAmount -= boneReqFood;
        } else {
        }

        //cloth
        if (clickedGameOBJ.tag == "Cloth" && canICraft == true && gatherHandler.animalHideAmount >= animalHideReqCloth) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, clothText));
            clothQty += 1;
            gatherHandler.animalHideAmount -= animalHideReqCloth;
        } else {
        }

        //bag
        if (clickedGameOBJ.tag == "Bag" && canICraft == true && clothQty >= clothReqBag) {
            // Bags draw on clothQty, the cloth crafted here, not on raw hide. With defaults, a bag
            // costs 2 cloth, or 4 hide upstream.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, bagText));
            bagQty += 1;
            clothQty -= clothReqBag;
        } else {
        }
        //ingots
        //stone ingot
        if (clickedGameOBJ.tag == "Stone Ingot" && canICraft == true && gatherHandler.stoneAmount >= stoneReqStoneIngot) {
            // Example: stoneAmount 12 with a cost of 5 gives one ingot and leaves 7. A second
            // click after the lock ends leaves 2, and a third fails because 2 < 5.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneIngotText));
            stoneIngotQty += 1;
            gatherHandler.stoneAmount -= stoneReqStoneIngot;
        } else {
        }
        //metal ingot
        if (clickedGameOBJ.tag == "Metal Ingot" && canICraft == true && gatherHandler.metalAmount >= metalReqMetalIngot) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalIngotText));
            metalIngotQty += 1;
            gatherHandler.metalAmount -= metalReqMetalIngot;
        } else {
        }
        //stone metal ingot
        if (clickedGameOBJ.tag == "Stone Metal Ingot" && canICraft == true && stoneIngotQty >= stoneIngotReqStoneMetalIngot && metalIngotQty >= metalIngotReqStoneMetalIngot) {
            // Both intermediate counts are checked before either is reduced, so a short supply of
            // one kind of ingot never consumes the other.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalIngotText));
            stoneMetalIngotQty += 1;
            metalIngotQty -= metalIngotReqStoneMetalIngot;
            stoneIngotQty -= stoneIngotReqStoneMetalIngot;
        } else {
        }
        //wood section
        //refined wood
        if (clickedGameOBJ.tag == "Refined Wood" && canICraft == true && gatherHandler.woodAmount >= woodReqRefinedWood) {
            // Converts raw wood into refinedWoodQty, which feeds the stone tools, the wood bow and
            // the wood club.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, refinedWoodText));
            refinedWoodQty += 1;
            gatherHandler.woodAmount -= woodReqRefinedWood;
        } else {
        }
        //WEAPON SECTION
        //melee
        //stone dagger
        if (clickedGameOBJ.tag == "Stone Dagger" && canICraft == true && stoneIngotQty >= stoneIngotReqStoneDagger && refinedWoodQty >= refinedWoodReqStoneDagger) {
            // Every weapon block follows the same steps: start the lock, add one to the weapon,
            // deduct its materials and add its power to armyAtk. The power is added once here and
            // is not taken back when this weapon is later consumed by an upgrade.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneDaggerText));
            stoneDaggerQty += 1;
            refinedWoodQty -= refinedWoodReqStoneDagger;
            stoneIngotQty -= stoneIngotReqStoneDagger;
            // With Load's default stone dagger power of 3, each stone dagger raises armyAtk by 3.
            dungeonHandler.armyAtk += stoneDaggerPower;
        } else {
        }
        //stone sword
        if (clickedGameOBJ.tag == "Stone Sword" && canICraft == true && stoneIngotQty >= stoneIngotReqStoneSword && refinedWoodQty >= refinedWoodReqStoneSword) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneSwordText));
            stoneSwordQty += 1;
            refinedWoodQty -= refinedWoodReqStoneSword;
            stoneIngotQty -= stoneIngotReqStoneSword;
            dungeonHandler.armyAtk += stoneSwordPower;
        } else {
        }
        //stone axe
        if (clickedGameOBJ.tag == "Stone Axe" && canICraft == true && refinedWoodQty >= refinedWoodReqStoneAxe && stoneIngotQty >= stoneIngotReqStoneAxe) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneAxeText));
            stoneAxeQty += 1;
            refinedWoodQty -= refinedWoodReqStoneAxe;
            stoneIngotQty -= stoneIngotReqStoneAxe;
            dungeonHandler.armyAtk += stoneAxePower;
        } else {
        }
        //ranged
        //wood bow
        if (clickedGameOBJ.tag == "Wood Bow" && canICraft == true && refinedWoodQty >= refinedWoodReqWoodBow && gatherHandler.animalHideAmount >= animalHideReqWoodBow) {
            // The bow is the only stone-tier weapon that spends raw hide; the stone tools spend
            // only items counted here.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, woodBowText));
            woodBowQty += 1;
            refinedWoodQty -= refinedWoodReqWoodBow;
            gatherHandler.animalHideAmount -= animalHideReqWoodBow;
            dungeonHandler.armyAtk += woodBowPower;
        } else {
        }
        //wood club
        if (clickedGameOBJ.tag == "Wood Club" && canICraft == true && gatherHandler.stoneAmount >= stoneReqWoodClub && refinedWoodQty >= refineWoodReqWoodClub) {
            // The club deducts raw stone from gatherHandler, the same pool that stone ingots and
            // stone armor draw on.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, woodClubText));
            woodClubQty += 1;
            refinedWoodQty -= refineWoodReqWoodClub;
            gatherHandler.stoneAmount -= stoneReqWoodClub;
            dungeonHandler.armyAtk += woodClubPower;
        } else {
        }
        //blunt
        //stone hammer
        if (clickedGameOBJ.tag == "Stone Hammer" && canICraft == true && stoneIngotQty >= stoneIngotReqStoneHammer && refinedWoodQty >= refinedWoodReqStoneHammer) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneHammerText));
            stoneHammerQty += 1;
            refinedWoodQty -= refinedWoodReqStoneHammer;
            stoneIngotQty -= stoneIngotReqStoneHammer;
            dungeonHandler.armyAtk += stoneHammerPower;
        } else {
        }
        //leather armor
        if (clickedGameOBJ.tag == "Leather Armor" && canICraft == true && gatherHandler.animalHideAmount >= animalHideReqLeatherArmor && clothQty >= clothReqLeatherArmor) {
            // Leather armor spends raw hide and crafted cloth, then adds leatherArmorDef (default
            // 3) to armyDef.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, leatherArmorText));
            leatherArmorQty += 1;
            gatherHandler.animalHideAmount -= animalHideReqLeatherArmor;
            clothQty -= clothReqLeatherArmor;
            dungeonHandler.armyDef += leatherArmorDef;
        } else {
        }
        //stone armor
        if (clickedGameOBJ.tag == "Stone Armor" && canICraft == true && gatherHandler.stoneAmount >= stoneReqStoneArmor && stoneIngotQty >= stoneIngotReqStoneArmor) {
            // Stone armor spends raw stone and stone ingots, then adds stoneArmorDef (default 6)
            // to armyDef. It consumes no leather armor.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneArmorText));
            stoneArmorQty += 1;
            gatherHandler.stoneAmount -= stoneReqStoneArmor;
            stoneIngotQty -= stoneIngotReqStoneArmor;
            dungeonHandler.armyDef += stoneArmorDef;
        } else {
        }

        //metal section
        //melee
        //metal dagger
        if (clickedGameOBJ.tag == "Metal Dagger" && canICraft == true && metalIngotQty >= metalIngotReqMetalDagger && stoneDaggerQty >= stoneDaggerReqMetalDagger) {
            // The metal dagger consumes one stone dagger and 2 metal ingots by default.
            // stoneDaggerQty drops, but the 3 attack that stone dagger added stays in armyAtk, and
            // metalDaggerPower (default 6) is added on top, so this chain has added 9 in total.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalDaggerText));
            metalDaggerQty += 1;
            stoneDaggerQty -= stoneDaggerReqMetalDagger;
            metalIngotQty -= metalIngotReqMetalDagger;
            dungeonHandler.armyAtk += metalDaggerPower;
        } else {
        }
        //metal sword
        if (clickedGameOBJ.tag == "Metal Sword" && canICraft == true && metalIngotQty >= metalIngotReqMetalSword && stoneSwordQty >= stoneSwordReqMetalSword) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalSwordText));
            metalSwordQty += 1;
            stoneSwordQty -= stoneSwordReqMetalSword;
            metalIngotQty -= metalIngotReqMetalSword;
            dungeonHandler.armyAtk += metalSwordPower;
        } else {
        }
        //metal axe
        if (clickedGameOBJ.tag == "Metal Axe" && canICraft == true && metalIngotQty >= metalIngotReqMetalAxe && stoneAxeQty >= stoneAxeReqMetalAxe) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalAxeText));
            metalAxeQty += 1;
            stoneAxeQty -= stoneAxeReqMetalAxe;
            metalIngotQty -= metalIngotReqMetalAxe;
            dungeonHandler.armyAtk += metalAxePower;
        } else {
        }
        //ranged
        //metal bow
        if (clickedGameOBJ.tag == "Metal Bow" && canICraft == true && metalIngotQty >= metalIngotReqMetalBow && woodBowQty >= woodBowReqMetalBow) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalBowText));
            metalBowQty += 1;
            woodBowQty -= woodBowReqMetalBow;
            metalIngotQty -= metalIngotReqMetalBow;
            dungeonHandler.armyAtk += metalBowPower;
        } else {
        }
        //metal club
        if (clickedGameOBJ.tag == "Metal Club" && canICraft == true && metalIngotQty >= metalIngotReqMetalClub && woodClubQty >= woodClubReqMetalClub) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalClubText));
            metalClubQty += 1;
            woodClubQty -= woodClubReqMetalClub;
            metalIngotQty -= metalIngotReqMetalClub;
            dungeonHandler.armyAtk += metalClubPower;
        } else {
        }
        //blunt
        //metal hammer
        if (clickedGameOBJ.tag == "Metal Hammer" && canICraft == true && metalIngotQty >= metalIngotReqMetalHammer && stoneHammerQty >= stoneHammerReqMetalHammer) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalHammerText));
            metalHammerQty += 1;
            stoneHammerQty -= stoneHammerReqMetalHammer;
            metalIngotQty -= metalIngotReqMetalHammer;
            dungeonHandler.armyAtk += metalHammerPower;
        } else {
        }

        //metal armor
        if (clickedGameOBJ.tag == "Metal Armor" && canICraft == true && metalIngotQty >= metalIngotReqMetalArmor && gatherHandler.metalAmount >= metalReqMetalArmor) {
            // Metal armor checks and deducts raw metal from gatherHandler alongside metal ingots.
            // Its defense (default 9) adds to whatever armyDef earlier armor already contributed,
            // because none is consumed.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, metalArmorText));
            metalArmorQty += 1;
            gatherHandler.metalAmount -= metalReqMetalArmor;
            metalIngotQty -= metalIngotReqMetalArmor;
            dungeonHandler.armyDef += metalArmorDef;
        } else {
        }

        //stone metal section
        //melee
        //stone metal dagger
        if (clickedGameOBJ.tag == "Stone Metal Dagger" && canICraft == true && metalDaggerQty >= metalDaggerReqStoneMetalDagger && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalDagger) {
            // A stone metal dagger built from scratch with defaults has added 3 + 6 + 12 = 21 to
            // armyAtk over its three crafts, since no step subtracts the power of the item it
            // consumes.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalDaggerText));
            stoneMetalDaggerQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalDagger;
            metalDaggerQty -= metalDaggerReqStoneMetalDagger;
            dungeonHandler.armyAtk += stoneMetalDaggerPower;
        } else {
        }
        //stone metal sword
        if (clickedGameOBJ.tag == "Stone Metal Sword" && canICraft == true && metalSwordQty >= metalSwordReqStoneMetalSword && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalSword) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalSwordText));
            stoneMetalSwordQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalSword;
            metalSwordQty -= metalSwordReqStoneMetalSword;
            dungeonHandler.armyAtk += stoneMetalSwordPower;
        } else {
        }
        //stone metal axe
        if (clickedGameOBJ.tag == "Stone Metal Axe" && canICraft == true && metalAxeQty >= metalAxeReqStoneMetalAxe && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalAxe) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalAxeText));
            stoneMetalAxeQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalAxe;
            metalAxeQty -= metalAxeReqStoneMetalAxe;
            dungeonHandler.armyAtk += stoneMetalAxePower;
        } else {
        }
        //ranged
        //stone metal bow
        if (clickedGameOBJ.tag == "Stone Metal Bow" && canICraft == true && metalBowQty >= metalBowReqStoneMetalBow && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalBow) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalBowText));
            stoneMetalBowQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalBow;
            metalBowQty -= metalBowReqStoneMetalBow;
            dungeonHandler.armyAtk += stoneMetalBowPower;
        } else {
        }
        //stone metal club
        if (clickedGameOBJ.tag == "Stone Metal Club" && canICraft == true && metalClubQty >= metalClubReqStoneMetalClub && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalClub) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalClubText));
            stoneMetalClubQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalClub;
            metalClubQty -= metalClubReqStoneMetalClub;
            dungeonHandler.armyAtk += stoneMetalClubPower;
        } else {
        }
        //blunt
        //stone metal hammer
        if (clickedGameOBJ.tag == "Stone Metal Hammer" && canICraft == true && metalHammerQty >= metalHammerReqStoneMetalHammer && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalHammer) {
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalHammerText));
            stoneMetalHammerQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalHammer;
            metalHammerQty -= metalHammerReqStoneMetalHammer;
            dungeonHandler.armyAtk += stoneMetalHammerPower;
        } else {
        }
        //stone metal armor
        if (clickedGameOBJ.tag == "Stone Metal Armor" && canICraft == true && metalArmorQty >= metalArmorReqStoneMetalArmor && stoneMetalIngotQty >= stoneMetalIngotReqStoneMetalArmor) {
            // The armor chain works the same way: a metal armor (9) upgraded into stone metal
            // armor (12) leaves 21 added to armyDef.
            StartCoroutine(waitTime(craftTime, clickedGameOBJ, stoneMetalArmorText));
            stoneMetalArmorQty += 1;
            stoneMetalIngotQty -= stoneMetalIngotReqStoneMetalArmor;
            metalArmorQty -= metalArmorReqStoneMetalArmor;
            dungeonHandler.armyDef += stoneMetalArmorDef;
        } else {
        }
    }
    /// <summary>
    /// Drives the lock and the label animation for one craft. It starts inside CraftClick, so its
    /// first section runs before CraftClick continues. Four timed steps follow, then the lock is
    /// released and craftCount is raised.
    /// </summary>
    IEnumerator waitTime(float time, GameObject gameOBJ, Text descriptionText) {
        // Disabling this component stops Update, which would otherwise overwrite descriptionText
        // on the next frame and hide the animation. Unity keeps a component's coroutines running
        // while it is disabled, so this coroutine still finishes.
        enabled = false;
        // This lock is global: every recipe's condition fails until the craft ends, not only the
        // clicked one.
        canICraft = false;
        // Each step waits a quarter of the total; with craftTime 10, each WaitForSeconds lasts 2.5
        // seconds.
        float timeDivided = time / 4;
        //visually
        gameOBJ.GetComponent<Button>().interactable = false;
        // The label grows from "Crafting Potion" to "Crafting Potion." and on to three dots, one
        // step per quarter of craftTime, using the clicked object's tag as the item name.
        descriptionText.text = "Crafting " + gameOBJ.tag;
        yield return new WaitForSeconds(timeDivided);
        descriptionText.text = "Crafting " + gameOBJ.tag + ".";
        yield return new WaitForSeconds(timeDivided);
        descriptionText.text = "Crafting " + gameOBJ.tag + "..";
        yield return new WaitForSeconds(timeDivided);
        descriptionText.text = "Crafting " + gameOBJ.tag + "...";
        yield return new WaitForSeconds(timeDivided);
        // Re-enabling the button, the component and the lock all happen in the same frame, so
        // there is no moment when the button is clickable but the lock still blocks it.
        gameOBJ.GetComponent<Button>().interactable = true;
        //backend
        enabled = true;
        canICraft = true;
        // Counted only after the full wait, so crafts still in progress when Save runs are not
        // included.
        craftCount += 1;
        // Finds the object named "SoundManager" on every completion. An active object with that
        // exact name and a SoundManager component must exist.
        GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayClick2();
    }
    /// <summary>
    /// Persists everything Load reads: all costs, all thirty counts, all powers and armor values,
    /// the craft time and the craft count, ending with a flush. canICraft and the amounts held by
    /// gatherHandler and dungeonHandler are not written here. Every key string must match Load's
    /// exactly, or the saved value is ignored and the default is used.
    /// </summary>
    public void Save() {
        ZPlayerPrefs.SetInt("Herbs Req Potion", herbsReqPotion);
        ZPlayerPrefs.SetInt("Meat Req Food", meatReqFood);
        ZPlayerPrefs.SetInt("Salt Req Food", saltReqFood);
        ZPlayerPrefs.SetInt("Bone Req Food", boneReqFood);
        ZPlayerPrefs.SetInt("Animal Hide Req Cloth", animalHideReqCloth);
        ZPlayerPrefs.SetInt("Cloth Req Bag", clothReqBag);
        ZPlayerPrefs.SetInt("Stone Req Stone Ingot", stoneReqStoneIngot);
        ZPlayerPrefs.SetInt("Metal Req Metal Ingot", metalReqMetalIngot);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Metal Ingot", stoneIngotReqStoneMetalIngot);
        ZPlayerPrefs.SetInt("Metal Ingot Req Stone Metal Ingot", metalIngotReqStoneMetalIngot);
        ZPlayerPrefs.SetInt("Wood Req Refined Wood", woodReqRefinedWood);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Dagger", stoneIngotReqStoneDagger);
        ZPlayerPrefs.SetInt("Refined Wood Req Stone Dagger", refinedWoodReqStoneDagger);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Sword", stoneIngotReqStoneSword);
        ZPlayerPrefs.SetInt("Refined Wood Req Stone Sword", refinedWoodReqStoneSword);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Axe", stoneIngotReqStoneAxe);
        ZPlayerPrefs.SetInt("Refined Wood Req Stone Axe", refinedWoodReqStoneAxe);
        ZPlayerPrefs.SetInt("Animal Hide Req Wood Bow", animalHideReqWoodBow);
        ZPlayerPrefs.SetInt("Refined Wood Req Wood Bow", refinedWoodReqWoodBow);
        ZPlayerPrefs.SetInt("Refined Wood Req Wood Club", refineWoodReqWoodClub);
        ZPlayerPrefs.SetInt("Stone Req Wood Club", stoneReqWoodClub);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Hammer", stoneIngotReqStoneHammer);
        ZPlayerPrefs.SetInt("Refined Wood Req Stone Hammer", refinedWoodReqStoneHammer);
        ZPlayerPrefs.SetInt("Animal Hide Req Leather Armor", animalHideReqLeatherArmor);
        ZPlayerPrefs.SetInt("Cloth Req Leather Armor", clothReqLeatherArmor);
        ZPlayerPrefs.SetInt("Stone Ingot Req Stone Armor", stoneIngotReqStoneArmor);
        // This key uses "Required" where the other keys use "Req". Load reads the same string, so
        // a change on either side must be made on both.
        ZPlayerPrefs.SetInt("Stone Required Stone Armor", stoneReqStoneArmor);
        ZPlayerPrefs.SetInt("Stone Dagger Req Metal Dagger", stoneDaggerReqMetalDagger);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Dagger", metalIngotReqMetalDagger);
        ZPlayerPrefs.SetInt("Stone Sword Req Metal Sword", stoneSwordReqMetalSword);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Sword", metalIngotReqMetalSword);
        ZPlayerPrefs.SetInt("Stone Axe Req Metal Axe", stoneAxeReqMetalAxe);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Axe", metalIngotReqMetalAxe);
        ZPlayerPrefs.SetInt("Wood Bow Req Metal Bow", woodBowReqMetalBow);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Bow", metalIngotReqMetalBow);
        ZPlayerPrefs.SetInt("Wood Club Req Metal Club", woodClubReqMetalClub);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Club", metalIngotReqMetalClub);
        ZPlayerPrefs.SetInt("Stone Hammer Req Metal Hammer", stoneHammerReqMetalHammer);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Hammer", metalIngotReqMetalHammer);
        ZPlayerPrefs.SetInt("Metal Req Metal Armor", metalReqMetalArmor);
        ZPlayerPrefs.SetInt("Metal Ingot Req Metal Armor", metalIngotReqMetalArmor);
        ZPlayerPrefs.SetInt("Metal Dagger Req Stone Metal Dagger", metalDaggerReqStoneMetalDagger);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Dagger", stoneMetalIngotReqStoneMetalDagger);
        ZPlayerPrefs.SetInt("Metal Sword Req Stone Metal Sword", metalSwordReqStoneMetalSword);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Sword", stoneMetalIngotReqStoneMetalSword);
        ZPlayerPrefs.SetInt("Metal Axe Req Stone Metal Axe", metalAxeReqStoneMetalAxe);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Axe", stoneMetalIngotReqStoneMetalAxe);
        ZPlayerPrefs.SetInt("Metal Bow Req Stone Metal Bow", metalBowReqStoneMetalBow);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Bow", stoneMetalIngotReqStoneMetalBow);
        ZPlayerPrefs.SetInt("Metal Club Req Stone Metal Club", metalClubReqStoneMetalClub);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Club", stoneMetalIngotReqStoneMetalClub);
        ZPlayerPrefs.SetInt("Metal Hammer Req Stone Metal Hammer", metalHammerReqStoneMetalHammer);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Hammer", stoneMetalIngotReqStoneMetalHammer);
        ZPlayerPrefs.SetInt("Metal Armor Req Stone Metal Armor", metalArmorReqStoneMetalArmor);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Req Stone Metal Armor", stoneMetalIngotReqStoneMetalArmor);
        //qty section
        ZPlayerPrefs.SetInt("Potion Quantity", potionQty);
        ZPlayerPrefs.SetInt("Food Quantity", foodQty);
        ZPlayerPrefs.SetInt("Cloth Quantity", clothQty);
        ZPlayerPrefs.SetInt("Bag Quantity", bagQty);
        ZPlayerPrefs.SetInt("Stone Ingot Quantity", stoneIngotQty);
        ZPlayerPrefs.SetInt("Metal Ingot Quantity", metalIngotQty);
        ZPlayerPrefs.SetInt("Stone Metal Ingot Quantity", stoneMetalIngotQty);
        ZPlayerPrefs.SetInt("Refined Wood Quantity", refinedWoodQty);
        ZPlayerPrefs.SetInt("Stone Axe Quantity", stoneAxeQty);
        ZPlayerPrefs.SetInt("Wood Bow Quantity", woodBowQty);
        ZPlayerPrefs.SetInt("Stone Hammer Quantity", stoneHammerQty);
        ZPlayerPrefs.SetInt("Wood Club Quantity", woodClubQty);
        ZPlayerPrefs.SetInt("Stone Sword Quantity", stoneSwordQty);
        ZPlayerPrefs.SetInt("Stone Dagger Quantity", stoneDaggerQty);
        ZPlayerPrefs.SetInt("Leather Armor Quantity", leatherArmorQty);
        ZPlayerPrefs.SetInt("Stone Armor Quantity", stoneArmorQty);
        ZPlayerPrefs.SetInt("Metal Dagger Quantity", metalDaggerQty);
        ZPlayerPrefs.SetInt("Metal Sword Quantity", metalSwordQty);
        ZPlayerPrefs.SetInt("Metal Axe Quantity", metalAxeQty);
        ZPlayerPrefs.SetInt("Metal Bow Quantity", metalBowQty);
        ZPlayerPrefs.SetInt("Metal Club Quantity", metalClubQty);
        ZPlayerPrefs.SetInt("Metal Hammer Quantity", metalHammerQty);
        ZPlayerPrefs.SetInt("Metal Armor Quantity", metalArmorQty);
        ZPlayerPrefs.SetInt("Stone Metal Dagger Quantity", stoneMetalDaggerQty);
        ZPlayerPrefs.SetInt("Stone Metal Sword Quantity", stoneMetalSwordQty);
        ZPlayerPrefs.SetInt("Stone Metal Axe Quantity", stoneMetalAxeQty);
        ZPlayerPrefs.SetInt("Stone Metal Bow Quantity", stoneMetalBowQty);
        ZPlayerPrefs.SetInt("Stone Metal Club Quantity", stoneMetalClubQty);
        ZPlayerPrefs.SetInt("Stone Metal Hammer Quantity", stoneMetalHammerQty);
        ZPlayerPrefs.SetInt("Stone Metal Armor Quantity", stoneMetalArmorQty);
        //power section
        ZPlayerPrefs.SetInt("Potion Power", potionPower);
        ZPlayerPrefs.SetInt("Stone Dagger Power", stoneDaggerPower);
        ZPlayerPrefs.SetInt("Stone Sword Power", stoneSwordPower);
        ZPlayerPrefs.SetInt("Stone Axe Power", stoneAxePower);
        ZPlayerPrefs.SetInt("Wood Bow Power", woodBowPower);
        ZPlayerPrefs.SetInt("Wood Club Power", woodClubPower);
        ZPlayerPrefs.SetInt("Stone Hammer Power", stoneHammerPower);
        ZPlayerPrefs.SetInt("Metal Dagger Power", metalDaggerPower);
        ZPlayerPrefs.SetInt("Metal Sword Power", metalSwordPower);
        ZPlayerPrefs.SetInt("Metal Axe Power", metalAxePower);
        ZPlayerPrefs.SetInt("Metal Bow Power", metalBowPower);
        ZPlayerPrefs.SetInt("Metal Club Power", metalClubPower);
        ZPlayerPrefs.SetInt("Metal Hammer Power", metalHammerPower);
        ZPlayerPrefs.SetInt("Stone Metal Dagger Power", stoneMetalDaggerPower);
        ZPlayerPrefs.SetInt("Stone Metal Sword Power", stoneMetalSwordPower);
        ZPlayerPrefs.SetInt("Stone Metal Axe Power", stoneMetalAxePower);
        ZPlayerPrefs.SetInt("Stone Metal Bow Power", stoneMetalBowPower);
        ZPlayerPrefs.SetInt("Stone Metal Club Power", stoneMetalClubPower);
        ZPlayerPrefs.SetInt("Stone Metal Hammer Power", stoneMetalHammerPower);
        ZPlayerPrefs.SetInt("Leather Armor Def", leatherArmorDef);
        ZPlayerPrefs.SetInt("Stone Armor Def", stoneArmorDef);
        ZPlayerPrefs.SetInt("Metal Armor Def", metalArmorDef);
        ZPlayerPrefs.SetInt("Stone Metal Armor Def", stoneMetalArmorDef);
        //settings
        ZPlayerPrefs.SetFloat("Crafting Time", craftTime);
        ZPlayerPrefs.SetInt("Craft Count", craftCount);

        // Flushes the values set above to storage in one call at the end.
        ZPlayerPrefs.Save();
    }
    /// <summary>
    /// For every key, Load reads the stored value when HasKey finds it and otherwise assigns a
    /// built-in default. Every persisted field is overwritten, so Inspector values are replaced
    /// either way. It does not recompute dungeonHandler.armyAtk or armyDef from the loaded counts.
    /// </summary>
    public void Load() {
        //requirement section
        //potion
        if(ZPlayerPrefs.HasKey("Herbs Req Potion")) {
            // A stored value is used as is, including zero; zero would make the potion free, since
            // herbAmount >= 0 always passes.
            herbsReqPotion = ZPlayerPrefs.GetInt("Herbs Req Potion");
        } else {
            // With no save, a potion costs 5 herbs.
            herbsReqPotion = 5;
        }
        //food
        if (ZPlayerPrefs.HasKey("Meat Req Food")) {
            meatReqFood = ZPlayerPrefs.GetInt("Meat Req Food");
        } else {
            // Food defaults to 2 meat, 2 salt and 2 bone per unit.
            meatReqFood = 2;
            
        }
        if (ZPlayerPrefs.HasKey("Salt Req Food")) {
            saltReqFood = ZPlayerPrefs.GetInt("Salt Req Food");
        } else {
            saltReqFood = 2;
        }
        if (ZPlayerPrefs.HasKey("Bone Req Food")) {
            boneReqFood = ZPlayerPrefs.GetInt("Bone Req Food");
        } else {
            boneReqFood = 2;
        }
        //cloth
        if (ZPlayerPrefs.HasKey("Animal Hide Req Cloth")) {
            animalHideReqCloth = ZPlayerPrefs.GetInt("Animal Hide Req Cloth");
        } else {
            // Cloth defaults to 2 hide, and a bag to 2 cloth.
            animalHideReqCloth = 2;
        }
        //bag
        if (ZPlayerPrefs.HasKey("Cloth Req Bag")) {
            clothReqBag = ZPlayerPrefs.GetInt("Cloth Req Bag");
        } else {
            clothReqBag = 2;
        }
        //ingots
        //stone
        if (ZPlayerPrefs.HasKey("Stone Req Stone Ingot")) {
            stoneReqStoneIngot = ZPlayerPrefs.GetInt("Stone Req Stone Ingot");
        } else {
            // Both basic ingots default to 5 raw units each.
            stoneReqStoneIngot = 5;
        }
        //metal
        if (ZPlayerPrefs.HasKey("Metal Req Metal Ingot")) {
            metalReqMetalIngot = ZPlayerPrefs.GetInt("Metal Req Metal Ingot");
        } else {
            metalReqMetalIngot = 5;
        }
        //stone metal
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Metal Ingot")) {
            stoneIngotReqStoneMetalIngot = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Metal Ingot");
        } else {
            // Stone metal ingots default to 5 stone ingots plus 5 metal ingots.
            stoneIngotReqStoneMetalIngot = 5;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Stone Metal Ingot")) {
            metalIngotReqStoneMetalIngot = ZPlayerPrefs.GetInt("Metal Ingot Req Stone Metal Ingot");
        } else {
            metalIngotReqStoneMetalIngot = 5;
        }
        //refinedWood
        if (ZPlayerPrefs.HasKey("Wood Req Refined Wood")) {
            woodReqRefinedWood = ZPlayerPrefs.GetInt("Wood Req Refined Wood");
        } else {
            // Refined wood defaults to 5 raw wood per unit.
            woodReqRefinedWood = 5;
        }
        //weapon section
        //melee
        //stone dagger
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Dagger")) {
            stoneIngotReqStoneDagger = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Dagger");
        } else {
            // The dagger is the cheap stone weapon: 2 stone ingots and 2 refined wood. The sword,
            // axe and hammer default to 3 and 3.
            stoneIngotReqStoneDagger = 2;
        }
        if (ZPlayerPrefs.HasKey("Refined Wood Req Stone Dagger")) {
            refinedWoodReqStoneDagger = ZPlayerPrefs.GetInt("Refined Wood Req Stone Dagger");
        } else {
            refinedWoodReqStoneDagger = 2;
        }
        //stone sword
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Sword")) {
            stoneIngotReqStoneSword = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Sword");
        } else {
            stoneIngotReqStoneSword = 3;
        }
        if (ZPlayerPrefs.HasKey("Refined Wood Req Stone Sword")) {
            refinedWoodReqStoneSword = ZPlayerPrefs.GetInt("Refined Wood Req Stone Sword");
        } else {
            refinedWoodReqStoneSword = 3;
        }
        //stone axe
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Axe")) {
            stoneIngotReqStoneAxe = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Axe");
        } else {
            stoneIngotReqStoneAxe = 3;
        }
        if (ZPlayerPrefs.HasKey("Refined Wood Req Stone Axe")) {
            refinedWoodReqStoneAxe = ZPlayerPrefs.GetInt("Refined Wood Req Stone Axe");
        } else {
            refinedWoodReqStoneAxe = 3;
        }
        //ranged
        //wood bow
        if (ZPlayerPrefs.HasKey("Animal Hide Req Wood Bow")) {
            animalHideReqWoodBow = ZPlayerPrefs.GetInt("Animal Hide Req Wood Bow");
        } else {
            // The wood bow defaults to 3 hide and 3 refined wood.
            animalHideReqWoodBow = 3;
        }
        if (ZPlayerPrefs.HasKey("Refined Wood Req Wood Bow")) {
            refinedWoodReqWoodBow = ZPlayerPrefs.GetInt("Refined Wood Req Wood Bow");
        } else {
            refinedWoodReqWoodBow = 3;
        }
        //wood club
        if (ZPlayerPrefs.HasKey("Refined Wood Req Wood Club")) {
            refineWoodReqWoodClub = ZPlayerPrefs.GetInt("Refined Wood Req Wood Club");
        } else {
            // The wood club defaults to 3 refined wood and 3 raw stone.
            refineWoodReqWoodClub = 3;
        }
        if (ZPlayerPrefs.HasKey("Stone Req Wood Club")) {
            stoneReqWoodClub = ZPlayerPrefs.GetInt("Stone Req Wood Club");
        } else {
            stoneReqWoodClub = 3;
        }
        //blunt
        //stone hammer
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Hammer")) {
            stoneIngotReqStoneHammer = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Hammer");
        } else {
            stoneIngotReqStoneHammer = 3;
        }
        if (ZPlayerPrefs.HasKey("Refined Wood Req Stone Hammer")) {
            refinedWoodReqStoneHammer = ZPlayerPrefs.GetInt("Refined Wood Req Stone Hammer");
        } else {
            refinedWoodReqStoneHammer = 3;
        }
        //armor section
        //leather
        if (ZPlayerPrefs.HasKey("Animal Hide Req Leather Armor")) {
            animalHideReqLeatherArmor = ZPlayerPrefs.GetInt("Animal Hide Req Leather Armor");
        } else {
            // Leather armor defaults to 3 hide and 5 cloth.
            animalHideReqLeatherArmor = 3;
        }
        if (ZPlayerPrefs.HasKey("Cloth Req Leather Armor")) {
            clothReqLeatherArmor = ZPlayerPrefs.GetInt("Cloth Req Leather Armor");
        } else {
            clothReqLeatherArmor = 5;
        }
        //stone
        if (ZPlayerPrefs.HasKey("Stone Ingot Req Stone Armor")) {
            stoneIngotReqStoneArmor = ZPlayerPrefs.GetInt("Stone Ingot Req Stone Armor");
        } else {
            stoneIngotReqStoneArmor = 3;
        }
        if (ZPlayerPrefs.HasKey("Stone Required Stone Armor")) {
            stoneReqStoneArmor = ZPlayerPrefs.GetInt("Stone Required Stone Armor");
        } else {
            // Stone armor defaults to 3 stone ingots and 3 raw stone.
            stoneReqStoneArmor = 3;
        }
        //metal section
        //melee
        //metal dagger
        if (ZPlayerPrefs.HasKey("Stone Dagger Req Metal Dagger")) {
            stoneDaggerReqMetalDagger = ZPlayerPrefs.GetInt("Stone Dagger Req Metal Dagger");
        } else {
            // Each metal upgrade consumes 1 lower-tier item by default; only the ingot cost
            // varies, with 2 for the dagger and 3 for the others.
            stoneDaggerReqMetalDagger = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Dagger")) {
            metalIngotReqMetalDagger = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Dagger");
        } else {
            metalIngotReqMetalDagger = 2;
        }
        //metal sword
        if (ZPlayerPrefs.HasKey("Stone Sword Req Metal Sword")) {
            stoneSwordReqMetalSword = ZPlayerPrefs.GetInt("Stone Sword Req Metal Sword");
        } else {
            stoneSwordReqMetalSword = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Sword")) {
            metalIngotReqMetalSword = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Sword");
        } else {
            metalIngotReqMetalSword = 3;
        }
        //metal axe
        if (ZPlayerPrefs.HasKey("Stone Axe Req Metal Axe")) {
            stoneAxeReqMetalAxe = ZPlayerPrefs.GetInt("Stone Axe Req Metal Axe");
        } else {
            stoneAxeReqMetalAxe = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Axe")) {
            metalIngotReqMetalAxe = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Axe");
        } else {
            metalIngotReqMetalAxe = 3;
        }
        //ranged
        //metal bow
        if (ZPlayerPrefs.HasKey("Wood Bow Req Metal Bow")) {
            woodBowReqMetalBow = ZPlayerPrefs.GetInt("Wood Bow Req Metal Bow");
        } else {
            woodBowReqMetalBow = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Bow")) {
            metalIngotReqMetalBow = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Bow");
        } else {
            metalIngotReqMetalBow = 3;
        }
        //metal club
        if (ZPlayerPrefs.HasKey("Wood Club Req Metal Club")) {
            woodClubReqMetalClub = ZPlayerPrefs.GetInt("Wood Club Req Metal Club");
        } else {
            woodClubReqMetalClub = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Club")) {
            metalIngotReqMetalClub = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Club");
        } else {
            metalIngotReqMetalClub = 3;
        }
        //blunt
        //metal hammer
        if (ZPlayerPrefs.HasKey("Stone Hammer Req Metal Hammer")) {
            stoneHammerReqMetalHammer = ZPlayerPrefs.GetInt("Stone Hammer Req Metal Hammer");
        } else {
            stoneHammerReqMetalHammer = 1;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Hammer")) {
            metalIngotReqMetalHammer = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Hammer");
        } else {
            metalIngotReqMetalHammer = 3;
        }
        //metal armor
        if (ZPlayerPrefs.HasKey("Metal Req Metal Armor")) {
            metalReqMetalArmor = ZPlayerPrefs.GetInt("Metal Req Metal Armor");
        } else {
            // Metal armor defaults to 3 raw metal and 3 metal ingots.
            metalReqMetalArmor = 3;
        }
        if (ZPlayerPrefs.HasKey("Metal Ingot Req Metal Armor")) {
            metalIngotReqMetalArmor = ZPlayerPrefs.GetInt("Metal Ingot Req Metal Armor");
        } else {
            metalIngotReqMetalArmor = 3;
        } 
        //stone metal section
        //melee
        //stone metal dagger
        if (ZPlayerPrefs.HasKey("Metal Dagger Req Stone Metal Dagger")) {
            metalDaggerReqStoneMetalDagger = ZPlayerPrefs.GetInt("Metal Dagger Req Stone Metal Dagger");
        } else {
            // Stone metal upgrades likewise default to 1 metal-tier item, plus 2 stone metal
            // ingots for the dagger and 3 for the rest.
            metalDaggerReqStoneMetalDagger = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Dagger")) {
            stoneMetalIngotReqStoneMetalDagger = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Dagger");
        } else {
            stoneMetalIngotReqStoneMetalDagger = 2;
        }
        //stone metal sword
        if (ZPlayerPrefs.HasKey("Metal Sword Req Stone Metal Sword")) {
            metalSwordReqStoneMetalSword = ZPlayerPrefs.GetInt("Metal Sword Req Stone Metal Sword");
        } else {
            metalSwordReqStoneMetalSword = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Sword")) {
            stoneMetalIngotReqStoneMetalSword = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Sword");
        } else {
            stoneMetalIngotReqStoneMetalSword = 3;
        }
        //stone metal axe
        if (ZPlayerPrefs.HasKey("Metal Axe Req Stone Metal Axe")) {
            metalAxeReqStoneMetalAxe = ZPlayerPrefs.GetInt("Metal Axe Req Stone Metal Axe");
        } else {
            metalAxeReqStoneMetalAxe = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Axe")) {
            stoneMetalIngotReqStoneMetalAxe = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Axe");
        } else {
            stoneMetalIngotReqStoneMetalAxe = 3;
        }
        //stone metal bow
        if (ZPlayerPrefs.HasKey("Metal Bow Req Stone Metal Bow")) {
            metalBowReqStoneMetalBow = ZPlayerPrefs.GetInt("Metal Bow Req Stone Metal Bow");
        } else {
            metalBowReqStoneMetalBow = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Bow")) {
            stoneMetalIngotReqStoneMetalBow = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Bow");
        } else {
            stoneMetalIngotReqStoneMetalBow = 3;
        }
        //stone metal club
        if (ZPlayerPrefs.HasKey("Metal Club Req Stone Metal Club")) {
            metalClubReqStoneMetalClub = ZPlayerPrefs.GetInt("Metal Club Req Stone Metal Club");
        } else {
            metalClubReqStoneMetalClub = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Club")) {
            stoneMetalIngotReqStoneMetalClub = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Club");
        } else {
            stoneMetalIngotReqStoneMetalClub = 3;
        }
        //stone metal hammer
        if (ZPlayerPrefs.HasKey("Metal Hammer Req Stone Metal Hammer")) {
            metalHammerReqStoneMetalHammer = ZPlayerPrefs.GetInt("Metal Hammer Req Stone Metal Hammer");
        } else {
            metalHammerReqStoneMetalHammer = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Hammer")) {
            stoneMetalIngotReqStoneMetalHammer = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Hammer");
        } else {
            stoneMetalIngotReqStoneMetalHammer = 3;
        }
        //stone metal armor
        if (ZPlayerPrefs.HasKey("Metal Armor Req Stone Metal Armor")) {
            metalArmorReqStoneMetalArmor = ZPlayerPrefs.GetInt("Metal Armor Req Stone Metal Armor");
        } else {
            metalArmorReqStoneMetalArmor = 1;
        }
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Req Stone Metal Armor")) {
            stoneMetalIngotReqStoneMetalArmor = ZPlayerPrefs.GetInt("Stone Metal Ingot Req Stone Metal Armor");
        } else {
            stoneMetalIngotReqStoneMetalArmor = 3;
        }
        //Qty
        //item qty
        //potion
        if (ZPlayerPrefs.HasKey("Potion Quantity")) {
            potionQty = ZPlayerPrefs.GetInt("Potion Quantity");
        } else {
            // The only count with a nonzero default: a player with no save starts with one potion,
            // and every other item starts at 0.
            potionQty = 1;
        }
        //food
        if (ZPlayerPrefs.HasKey("Food Quantity")) {
            foodQty = ZPlayerPrefs.GetInt("Food Quantity");
        } else {
            foodQty = 0;
        }
        //cloth
        if (ZPlayerPrefs.HasKey("Cloth Quantity")) {
            clothQty = ZPlayerPrefs.GetInt("Cloth Quantity");
        } else {
            clothQty = 0;
        }
        //bag
        if (ZPlayerPrefs.HasKey("Bag Quantity")) {
            bagQty = ZPlayerPrefs.GetInt("Bag Quantity");
        } else {
            bagQty = 0;
        }
        //ingots
        //stone
        if (ZPlayerPrefs.HasKey("Stone Ingot Quantity")) {
            stoneIngotQty = ZPlayerPrefs.GetInt("Stone Ingot Quantity");
        } else {
            stoneIngotQty = 0;
        }
        //metal
        if (ZPlayerPrefs.HasKey("Metal Ingot Quantity")) {
            metalIngotQty = ZPlayerPrefs.GetInt("Metal Ingot Quantity");
        } else {
            metalIngotQty = 0;
        }
        //stone metal
        if (ZPlayerPrefs.HasKey("Stone Metal Ingot Quantity")) {
            stoneMetalIngotQty = ZPlayerPrefs.GetInt("Stone Metal Ingot Quantity");
        } else {
            stoneMetalIngotQty = 0;
        }
        //refined wood
        if (ZPlayerPrefs.HasKey("Refined Wood Quantity")) {
            refinedWoodQty = ZPlayerPrefs.GetInt("Refined Wood Quantity");
        } else {
            refinedWoodQty = 0;
        }
        //stone axe
        if (ZPlayerPrefs.HasKey("Stone Axe Quantity")) {
            stoneAxeQty = ZPlayerPrefs.GetInt("Stone Axe Quantity");
        } else {
            stoneAxeQty = 0;
        }
        //ranged weapons
        //wood bow
        if (ZPlayerPrefs.HasKey("Wood Bow Quantity")) {
            woodBowQty = ZPlayerPrefs.GetInt("Wood Bow Quantity");
        } else {
            woodBowQty = 0;
        }
        //blunt weapons
        //stone hammer
        if (ZPlayerPrefs.HasKey("Stone Hammer Quantity")) {
            stoneHammerQty = ZPlayerPrefs.GetInt("Stone Hammer Quantity");
        } else {
            stoneHammerQty = 0;
        }
        //wood club
        if (ZPlayerPrefs.HasKey("Wood Club Quantity")) {
            woodClubQty = ZPlayerPrefs.GetInt("Wood Club Quantity");
        } else {
            woodClubQty = 0;
        }
        //stone weapon
        //stone sword
        if (ZPlayerPrefs.HasKey("Stone Sword Quantity")) {
            stoneSwordQty = ZPlayerPrefs.GetInt("Stone Sword Quantity");
        } else {
            stoneSwordQty = 0;
        }
        //stone dagger
        if (ZPlayerPrefs.HasKey("Stone Dagger Quantity")) {
            stoneDaggerQty = ZPlayerPrefs.GetInt("Stone Dagger Quantity");
        } else {
            stoneDaggerQty = 0;
        }
        //armor section
        //leather
        if (ZPlayerPrefs.HasKey("Leather Armor Quantity")) {
            leatherArmorQty = ZPlayerPrefs.GetInt("Leather Armor Quantity");
        } else {
            leatherArmorQty = 0;
        }
        //stone
        if (ZPlayerPrefs.HasKey("Stone Armor Quantity")) {
            stoneArmorQty = ZPlayerPrefs.GetInt("Stone Armor Quantity");
        } else {
            stoneArmorQty = 0;
        }
        //metal weapons
        //melee weapons
        //metal dagger
        if (ZPlayerPrefs.HasKey("Metal Dagger Quantity")) {
            metalDaggerQty = ZPlayerPrefs.GetInt("Metal Dagger Quantity");
        } else {
            metalDaggerQty = 0;
        }
        //metal sword
        if (ZPlayerPrefs.HasKey("Metal Sword Quantity")) {
            metalSwordQty = ZPlayerPrefs.GetInt("Metal Sword Quantity");
        } else {
            metalSwordQty = 0;
        }
        //metal axe
        if (ZPlayerPrefs.HasKey("Metal Axe Quantity")) {
            metalAxeQty = ZPlayerPrefs.GetInt("Metal Axe Quantity");
        } else {
            metalAxeQty = 0;
        }
        //ranged
        //metal bow
        if (ZPlayerPrefs.HasKey("Metal Bow Quantity")) {
            metalBowQty = ZPlayerPrefs.GetInt("Metal Bow Quantity");
        } else {
            metalBowQty = 0;
        }
        //weapons
        //metal club
        if (ZPlayerPrefs.HasKey("Metal Club Quantity")) {
            metalClubQty = ZPlayerPrefs.GetInt("Metal Club Quantity");
        } else {
            metalClubQty = 0;
        }
        //metal hammer
        if (ZPlayerPrefs.HasKey("Metal Hammer Quantity")) {
            metalHammerQty = ZPlayerPrefs.GetInt("Metal Hammer Quantity");
        } else {
            metalHammerQty = 0;
        }
        //metal armor
        if (ZPlayerPrefs.HasKey("Metal Armor Quantity")) {
            metalArmorQty = ZPlayerPrefs.GetInt("Metal Armor Quantity");
        } else {
            metalArmorQty = 0;
        }
        //stone metal weapons
        //melee
        //stone metal dagger
        if (ZPlayerPrefs.HasKey("Stone Metal Dagger Quantity")) {
            stoneMetalDaggerQty = ZPlayerPrefs.GetInt("Stone Metal Dagger Quantity");
        } else {
            stoneMetalDaggerQty = 0;
        }
        //stone metal sword
        if (ZPlayerPrefs.HasKey("Stone Metal Sword Quantity")) {
            stoneMetalSwordQty = ZPlayerPrefs.GetInt("Stone Metal Sword Quantity");
        } else {
            stoneMetalSwordQty = 0;
        }
        //stone metal axe
        if (ZPlayerPrefs.HasKey("Stone Metal Axe Quantity")) {
            stoneMetalAxeQty = ZPlayerPrefs.GetInt("Stone Metal Axe Quantity");
        } else {
            stoneMetalAxeQty = 0;
        }
        //ranged
        //stone metal bow
        if (ZPlayerPrefs.HasKey("Stone Metal Bow Quantity")) {
            stoneMetalBowQty = ZPlayerPrefs.GetInt("Stone Metal Bow Quantity");
        } else {
            stoneMetalBowQty = 0;
        }
        //blunt
        if (ZPlayerPrefs.HasKey("Stone Metal Club Quantity")) {
            stoneMetalClubQty = ZPlayerPrefs.GetInt("Stone Metal Club Quantity");
        } else {
            stoneMetalClubQty = 0;
        }
        //armor section
        //stone metal armor
        if (ZPlayerPrefs.HasKey("Stone Metal Armor Quantity")) {
            // Stone metal armor is loaded before the hammer here, unlike the order in Save. Each
            // key is read on its own, so the order has no effect.
            stoneMetalArmorQty = ZPlayerPrefs.GetInt("Stone Metal Armor Quantity");
        } else {
            stoneMetalArmorQty = 0;
        }
        //stone metal hammer
        if (ZPlayerPrefs.HasKey("Stone Metal Hammer Quantity")) {
            stoneMetalHammerQty = ZPlayerPrefs.GetInt("Stone Metal Hammer Quantity");
        } else {
            stoneMetalHammerQty = 0;
        }
        //power section
        //potion
        if (ZPlayerPrefs.HasKey("Potion Power")) {
            potionPower = ZPlayerPrefs.GetInt("Potion Power");
        } else {
            // Potion power defaults to 2; it appears only in the potion label.
            potionPower = 2;
        }
        //stone dagger
        if (ZPlayerPrefs.HasKey("Stone Dagger Power")) {
            stoneDaggerPower = ZPlayerPrefs.GetInt("Stone Dagger Power");
        } else {
            // Weapon attack defaults roughly double per tier: the dagger goes 3, 6, 12; the stone
            // sword, axe and hammer start at 4; the wood bow and club start at 2; every other
            // metal weapon is 8 and every other stone metal weapon is 16.
            stoneDaggerPower = 3;
        }

        //stone sword
        if (ZPlayerPrefs.HasKey("Stone Sword Power")) {
            stoneSwordPower = ZPlayerPrefs.GetInt("Stone Sword Power");
        } else {
            stoneSwordPower = 4;
        }
        //stone axe
        if (ZPlayerPrefs.HasKey("Stone Axe Power")) {
            stoneAxePower = ZPlayerPrefs.GetInt("Stone Axe Power");
        } else {
            stoneAxePower = 4;
        }
        //wood bow
        if (ZPlayerPrefs.HasKey("Wood Bow Power")) {
            woodBowPower = ZPlayerPrefs.GetInt("Wood Bow Power");
        } else {
            woodBowPower = 2;
        }
        //wood club
        if (ZPlayerPrefs.HasKey("Wood Club Power")) {
            woodClubPower = ZPlayerPrefs.GetInt("Wood Club Power");
        } else {
            woodClubPower = 2;
        }
        //stone hammer
        if (ZPlayerPrefs.HasKey("Stone Hammer Power")) {
            stoneHammerPower = ZPlayerPrefs.GetInt("Stone Hammer Power");
        } else {
            stoneHammerPower = 4;
        }
        //metal dagger
        if (ZPlayerPrefs.HasKey("Metal Dagger Power")) {
            metalDaggerPower = ZPlayerPrefs.GetInt("Metal Dagger Power");
        } else {
            metalDaggerPower = 6;
        }
        //metal sword
        if (ZPlayerPrefs.HasKey("Metal Sword Power")) {
            metalSwordPower = ZPlayerPrefs.GetInt("Metal Sword Power");
        } else {
            metalSwordPower = 8;
        }
        //metal axe
        if (ZPlayerPrefs.HasKey("Metal Axe Power")) {
            metalAxePower = ZPlayerPrefs.GetInt("Metal Axe Power");
        } else {
            metalAxePower = 8;
        }
        //metal bow
        if (ZPlayerPrefs.HasKey("Metal Bow Power")) {
            metalBowPower = ZPlayerPrefs.GetInt("Metal Bow Power");
        } else {
            metalBowPower = 8;
        }
        //metal club
        if (ZPlayerPrefs.HasKey("Metal Club Power")) {
            metalClubPower = ZPlayerPrefs.GetInt("Metal Club Power");
        } else {
            metalClubPower = 8;
        }
        //metal hammer
        if (ZPlayerPrefs.HasKey("Metal Hammer Power")) {
            metalHammerPower = ZPlayerPrefs.GetInt("Metal Hammer Power");
        } else {
            metalHammerPower = 8;
        }
        //stone metal dagger
        if (ZPlayerPrefs.HasKey("Stone Metal Dagger Power")) {
            stoneMetalDaggerPower = ZPlayerPrefs.GetInt("Stone Metal Dagger Power");
        } else {
            // The stone metal dagger defaults to 12, below the 16 of the other stone metal
            // weapons, matching its lower ingot cost.
            stoneMetalDaggerPower = 12;
        }
        //stone metal sword
        if (ZPlayerPrefs.HasKey("Stone Metal Sword Power")) {
            stoneMetalSwordPower = ZPlayerPrefs.GetInt("Stone Metal Sword Power");
        } else {
            stoneMetalSwordPower = 16;
        }
        //stone metal axe
        if (ZPlayerPrefs.HasKey("Stone Metal Axe Power")) {
            stoneMetalAxePower = ZPlayerPrefs.GetInt("Stone Metal Axe Power");
        } else {
            stoneMetalAxePower = 16;
        }
        //stone metal bow
        if (ZPlayerPrefs.HasKey("Stone Metal Bow Power")) {
            stoneMetalBowPower = ZPlayerPrefs.GetInt("Stone Metal Bow Power");
        } else {
            stoneMetalBowPower = 16;
        }
        //stone metal club
        if (ZPlayerPrefs.HasKey("Stone Metal Club Power")) {
            stoneMetalClubPower = ZPlayerPrefs.GetInt("Stone Metal Club Power");
        } else {
            stoneMetalClubPower = 16;
        }
        //stone metal hammer
        if (ZPlayerPrefs.HasKey("Stone Metal Hammer Power")) {
            stoneMetalHammerPower = ZPlayerPrefs.GetInt("Stone Metal Hammer Power");
        } else {
            stoneMetalHammerPower = 16;
        }
        //armor section
        //leather
        if (ZPlayerPrefs.HasKey("Leather Armor Def")) {
            leatherArmorDef = ZPlayerPrefs.GetInt("Leather Armor Def");
        } else {
            // Armor defense defaults climb by 3 per tier: leather 3, stone 6, metal 9, stone metal
            // 12.
            leatherArmorDef = 3;
        }
        //stone
        if (ZPlayerPrefs.HasKey("Stone Armor Def")) {
            stoneArmorDef = ZPlayerPrefs.GetInt("Stone Armor Def");
        } else {
            stoneArmorDef = 6;
        }
        //metal armor
        if (ZPlayerPrefs.HasKey("Metal Armor Def")) {
            metalArmorDef = ZPlayerPrefs.GetInt("Metal Armor Def");
        } else {
            metalArmorDef = 9;
        }
        //stone metal
        if (ZPlayerPrefs.HasKey("Stone Metal Armor Def")) {
            stoneMetalArmorDef = ZPlayerPrefs.GetInt("Stone Metal Armor Def");
        } else {
            stoneMetalArmorDef = 12;
        }
        //settings

        if (ZPlayerPrefs.HasKey("Crafting Time")) {
            craftTime = ZPlayerPrefs.GetFloat("Crafting Time");
        } else {
            // With no stored value, a craft locks for 10 seconds, shown as four 2.5-second
            // animation steps.
            craftTime = 10.00f;
        }
        if (ZPlayerPrefs.HasKey("Craft Count")) {
            craftCount = ZPlayerPrefs.GetInt("Craft Count");
        } else {
            // A missing key resets the count of completed crafts to 0.
            craftCount = 0;
        }
    }
}
