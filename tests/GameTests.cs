/*
 * Each test points ZPlayerPrefs at a new temporary save file, captures console output and loads
 * MainScene through Host.Start. It then sets script fields directly and drives the game with
 * Host.Run commands, as a player would type them. The checks look at script fields, button states,
 * panel activity and printed lines. Calling Host.Start again rebuilds the scene, which is how the
 * tests check what a save restores. Dispose removes the temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays MainScene as the host builds it, with commands typed as a player would, each test on a
/// save file of its own.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// The GUID folder makes each test's save file new, so no test sees another's save.
    /// </summary>
    readonly string save = Path.Combine(Path.GetTempPath(), "village-idle-test-" + Guid.NewGuid(), "prefs.dat");
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // ZPlayerPrefs reads this setting every time it works out the file path, so it has to be
        // set before the scene loads.
        Environment.SetEnvironmentVariable("ZPLAYERPREFS_FILE", save);
        // The captured output lets a test count printed lines, such as achievement unlocks.
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        if (Directory.Exists(Path.GetDirectoryName(save))) Directory.Delete(Path.GetDirectoryName(save), true);
    }

    /// <summary>
    /// GameObject.Find only sees active objects, so this works because each script's root object
    /// stays active.
    /// </summary>
    static T Get<T>() where T : Component => GameObject.Find(typeof(T).Name).GetComponent<T>();

    /// <summary>
    /// Unlike a click command, this finds a button even on a closed panel.
    /// </summary>
    static Button Button(string tag) => Engine.objects.First(o => o.tag == tag).GetComponent<Button>();

    static bool Open(string panel) => Engine.objects.First(o => o.parent == null && o.name == panel).activeInHierarchy;

    static void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    /// <summary>
    /// Each click is followed by its own frame, as when typed.
    /// </summary>
    static void Attack(int times) => Run(Enumerable.Repeat("click Dungeon Attack", times).ToArray());

    [Fact]
    public void NewGameShowsTheDefaultsAndTheVersion()
    {
        Assert.Equal("Village Level: 1\nPopulation: 20/50\nCoins: 100", Get<GameHandler>().statsText.text);
        Assert.Equal("Version: 1.0.0", Get<SaveLoad>().versionText.text);
    }

    [Fact]
    public void GatherCreditsAtOnceAndSharesOneCooldown()
    {
        GatherHandler gather = Get<GatherHandler>();
        // Wood is credited at once, but Stone is not, because the one shared cooldown is still
        // running. gatherCount rises only when that cooldown ends within the 6 seconds waited.
        Run("click Wood", "click Stone");
        Assert.Equal(1, gather.woodAmount);
        Assert.Equal(0, gather.stoneAmount);
        Assert.Equal(0, gather.gatherCount);
        Run("wait 6", "click Stone");
        Assert.Equal(1, gather.gatherCount);
        Assert.Equal(1, gather.stoneAmount);
    }

    [Fact]
    public void CraftTakesItsInputsAndArmsTheArmy()
    {
        GatherHandler gather = Get<GatherHandler>();
        CraftHandler craft = Get<CraftHandler>();
        DungeonHandler dungeon = Get<DungeonHandler>();
        gather.herbAmount = 5;
        // Here five herbs become two potions.
        Run("click Potion", "wait 10");
        Assert.Equal(0, gather.herbAmount);
        Assert.Equal(2, craft.potionQty);

        craft.stoneIngotQty = 2;
        craft.refinedWoodQty = 2;
        Run("click Stone Dagger", "wait 10");
        Assert.Equal(3, dungeon.armyAtk);

        gather.animalHideAmount = 3;
        craft.clothQty = 5;
        Run("click Leather Armor", "wait 10");
        Assert.Equal(3, dungeon.armyDef);

        Run("click Cloth", "wait 10");
        Assert.Equal(0, craft.clothQty);
        Assert.Equal(3, craft.craftCount);
    }

    [Fact]
    public void TrainingNeedsCoinsAndPopulationAndPaysWhenItEnds()
    {
        GameHandler game = Get<GameHandler>();
        TrainHandler train = Get<TrainHandler>();
        // Button states are refreshed in a frame, so each change of coins or population is
        // followed by a short wait. With 9 coins a Soldier is too dear but an Explorer is not.
        game.coins = 9;
        Run("wait 0.1");
        Assert.False(Button("Train Soldier").interactable);
        Assert.True(Button("Train Explorer").interactable);
        game.coins = 100;
        game.villageCount = 0;
        Run("wait 0.1");
        Assert.False(Button("Train Explorer").interactable);

        game.villageCount = 20;
        // Counting the click's own frame, 9.9 seconds pass with nothing paid. By 10.1 seconds the
        // soldier is done, and only then are 10 coins and one villager taken.
        Run("wait 0.1", "click Train Soldier", "wait 9.8");
        Assert.Equal(0, train.armyCount[0]);
        Assert.Equal(100, game.coins);
        Run("wait 0.2");
        Assert.Equal(1, train.armyCount[0]);
        Assert.Equal(90, game.coins);
        Assert.Equal(19, game.villageCount);
        Assert.Equal(1, Get<DungeonHandler>().armyCount);
    }

    [Fact]
    public void ShopSellsEachKindOfUpgradeOnlyForItsPrice()
    {
        GameHandler game = Get<GameHandler>();
        GatherHandler gather = Get<GatherHandler>();
        game.coins = 2000;
        // From 2000 coins the four purchases cost 1600 in total, and the village-size upgrade
        // brings level 2 with room for 100.
        Run("open shop", "click Decrease Gathering Time", "click Decrease Crafting Time", "click Increase Village Size", "click Self Gather Wood");
        Assert.Equal(4, gather.gatheringTime);
        Assert.Equal(8, Get<CraftHandler>().craftTime);
        Assert.Equal(2, game.villageLevel);
        Assert.Equal(100, game.maxVillageCount);
        Assert.Equal(400, game.coins);
        Assert.Equal(1600, Get<ShopHandler>().coinSpent);
        Assert.False(Button("Self Gather Wood").interactable);

        // With selfGatherTime set to 10, the bought wood upgrade yields one wood in 10 seconds and
        // counts as a gather.
        Run("wait 10");
        Assert.Equal(1, gather.woodAmount);
        Assert.Equal(1, gather.gatherCount);

        // A second gathering-time upgrade leaves both coins and gathering time as they were.
        Run("click Decrease Gathering Time");
        Assert.Equal(400, game.coins);
        Assert.Equal(4, gather.gatheringTime);
    }

    [Fact]
    public void ExpeditionStacksRewardsPaysThemOutAndLevelsUpToTheCap()
    {
        ExpeditionHandler expedition = Get<ExpeditionHandler>();
        GatherHandler gather = Get<GatherHandler>();
        TrainHandler train = Get<TrainHandler>();
        GameHandler game = Get<GameHandler>();
        gather.waterAmount = 10;
        Get<CraftHandler>().foodQty = 10;
        train.armyCount[6] = 1;
        // Explorers are index 6. About two minutes with water, food and one explorer give one
        // reward stack.
        Run("wait 121");
        Assert.Equal(1, expedition.stackCount);

        gather.waterAmount = 0;
        float rewardTime = expedition.rewardTime;
        // With no water the reward timer does not move.
        Run("wait 10");
        Assert.Equal(rewardTime, expedition.rewardTime);

        // Setting both chances to 100 makes the win rolls succeed, so one explorer coin or two and
        // 4 to 8 villagers come in, and the reward panel opens.
        expedition.explorerCoinWinChance = 100;
        expedition.populationWinChance = 100;
        Run("click Get Rewards");
        Assert.Equal(0, expedition.stackCount);
        Assert.InRange(expedition.explorerCoin, 1, 2);
        Assert.InRange(game.villageCount, 24, 28);
        Assert.True(Open("Reward"));

        train.armyCount[6] = 5;
        expedition.explorerCoin = 5;
        // A frame runs first so the scripts see the new explorer and coin counts before the click.
        Run("wait 0.1", "click Level Up");
        Assert.Equal(2, expedition.expeditionLevel);
        Assert.Equal(0, train.armyCount[6]);
        Assert.Equal(10, expedition.maxExplorer);

        train.armyCount[6] = 10;
        expedition.explorerCoin = 10;
        expedition.expeditionLevel = expedition.maxExpeditionLevel;
        // At the top level the click changes nothing and spends no explorers.
        Run("wait 0.1", "click Level Up");
        Assert.Equal(expedition.maxExpeditionLevel, expedition.expeditionLevel);
        Assert.Equal(10, train.armyCount[6]);
    }

    [Fact]
    public void DungeonKillsPayWoundsHealAndTheLastSoldierEndsTheGame()
    {
        DungeonHandler dungeon = Get<DungeonHandler>();
        dungeon.armyCount = 2;
        dungeon.armyAtk = 1000;
        // A kill pays one coin, and the floor text shows 2/3.
        Run("open dungeon", "click Dungeon Attack");
        Assert.Equal(101, Get<GameHandler>().coins);
        Assert.Equal(1, dungeon.totalMonsterKilled);
        Assert.Contains("2/3", dungeon.dungeonText.text);

        dungeon.armyAtk = 1;
        dungeon.monsterProbabilityToAttack = 100;
        for (int i = 0; i < dungeon.monsterHP.Count; i++) dungeon.monsterHP[i] = 1000;
        // With monster HP at 1000 the monster survives, and with attack probability at 100 it
        // strikes back, costing one soldier.
        Run("click Dungeon Attack");
        Assert.Equal(1, dungeon.armyCount);
        Assert.Equal(1, dungeon.damageReceived);

        // The potion brings the lost soldier back and clears the damage.
        Run("click Use Potion");
        Assert.Equal(2, dungeon.armyCount);
        Assert.Equal(0, dungeon.damageReceived);
        Assert.Equal(0, Get<CraftHandler>().potionQty);

        dungeon.armyCount = 1;
        Run("click Dungeon Attack");
        Assert.Equal(0, dungeon.gameOverBool);
        Assert.True(Open("Game Over"));

        // The game-over save keeps the base HP of the monster in the fight (5 in a new game), not
        // the HP the fight left it with; the others' base HP was set to 1000 above.
        Host.Start();
        // After a reload the game-over panel is still open, so that state came from the save.
        Assert.True(Open("Game Over"));
        // The HPs are sorted so the check does not depend on which monster's slot holds 5.
        Assert.Equal(new float[] { 5, 1000, 1000 }, Enumerable.Range(0, 3).Select(i => ZPlayerPrefs.GetFloat("Monster HP " + i)).OrderBy(hp => hp));
    }

    [Fact]
    public void AutosaveShowsTheNoticeQuitSavesAndTheNextStartRestores()
    {
        Text notice = Get<SaveLoad>().saveText;
        Get<GameHandler>().coins = 777;
        // Game time starts at 0.1 s, so the autosave falls between 200.1 and 200.6 seconds. The
        // notice is still shown at 203.1 and hidden by 203.3.
        Run("wait 200");
        Assert.False(File.Exists(save));
        Run("wait 0.5");
        Assert.True(notice.gameObject.activeInHierarchy);
        Run("wait 2.5");
        Assert.True(notice.gameObject.activeInHierarchy);
        Run("wait 0.2");
        Assert.False(notice.gameObject.activeInHierarchy);
        Host.Start();
        Assert.Equal(777, Get<GameHandler>().coins);

        Get<GameHandler>().coins = 555;
        Get<TrainHandler>().armyCount[6] = 3;
        // Quit's OnApplicationQuit save is what the reload below restores.
        Run("quit");
        Assert.False(Engine.running);
        Host.Start();
        Assert.Equal(555, Get<GameHandler>().coins);
        Assert.Equal(3, Get<TrainHandler>().armyCount[6]);
    }

    [Fact]
    public void ResetStartsANewGameAlsoAtTheNextStart()
    {
        Get<GameHandler>().coins = 555;
        // Reset gives new-game values at once.
        Run("open menu", "click Reset");
        Assert.Equal(100, Get<GameHandler>().coins);

        Get<GameHandler>().coins = 555;
        Run("quit");
        Host.Start();
        // Reset after a saved quit also clears the save, so the next load is a new game, not the
        // 555 coins.
        Run("open menu", "click Reset");
        Assert.Equal(100, Get<GameHandler>().coins);
        Host.Start();
        Assert.Equal(100, Get<GameHandler>().coins);
    }

    [Fact]
    public void EscapeOpensAndClosesTheMenu()
    {
        // Escape toggles the menu panel, and F1 below toggles mute on every sound.
        Run("key Escape");
        Assert.True(Open("Menu"));
        Run("key Escape");
        Assert.False(Open("Menu"));
    }

    [Fact]
    public void F1MutesAndUnmutesEverySound()
    {
        Run("key F1");
        Assert.All(Get<SoundManager>().gameSFX, source => Assert.True(source.mute));
        Run("key F1");
        Assert.All(Get<SoundManager>().gameSFX, source => Assert.False(source.mute));
    }

    [Fact]
    public void AMilestoneIsUnlockedAtTheNextCheckAndOnlyOnce()
    {
        Get<ShopHandler>().coinSpent = 25000;
        int Unlocks() => output.ToString().Split('\n').Count(line => line.Trim() == "Steam achievement unlocked: COINSPENT_50");
        // The spending milestone is unlocked between 9.6 and 10.6 seconds of game time and is not
        // unlocked again over the next 30 seconds.
        Run("wait 9.5");
        Assert.Equal(0, Unlocks());
        Run("wait 1");
        Assert.Equal(1, Unlocks());
        Run("wait 30");
        Assert.Equal(1, Unlocks());
    }

    [Fact]
    public void FloorsTakeThreeKillsAndMonstersGrowAtTensAndTwentiesWithinTheirCaps()
    {
        DungeonHandler dungeon = Get<DungeonHandler>();
        CraftHandler craft = Get<CraftHandler>();
        dungeon.armyCount = 1;
        dungeon.armyAtk = 1000000;
        Run("open dungeon");
        // With a huge attack every click is a kill: two kills reach floor 2, and three more reach
        // floor 3.
        Attack(2);
        Assert.Equal(2, dungeon.floorCount);
        Attack(2);
        Assert.Equal(2, dungeon.floorCount);
        Attack(1);
        Assert.Equal(3, dungeon.floorCount);

        // Reaching floor 10 raises the attack chance to 21, the coins per kill to 2 and potion
        // power to 2.
        dungeon.floorCount = 9;
        Attack(3);
        Assert.Equal(10, dungeon.floorCount);
        Assert.Equal(21, dungeon.monsterProbabilityToAttack);
        Assert.Equal(2, dungeon.monsterCoin);
        Assert.Equal(2, craft.potionPower);

        for (int i = 0; i < dungeon.monsterAtk.Count; i++) dungeon.monsterAtk[i] = 10;
        // Reaching floor 20 raises each of these by one again and lifts every monster's attack
        // from 10 to between 15 and 25.
        dungeon.floorCount = 19;
        Attack(3);
        Assert.Equal(22, dungeon.monsterProbabilityToAttack);
        Assert.Equal(3, dungeon.monsterCoin);
        Assert.Equal(3, craft.potionPower);
        Assert.All(dungeon.monsterAtk, attack => Assert.InRange(attack, 15, 25));

        // At floor 40, potion power at 50 and an attack chance of 100 stay where they are.
        craft.potionPower = 50;
        dungeon.monsterProbabilityToAttack = 100;
        dungeon.floorCount = 39;
        Attack(3);
        Assert.Equal(40, dungeon.floorCount);
        Assert.Equal(50, craft.potionPower);
        Assert.Equal(100, dungeon.monsterProbabilityToAttack);
    }

    [Fact]
    public void PopulationIsClampedToTheVillageMax()
    {
        // One frame is enough for the population to be cut back to the village's maximum of 50.
        Get<GameHandler>().villageCount = 60;
        Run("wait 0.1");
        Assert.Equal(50, Get<GameHandler>().villageCount);
    }
}
