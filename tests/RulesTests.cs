/*
 * Calls the backpack and the JSON helper directly, with no host, scene or Start.
 */
using Xunit;

// Rules that need no scene.
public class RulesTests
{
    [Fact]
    public void BackpackAddsAndRemovesKnownItemsAndIgnoresUnknownOnes()
    {
        GameDataBackpack.initTutorial();
        GameDataBackpack.addItem("smellingSalts", 3);
        GameDataBackpack.substractItem("smellingSalts", 1);
        GameDataBackpack.addItem("tent", 2);
        GameDataBackpack.substractItem("tent", 1);
        // Adding 3 salts and taking 1 leaves 2, so the tutorial backpack starts with none. The
        // tent count stays 0 after adding 2, so addItem does not change it under that name.
        Assert.Equal(2, GameDataBackpack.smellingSalts);
        Assert.Equal(0, GameDataBackpack.tent);
    }

    [Fact]
    public void JsonHelperReadsABattleFileThroughJsonUtility()
    {
        // The entries sit in an array under "Items", and the second one sets only its name.
        BattleJson[] monsters = JsonHelper.FromJson<BattleJson>("{\"Items\":[{\"monsterName\":\"A\",\"monsterMaxHP\":20,\"monsterIsStupid\":true},{\"monsterName\":\"B\"}]}");
        Assert.Equal(2, monsters.Length);
        Assert.Equal("A", monsters[0].monsterName);
        Assert.Equal(20, monsters[0].monsterMaxHP);
        Assert.True(monsters[0].monsterIsStupid);
        Assert.Equal("B", monsters[1].monsterName);
    }
}
