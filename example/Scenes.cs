// The game's two scenes, built in code in place of Unity's scene files: 0 the menu, 1 the game.
// Components are added in the order that their Start methods rely on.
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Scenes
{
    public static void BuildMenu()
    {
        // PrintScreen starts from the object named Canvas, so only what is built under it is
        // shown, and Video sits outside it.
        GameObject canvas = new GameObject("Canvas");
        GameObject menu = Child("Menu", canvas);
        menu.AddComponent<menuPrincipal>();
        GameObject video = new GameObject("Video");
        video.AddComponent<VideoPlayer>().length = 3;
        video.AddComponent<VideoCosa>().menu = menu;
    }

    public static void BuildGame()
    {
        GameObject game = new GameObject("Juego");
        game.AddComponent<PlayerManager>();
        CardManager cardManager = game.AddComponent<CardManager>();
        // Index 0 must be the Chupito and 1 the Cubata, because SequenceManager builds each order
        // and applies NoChupitos and NoCubatas by these indexes.
        cardManager.drinkTypes = new List<DrinkType> { Drink(game, "Chupito", 1, 3), Drink(game, "Cubata", 2, 5) };
        game.AddComponent<Blackjack>();
        Scoreboard scoreboard = game.AddComponent<Scoreboard>();
        // All six rules are Rule components on the one Reglas object, and each list keeps the
        // order given here.
        GameObject rules = Child("Reglas", game);
        // Levels under the limit: close scores, far loses a point. At or over it: exact scores most.
        Set(scoreboard, "negativeRules", new List<Rule> { Rule(rules, -4, 1), Rule(rules, -10, 0), Rule(rules, -1000, -1) });
        Set(scoreboard, "positiveRules", new List<Rule> { Rule(rules, 0, 2), Rule(rules, 4, -1), Rule(rules, 1000, -3) });
        DrinkEvent[] events = { game.AddComponent<BarraBaja>(), game.AddComponent<BarraSube>(), game.AddComponent<Equalize>(),
            game.AddComponent<ExtraChupito>(), game.AddComponent<ExtraCopa>(), game.AddComponent<NoChupitos>(), game.AddComponent<NoCubatas>(),
            game.AddComponent<Tabasco>(), game.AddComponent<ZonaAncha>(), game.AddComponent<ZonaEstrecha>() };
        // The events are components of Juego added before SequenceManager, so they have had Start
        // by the time its Start draws the first event.
        game.AddComponent<DrinkEventManager>().events = new List<DrinkEvent>(events);
        Skill[] skills = { game.AddComponent<BarExchange>(), game.AddComponent<DecreaseRival>(), game.AddComponent<EmergencyPuke>(),
            game.AddComponent<IncreaseRival>(), game.AddComponent<LSD>(), game.AddComponent<Pass>(), game.AddComponent<PayForRival>(),
            game.AddComponent<RepeatLastRound>(), game.AddComponent<SelfDecrease>(), game.AddComponent<SelfIncrease>() };
        SequenceManager sequenceManager = game.AddComponent<SequenceManager>();
        // These fields, and sequence and gameOver below, are set after AddComponent; this works
        // because the engine calls Awake and Start only in the next RunFrame, after BuildGame has
        // returned.
        sequenceManager.skills = new List<Skill>(skills);

        GameObject camera = new GameObject("Main Camera");
        // The camera starts away from both seats, which sit at x -4 and x 4 for the CameraAction
        // steps to move it to.
        camera.transform.position = new Vector3(0, 5, -10);
        MoveCamera moveCamera = camera.AddComponent<MoveCamera>();
        GameObject seat1 = new GameObject("Asiento1");
        seat1.transform.position = new Vector3(-4, 1, -2);
        GameObject seat2 = new GameObject("Asiento2");
        seat2.transform.position = new Vector3(4, 1, -2);

        GameObject canvas = new GameObject("Canvas");
        GameObject panel = Child("Pedido", canvas);
        Counter chupitos = Label("Chupitos", panel, "0").gameObject.AddComponent<Counter>();
        Counter cubatas = Label("Cubatas", panel, "0").gameObject.AddComponent<Counter>();
        PedirBebidas pedir = Child("Pedir", panel).AddComponent<PedirBebidas>();
        Set(pedir, "chupitos", chupitos);
        Set(pedir, "cubatas", cubatas);
        // The order panel starts hidden, so its objects get no Awake or Start and Find cannot
        // reach Pedir until an OrderAction shows it.
        panel.SetActive(false);

        GameObject bar = Child("Barra", canvas);
        bar.AddComponent<Slider>();
        // Manage's private beberr field points at the BarraBeber on the same object.
        Set(bar.AddComponent<Manage>(), "beberr", bar.AddComponent<BarraBeber>());

        GameObject faces = Child("Caras", canvas);
        faces.AddComponent<Caras>().caras = new List<GameObject>();
        foreach (string face in new[] { "Contento", "Mareado", "Borracho" })
        {
            Child(face, faces);
        }
        GameObject sounds = Child("Sonidos", canvas);
        sounds.AddComponent<ControladorSonido>();
        foreach (string sound in new[] { "Brindis", "Hipo", "Eructo" })
        {
            Child(sound, sounds).AddComponent<AudioSource>();
        }
        Child("Reiniciar", canvas).AddComponent<ChangeScene>();
        GameObject gameOver = Label("FinDelJuego", canvas, "Fin del juego").gameObject;
        // It stays hidden until ResolveRound shows it when a player loses, and while it is active
        // BebidaPedida ignores every order.
        gameOver.SetActive(false);

        GameObject dropdowns = Child("Desplegables", canvas);
        DropdownSample sample = dropdowns.AddComponent<DropdownSample>();
        Set(sample, "text", Label("Seleccion", dropdowns, ""));
        Set(sample, "dropdownWithoutPlaceholder", Child("SinMarcador", dropdowns).AddComponent<TMP_Dropdown>());
        TMP_Dropdown withPlaceholder = Child("ConMarcador", dropdowns).AddComponent<TMP_Dropdown>();
        // The second dropdown starts at value -1, which PrintScreen prints as it is.
        withPlaceholder.value = -1;
        Set(sample, "dropdownWithPlaceholder", withPlaceholder);

        GameObject sequence = new GameObject("Secuencia");
        GameSequence gameSequence = sequence.AddComponent<GameSequence>();
        gameSequence.stepObjects = new List<SequenceAction>();
        // For each seat, a camera step and then an order step are built as children of Secuencia,
        // Asiento1's pair before Asiento2's.
        foreach (GameObject seat in new[] { seat1, seat2 })
        {
            CameraAction toSeat = Child("Camara" + seat.name, sequence).AddComponent<CameraAction>();
            toSeat.moveCamera = moveCamera;
            toSeat.target = seat.transform;
            Child("Pedido" + seat.name, sequence).AddComponent<OrderAction>().panel = panel;
        }
        sequenceManager.sequence = gameSequence;
        sequenceManager.gameOver = gameOver;
    }

    /// <summary>
    /// Parenting goes through the transform setter, which also adds the child to the parent's child
    /// list that PrintChildren walks.
    /// </summary>
    private static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    private static TextMeshProUGUI Label(string name, GameObject parent, string text)
    {
        TextMeshProUGUI label = Child(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    private static DrinkType Drink(GameObject game, string name, int min, int max)
    {
        // The drink's drinkType is its object's name, the text the round log prints.
        DrinkType drink = Child(name, game).AddComponent<DrinkType>();
        drink.drinkType = name;
        drink.min = min;
        drink.max = max;
        return drink;
    }

    private static Rule Rule(GameObject rules, int limit, int points)
    {
        Rule rule = rules.AddComponent<Rule>();
        rule.limit = limit;
        rule.points = points;
        return rule;
    }

    // Sets a private serialized field, as Unity does when it loads a scene.
    private static void Set(object component, string field, object value)
    {
        // GetField finds only a private field declared on the component's own class; a wrong name
        // gives null, and SetValue then throws a NullReferenceException.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
