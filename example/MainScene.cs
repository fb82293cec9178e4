// Builds MainScene in code, in place of Unity's scene file and inspector: one object per script,
// the panels and buttons the scripts look up or are clicked from, and the fields the inspector sets.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MainScene
{
    /// <summary>
    /// Each resource becomes a gather button whose name and tag are this word, so "click Wood"
    /// reaches it.
    /// </summary>
    static readonly string[] Resources = { "Wood", "Animal Hide", "Stone", "Herb", "Water", "Bone", "Meat", "Salt", "Metal" };
    static readonly string[] Recipes =
    {
        "Potion", "Food", "Cloth", "Bag", "Stone Ingot", "Metal Ingot", "Stone Metal Ingot", "Refined Wood",
        "Stone Dagger", "Stone Sword", "Stone Axe", "Wood Bow", "Wood Club", "Stone Hammer", "Leather Armor", "Stone Armor",
        "Metal Dagger", "Metal Sword", "Metal Axe", "Metal Bow", "Metal Club", "Metal Hammer", "Metal Armor",
        "Stone Metal Dagger", "Stone Metal Sword", "Stone Metal Axe", "Stone Metal Bow", "Stone Metal Club", "Stone Metal Hammer", "Stone Metal Armor",
    };
    /// <summary>
    /// The train lists are filled in this order, so index 6 is Explorer, the index the tests use
    /// for armyCount[6].
    /// </summary>
    static readonly string[] Units = { "Soldier", "Archer", "Spearman", "Axeman", "Knight", "Mage", "Explorer" };
    /// <summary>
    /// The order matters: the loop below takes the entries from index 3 on as the self-gather
    /// upgrades with a label each.
    /// </summary>
    static readonly string[] Upgrades =
    {
        "Decrease Gathering Time", "Decrease Crafting Time", "Increase Village Size", "Self Gather Meat", "Self Gather Animal Hide",
        "Self Gather Bone", "Self Gather Herbs", "Self Gather Water", "Self Gather Salt", "Self Gather Stone", "Self Gather Metal", "Self Gather Wood",
    };
    /// <summary>
    /// One AudioSource child is added per name, and gameSFX keeps this order.
    /// </summary>
    static readonly string[] Sounds = { "Attack", "Potion", "Upgrade", "Monster Death", "Game Over", "Click", "Click 2", "Error" };

    public static void Build()
    {
        // Each panel is a root object that Panel makes inactive, so its buttons and texts stay off
        // screen and unclickable until it is opened.
        GameObject shopPanel = Panel("Shop");
        GameObject dungeonPanel = Panel("Dungeon");
        GameObject menuPanel = Panel("Menu");
        GameObject rewardPanel = Panel("Reward");
        GameObject gameOverPanel = Panel("Game Over");

        // SaveLoad comes first, so that its Start loads the game before ExpeditionHandler's Start
        // reads consumeResourceTime.
        SaveLoad saveLoad = Script<SaveLoad>();
        // Each script sits on a root object named after its type, which is how
        // GameObject.Find(typeof(T).Name) reaches it.
        GameHandler game = Script<GameHandler>();
        GatherHandler gather = Script<GatherHandler>();
        CraftHandler craft = Script<CraftHandler>();
        TrainHandler train = Script<TrainHandler>();
        ShopHandler shop = Script<ShopHandler>();
        ExpeditionHandler expedition = Script<ExpeditionHandler>();
        DungeonHandler dungeon = Script<DungeonHandler>();
        SoundManager sound = Script<SoundManager>();
        // Set before Texts runs, so Texts skips this field and the reward text lives under the
        // reward panel, seen only while that panel is open.
        expedition.rewardText = Label(rewardPanel, "rewardText");
        // These scripts' texts go under their own always-active objects, while the shop's and
        // dungeon's go under their panels.
        foreach (MonoBehaviour script in new MonoBehaviour[] { saveLoad, game, gather, craft, train, expedition }) Texts(script, script.gameObject);
        Texts(shop, shopPanel);
        Texts(dungeon, dungeonPanel);
        saveLoad.saveText.text = "Game Saved";
        // The save notice starts hidden.
        saveLoad.saveText.gameObject.SetActive(false);

        saveLoad.gameHandler = game;
        saveLoad.gatherHandler = gather;
        saveLoad.craftHandler = craft;
        saveLoad.shopHandler = shop;
        saveLoad.trainHandler = train;
        saveLoad.expeditionHandler = expedition;
        saveLoad.dungeonHandler = dungeon;
        saveLoad.menuPanel = menuPanel;
        // The menu buttons are untagged, so they are clicked by name and only while the menu is
        // open.
        Button(menuPanel, "Reset", saveLoad.Reset);
        Button(menuPanel, "Save and Exit", saveLoad.SaveAndExit);

        gather.canIGather = true;
        foreach (string resource in Resources) Button(gather.gameObject, resource, gather.GatherClick).tag = resource;

        craft.gatherHandler = gather;
        craft.dungeonHandler = dungeon;
        craft.canICraft = true;
        foreach (string recipe in Recipes) Button(craft.gameObject, recipe, craft.CraftClick).tag = recipe;

        train.gameHandler = game;
        train.dungeonHandler = dungeon;
        train.canITrain = true;
        train.trainOBJList = new List<GameObject>();
        train.descriptionTag = new List<string>();
        foreach (string unit in Units)
        {
            GameObject button = Button(train.gameObject, "Train " + unit, train.TrainClick);
            // The tag equals the name, for example "Train Soldier", and a child label carries the
            // same words.
            button.tag = button.name;
            Label(button, button.name).text = button.name;
            train.trainOBJList.Add(button);
            train.descriptionTag.Add(button.name);
        }
        // Each of these lists holds Units.Length zeros, seven here, so every unit index is valid
        // from the start.
        train.prices = new List<int>(new int[Units.Length]);
        train.popReq = new List<int>(new int[Units.Length]);
        train.armyCount = new List<int>(new int[Units.Length]);

        shop.gameHandler = game;
        shop.gatherHandler = gather;
        shop.craftHandler = craft;
        shop.shopPanel = shopPanel;
        // The list has one slot per upgrade, and each slot is null.
        shop.privateOBJ = new List<GameObject>(new GameObject[Upgrades.Length]);
        shop.selfGatherTime = 10;
        foreach (string upgrade in Upgrades) Button(shopPanel, upgrade, shop.ShopClick).tag = upgrade;
        // The self-gather labels' words, set in the scene in Unity: the upgrade's name and a new game's price.
        for (int i = 3; i < Upgrades.Length; i++)
        {
            // For "Self Gather Animal Hide" this reads the field selfGatherAnimalHideText.
            // Texts(shop, shopPanel) above has already given that field a Text, so label is not
            // null here.
            Text label = (Text)typeof(ShopHandler).GetField("selfGather" + Upgrades[i].Substring("Self Gather ".Length).Replace(" ", "") + "Text").GetValue(shop);
            label.text = Upgrades[i] + "\nCost: 1000 Coins";
        }

        expedition.trainHandler = train;
        expedition.gatherHandler = gather;
        expedition.craftHandler = craft;
        expedition.gameHandler = game;
        expedition.rewardPanel = rewardPanel;
        expedition.getRewardButton = Button(expedition.gameObject, "Get Rewards", expedition.GetRewards);
        expedition.levelUpButton = Button(expedition.gameObject, "Level Up", expedition.LevelUpExpedition);

        dungeon.trainHandler = train;
        dungeon.gameHandler = game;
        dungeon.craftHandler = craft;
        dungeon.activePanel = dungeonPanel;
        dungeon.gameOverPanel = gameOverPanel;
        dungeon.monsterName = new List<string> { "Goblin", "Wolf", "Skeleton" };
        dungeon.monsterAtk = new List<float> { 1, 1, 1 };
        dungeon.monsterHP = new List<float> { 5, 5, 5 };
        // The tags keep these apart from the crafting "Potion" button: "click Potion" crafts, and
        // "click Use Potion" drinks in the dungeon.
        Button(dungeonPanel, "Attack", dungeon.Attack).tag = "Dungeon Attack";
        Button(dungeonPanel, "Potion", dungeon.UsePotion).tag = "Use Potion";

        sound.gameSFX = new List<AudioSource>();
        // Each source is named after its sound, so the stub's Play prints that name.
        foreach (string name in Sounds) sound.gameSFX.Add(new GameObject(name, sound.gameObject).AddComponent<AudioSource>());

    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    static T Script<T>() where T : MonoBehaviour, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>Gives each public Text field of the script that is still empty a Text of its own.</summary>
    static void Texts(MonoBehaviour script, GameObject parent)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            // Only public fields of type Text that are still null get a label, and each label's
            // object is named after its field.
            if (field.FieldType == typeof(Text) && field.GetValue(script) == null) field.SetValue(script, Label(parent, field.Name));
        }
    }

    static Text Label(GameObject parent, string name) => new GameObject(name, parent).AddComponent<Text>();

    static GameObject Button(GameObject parent, string name, Action onClick)
    {
        GameObject button = new GameObject(name, parent);
        button.AddComponent<Button>().onClick = onClick;
        return button;
    }
}
