/*
 * Checks the drink events through whole rounds: each test names an event with the GameTests
 * helpers Play and DrawOnly, plays rounds with Round, and reads levels, scores, rule limits and
 * served orders from the managers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameTests;

public class EventTests
{
    /// <summary>
    /// The same order is given for each of the two players the tests use, Player(0) and then
    /// Player(1).
    /// </summary>
    static void Round(int chupitos, int cubatas)
    {
        Order(chupitos, cubatas);
        Order(chupitos, cubatas);
    }

    [Theory]
    [InlineData(typeof(BarraBaja), 16)]
    [InlineData(typeof(BarraSube), 26)]
    public void LimitEventsMoveTheLimitTheRoundIsScoredAgainst(System.Type type, int limit)
    {
        Play(type);
        Assert.Equal(limit, Blackjack.Instance.GetThreshold());
        Assert.Equal(limit, SequenceManager.Instance.threshold);
        DrawOnly(typeof(DrinkEvent));
        Player(0).SetDrinkLevel(limit);
        Round(0, 0);
        // Exactly at the limit scores 2; the limit stays moved.
        Assert.Equal(2, Score(0));
        Assert.Equal(limit, SequenceManager.Instance.threshold);
    }

    [Fact]
    public void LevelEventsChangeTheRoundsLevels()
    {
        Play(typeof(Equalize));
        Player(0).SetDrinkLevel(7);
        Player(1).SetDrinkLevel(10);
        Round(0, 0);
        // Each event acts as its round starts, after the previous round is scored.
        Assert.Equal(8, Player(0).GetDrinkLevel());
        Assert.Equal(8, Player(1).GetDrinkLevel());
        DrawOnly(typeof(ExtraChupito));
        Round(0, 0);
        // The result is level 8 plus one Chupito, which the scene sets at 1 to 3.
        Assert.InRange(Player(0).GetDrinkLevel(), 9, 11);
        DrawOnly(typeof(ExtraCopa));
        Round(0, 0);
        int before = Player(1).GetDrinkLevel();
        // StartRound has already renewed playerResult, so this single entry comes from the new
        // round's event, before anyone has ordered.
        Assert.Single(SequenceManager.Instance.playerResult[1]);
        Round(0, 0);
        // With nothing ordered, the rise is 2 to 5, the Cubata range.
        Assert.InRange(Player(1).GetDrinkLevel() - before, 2, 5);
    }

    [Fact]
    public void TabascoDoublesOnlyTheNextRound()
    {
        Play(typeof(Tabasco));
        DrawOnly(typeof(DrinkEvent));
        Round(0, 1);
        int before = Player(0).GetDrinkLevel();
        Assert.InRange(before, 2, 5);
        Round(0, 1);
        int doubled = Player(0).GetDrinkLevel() - before;
        // One Cubata of 2 to 5, doubled, gives an even number from 4 to 10.
        Assert.True(doubled % 2 == 0 && doubled >= 4 && doubled <= 10, "doubled " + doubled);
        Assert.Equal(1, CardManager.Instance.multiplier);
    }

    [Theory]
    [InlineData(typeof(ZonaAncha), 16, 1)]
    [InlineData(typeof(ZonaEstrecha), 18, 0)]
    public void ZoneEventsMoveTheRuleLimitsForTheirRound(System.Type type, int level, int points)
    {
        Play(type);
        DrawOnly(typeof(DrinkEvent));
        Player(0).SetDrinkLevel(level);
        Round(0, 0);
        // Without the event, 16 scores 0 and 18 scores 1.
        Assert.Equal(points, Score(0));
        // Once the round is over, the rule limits are back to the values Scenes gave them.
        Assert.Equal(new[] { -4, -10, -1000 }, Blackjack.Instance.GetNegativeRules().Select(r => r.limit));
        Assert.Equal(new[] { 0, 4, 1000 }, Blackjack.Instance.GetPositiveRules().Select(r => r.limit));
    }

    [Fact]
    public void NoChupitosAndNoCubatasServeNothingOfTheirPartInTheirRound()
    {
        Play(typeof(NoChupitos));
        DrawOnly(typeof(NoCubatas));
        Round(2, 1);
        // The Chupito part of the order is served as 0, while the Cubata part stays.
        Assert.Equal(new[] { 0, 1 }, Player(0).GetLastRound().Select(o => o.Item2));
        DrawOnly(typeof(DrinkEvent));
        Round(2, 1);
        Assert.Equal(new[] { 2, 0 }, Player(1).GetLastRound().Select(o => o.Item2));
        Round(2, 1);
        // With NoCubatas's round over, both parts are served again.
        Assert.Equal(new[] { 2, 1 }, Player(1).GetLastRound().Select(o => o.Item2));
    }
}
