/*
 * Drives the game end to end: each test starts the program, gets to the game scene, sends text
 * lines (an object name, a method and its arguments, or a wait) through Program.RunLine, then
 * checks objects, counters, players and scores. Play registers a builder for build index 1, so
 * clicking jugar builds the game scene, adds a plain DrinkEvent and narrows the event pool. Each
 * Order call is one player's turn, and two calls make a round. The Player and Score helpers read
 * the PlayerManager and Blackjack singletons, so they only work once the game scene exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Starts at the menu, lets the video end and clicks jugar, as a player would. Every round draws
    // the event of the given type, or one that does nothing.
    internal static void Play(System.Type eventType = null)
    {
        Program.Start();
        // The builder is registered after Start and before jugar is clicked, so loading index 1
        // runs it.
        SceneManager.Register(1, () =>
        {
            Scenes.BuildGame();
            // Adding a second DrinkEvent component gives DrawOnly a plain base-type event to pick
            // when no type is given.
            GameObject.Find("Juego").AddComponent<DrinkEvent>();
            DrawOnly(eventType ?? typeof(DrinkEvent));
        });
        // The menu appears only once the wait lets the video end (see
        // VideoHidesTheMenuWhileItPlays), so clicking jugar any earlier would find no Menu.
        Program.RunLine("wait 3");
        Program.RunLine("Menu jugar");
    }

    // The rounds started from now on draw the scene's event of this very type.
    internal static void DrawOnly(System.Type eventType)
    {
        GameObject game = GameObject.Find("Juego");
        // The manager's whole list is replaced with one entry, so every draw returns it. Single
        // throws if the scene holds none or several components of that type, and the exact type
        // comparison leaves out subclasses.
        game.GetComponent<DrinkEventManager>().events = new List<DrinkEvent> { game.GetComponents<DrinkEvent>().Single(e => e.GetType() == eventType) };
    }

    /// <summary>
    /// Setting both counts directly skips Add and Subtract and their floor at zero. Pedir then
    /// submits the turn.
    /// </summary>
    internal static void Order(int chupitos, int cubatas)
    {
        GameObject.Find("Chupitos").GetComponent<Counter>().count = chupitos;
        GameObject.Find("Cubatas").GetComponent<Counter>().count = cubatas;
        Program.RunLine("Pedir Pedir");
    }

    internal static Player Player(int idx) => PlayerManager.Instance.GetPlayer(idx);

    /// <summary>
    /// The scoreboard is keyed by the Player object, not by its index.
    /// </summary>
    internal static int Score(int idx) => Blackjack.Instance.GetScoreboard().scores[Player(idx)];

    [Fact]
    public void VideoHidesTheMenuWhileItPlays()
    {
        Program.Start();
        Assert.Null(GameObject.Find("Menu"));
        Program.RunLine("wait 3");
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void JugarLoadsTheGameScene()
    {
        Play();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(GameObject.Find("Juego"));
    }

    [Fact]
    public void CameraArrivesBeforeTheOrderPanelShows()
    {
        Program.Start();
        SceneManager.LoadScene(1);
        // Fifty frames alone don't bring up Pedido; the panel shows only after wait 0, with the
        // camera already at its first stop.
        for (int i = 0; i < 50; i++) Engine.RunFrame();
        Assert.Null(GameObject.Find("Pedido"));
        Program.RunLine("wait 0");
        Assert.NotNull(GameObject.Find("Pedido"));
        Assert.Equal("(-4.00, 1.00, -2.00)", GameObject.Find("Main Camera").transform.position.ToString());
        // An empty order still ends player 0's turn, and the camera moves from x = -4 to x = 4 for
        // player 1.
        Order(0, 0);
        Assert.Equal("(4.00, 1.00, -2.00)", GameObject.Find("Main Camera").transform.position.ToString());
    }

    [Fact]
    public void CountersNeverGoBelowZero()
    {
        Play();
        // Subtract at 0 leaves 0, so the two Adds give 2 rather than 1, and the label follows the
        // count.
        Program.RunLine("Chupitos Subtract");
        Program.RunLine("Chupitos Add");
        Program.RunLine("Chupitos Add");
        Assert.Equal(2, GameObject.Find("Chupitos").GetComponent<Counter>().count);
        Assert.Equal("2", GameObject.Find("Chupitos").GetComponent<TextMeshProUGUI>().text);
        Program.RunLine("Cubatas Subtract");
        Assert.Equal(0, GameObject.Find("Cubatas").GetComponent<Counter>().count);
        Assert.Equal("0", GameObject.Find("Cubatas").GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void ARoundDealsTheOrdersAndScoresThem()
    {
        Play();
        Order(1, 1);
        Assert.Equal(1, SequenceManager.Instance.currentPlayer);
        Order(0, 0);
        // Player 0's last round has one entry per drink type, each holding the count ordered: one
        // shot and one mixed drink.
        List<System.Tuple<DrinkType, int>> last = Player(0).GetLastRound();
        Assert.Equal(new[] { 1, 1 }, last.Select(o => o.Item2));
        // A shot is 1 to 3 and a mixed drink 2 to 5: far under 21, which loses a point.
        Assert.InRange(Player(0).GetDrinkLevel(), 3, 8);
        // Player 1 ordered nothing and stays at 0, yet still loses a point for being far under.
        Assert.Equal(0, Player(1).GetDrinkLevel());
        Assert.Equal(-1, Score(0));
        Assert.Equal(-1, Score(1));
        // Once both turns end, the turn returns to player 0 and every per-player result list is
        // emptied.
        Assert.Equal(0, SequenceManager.Instance.currentPlayer);
        Assert.All(SequenceManager.Instance.playerResult, r => Assert.Empty(r));
    }

    [Fact]
    public void TheNearestNegativeRuleScores()
    {
        Play();
        // From 17, one shot worth 1 to 3 lands on 18 to 20.
        Player(0).SetDrinkLevel(17);
        Order(1, 0);
        Order(0, 0);
        // 18 to 20 is inside the rule 4 under the limit, worth 1, and the far rule's too.
        Assert.Equal(1, Score(0));
    }

    [Fact]
    public void GameOverStopsTheRounds()
    {
        Play();
        // Six mixed drinks at 2 to 5 each add 12 to 30 per turn, far past 21. The loop stops once
        // FinDelJuego appears, with a cap of 10 rounds.
        for (int round = 0; round < 10 && GameObject.Find("FinDelJuego") == null; round++)
        {
            Order(0, 6);
            Order(0, 6);
        }
        Assert.NotNull(GameObject.Find("FinDelJuego"));
        Assert.True(Score(0) <= -5 || Score(1) <= -5);
        // Orders placed after game over must leave drink levels unchanged.
        int level = Player(0).GetDrinkLevel();
        Order(0, 6);
        Order(0, 6);
        Assert.Equal(level, Player(0).GetDrinkLevel());
    }

    [Fact]
    public void RestartBuildsAFreshGame()
    {
        Play();
        // Two shots each (2 to 6, far under 21) move both levels and scores off 0, so the checks
        // after the reset are meaningful.
        Order(2, 0);
        Order(2, 0);
        Program.RunLine("Reiniciar ResetScene");
        Assert.Equal(0, Player(0).GetDrinkLevel());
        Assert.Equal(0, Score(0));
        Assert.NotNull(GameObject.Find("Pedido"));
    }

    [Fact]
    public void DrinkBarStartsSetUp()
    {
        Play();
        Slider slider = GameObject.Find("Barra").GetComponent<Slider>();
        Assert.Equal(0.5f, slider.value);
        Assert.Equal(0.8f, slider.maxValue);
        // The value becomes the first argument.
        GameObject.Find("Barra").GetComponent<BarraBeber>().InicializarBarra(50, 100);
        Assert.Equal(50, slider.value);
    }

    [Fact]
    public void ExactlyOneFaceShows()
    {
        Play();
        Program.RunLine("Caras ShowRandomCara");
        // The predicate overload of Assert.Single requires exactly one of the three faces to be
        // findable.
        Assert.Single(new[] { "Contento", "Mareado", "Borracho" }, face => GameObject.Find(face) != null);
    }

    [Fact]
    public void SoundPlaysByIndex()
    {
        Play();
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        Program.RunLine("Sonidos EjecutarSonido 2");
        // Console is restored before asserting, so a failing assert doesn't leave later output
        // captured.
        System.Console.SetOut(console);
        Assert.Contains("Playing sound Eructo", output.ToString());
    }

    [Fact]
    public void DropdownSampleNeedsASelection()
    {
        Play();
        TextMeshProUGUI text = GameObject.Find("Seleccion").GetComponent<TextMeshProUGUI>();
        Program.RunLine("Desplegables OnButtonClick");
        Assert.Equal("Error: Please make a selection", text.text);
        // set_value is the setter of the value property, called here by its name.
        Program.RunLine("ConMarcador set_value 2");
        Program.RunLine("Desplegables OnButtonClick");
        Assert.Equal("Selected values:\n0 - 2", text.text);
    }
}
