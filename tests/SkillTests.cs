/*
 * Plays each skill through text commands and checks its effect on the round's orders, drink levels
 * and scores, using the GameTests helpers imported statically. PlaySkill finds the skill in the
 * current player's hand by class name and plays it by index. LastOrder turns a player's last round
 * into comma-joined counts for short comparisons.
 */
using System.Linq;
using Xunit;
using static GameTests;

public class SkillTests
{
    // The player whose turn it is plays the skill of that name, as a skill button would.
    static void PlaySkill(string name)
    {
        // FindIndex gives -1 when the hand lacks that skill, and that value is then sent as the
        // index.
        int idx = Player(SequenceManager.Instance.currentPlayer).GetSkillHand().FindIndex(s => s.GetType().Name == name);
        Program.RunLine("Juego PlaySkill " + idx);
    }

    static string LastOrder(int player) => string.Join(",", Player(player).GetLastRound().Select(o => o.Item2));

    [Theory]
    [InlineData("Pass", 2, 2, "", "1,1")]
    [InlineData("SelfIncrease", 1, 0, "3,2", "1,1")]
    [InlineData("SelfDecrease", 1, 3, "0,1", "1,1")]
    [InlineData("IncreaseRival", 1, 0, "1,0", "3,3")]
    [InlineData("DecreaseRival", 1, 0, "1,0", "0,0")]
    public void OrderSkillsChangeThatRoundsOrders(string skill, int chupitos, int cubatas, string first, string second)
    {
        Play();
        PlaySkill(skill);
        // After player 0 plays the skill, nine cards are left in the hand.
        Assert.Equal(9, Player(0).GetSkillHand().Count);
        Order(chupitos, cubatas);
        Order(1, 1);
        // For example, SelfIncrease turns an order of 1,0 into 3,2, and IncreaseRival turns player
        // 1's 1,1 into 3,3.
        Assert.Equal(first, LastOrder(0));
        Assert.Equal(second, LastOrder(1));
        // Repeating the same orders shows the effect lasts only for the round it was played in.
        Order(chupitos, cubatas);
        Order(1, 1);
        Assert.Equal(chupitos + "," + cubatas, LastOrder(0));
        Assert.Equal("1,1", LastOrder(1));
    }

    [Fact]
    public void NoCubatasServesNoMixedDrinksASkillOrders()
    {
        Play(typeof(NoCubatas));
        PlaySkill("IncreaseRival");
        Order(0, 0);
        Order(0, 0);
        // IncreaseRival raises player 1's 0,0 to 2,0; NoCubatas keeps the mixed drinks at 0.
        Assert.Equal("2,0", LastOrder(1));
    }

    [Fact]
    public void RivalSkillsRepeatOrPayTheRivalsOrder()
    {
        Play();
        Order(0, 0);
        Order(2, 1);
        PlaySkill("RepeatLastRound");
        Order(0, 0);
        Order(0, 0);
        // Player 1 ordered 0,0 but is served the previous 2,1 again.
        Assert.Equal("2,1", LastOrder(1));
        PlaySkill("PayForRival");
        Order(0, 0);
        Order(0, 0);
        Assert.Equal("0,0", LastOrder(0));
        // One more entry of the type with the highest max, as many drinks as one deal of it.
        System.Tuple<DrinkType, int> paid = Player(1).GetLastRound()[2];
        Assert.Equal("Cubata", paid.Item1.drinkType);
        Assert.InRange(paid.Item2, 2, 5);
    }

    [Fact]
    public void DrinkLevelSkillsActBeforeScoring()
    {
        Play();
        // EmergencyPuke takes player 0 from 21 to 0 before scoring, so the round scores -1 for
        // being far under instead of scoring at 21.
        Player(0).SetDrinkLevel(21);
        PlaySkill("EmergencyPuke");
        Order(0, 0);
        Order(0, 0);
        Assert.Equal(0, Player(0).GetDrinkLevel());
        Assert.Equal(-1, Score(0));
        Player(1).SetDrinkLevel(21);
        PlaySkill("BarExchange");
        Order(0, 0);
        Order(0, 0);
        // The levels swap before scoring: player 0 goes from 0 to 21 and its score from -1 to 1,
        // while player 1 drops to 0 and its score to -2.
        Assert.Equal(21, Player(0).GetDrinkLevel());
        Assert.Equal(0, Player(1).GetDrinkLevel());
        Assert.Equal(1, Score(0));
        Assert.Equal(-2, Score(1));
    }
}
