// The start: does the engine's part for the game's scripts on the engine stand-in in stubs/. It
// loads the menu scene, then reads lines: "NAME METHOD [ARG]" clicks, "wait SECONDS" lets time pass.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by Application.quitting; Main checks it only between lines, so a line whose click quits
    /// still settles and prints its screen first.
    /// </summary>
    private static bool quit;

    public static void Main()
    {
        Application.quitting += () => quit = true;
        Start();
        string line;
        // The loop ends on quit or when ReadLine gives null at the end of input, and each line
        // runs in its own try, so one failing line leaves the rest to run.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                RunLine(line);
            }
            catch (Exception e)
            {
                // As Unity does, a script's exception is logged and the game goes on.
                Console.WriteLine(e);
            }
        }
    }

    public static void Start()
    {
        // Both builders must be registered before LoadScene, which looks the index up in the
        // builder table and throws on an index that is missing.
        SceneManager.Register(0, Scenes.BuildMenu);
        SceneManager.Register(1, Scenes.BuildGame);
        SceneManager.LoadScene(0);
        // Building a scene only adds objects and components, and their Awake and Start run in
        // these frames, so the first screen printed shows what Start set.
        Settle();
        PrintScreen();
    }

    public static void RunLine(string line)
    {
        // RemoveEmptyEntries lets any run of spaces split words; an empty line gives no words and
        // falls through to Click, which prints the usage.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            // Invariant culture, so that 0.5 parses with a point whatever the machine's locale.
            if (float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                // Whole frames of Engine.FrameTime run until Time.time reaches the end, so wait
                // 0.1 runs about five 0.02 s frames, and a zero or negative wait runs none.
                for (float end = Time.time + seconds; Time.time < end;)
                {
                    Engine.RunFrame();
                }
            }
            else
            {
                Console.WriteLine("wait takes a number of seconds");
            }
        }
        else
        {
            Click(words);
        }
        // This also runs after a line that was only answered with a message, so such a line still
        // ends with a settled, printed screen.
        Settle();
        PrintScreen();
    }

    /// <summary>
    /// Calls a public method on a component of an active object, as a Button's onClick does.
    /// </summary>
    private static void Click(string[] words)
    {
        if (words.Length < 2 || words.Length > 3)
        {
            Console.WriteLine("A line is NAME METHOD [ARG] or wait SECONDS");
            return;
        }
        GameObject target = GameObject.Find(words[0]);
        if (target == null)
        {
            Console.WriteLine("No active object named " + words[0]);
            return;
        }
        foreach (Component c in target.GetComponents<Component>())
        {
            // The first component, in the order the components were added, with a public method of
            // this name and as many parameters as words after the name wins, so only methods of
            // zero or one parameter can be reached.
            MethodInfo method = c.GetType().GetMethods().FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length == words.Length - 2);
            if (method == null)
            {
                continue;
            }
            object[] args = new object[words.Length - 2];
            if (args.Length == 1)
            {
                Type type = method.GetParameters()[0].ParameterType;
                try
                {
                    // The text is converted to the parameter's type, e.g. 3 to Int32; only a
                    // FormatException is reported here, while an OverflowException or
                    // InvalidCastException goes on to Main's catch.
                    args[0] = Convert.ChangeType(words[2], type, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    Console.WriteLine(words[2] + " is not a " + type.Name);
                    return;
                }
            }
            // DoNotWrapExceptions lets an exception from the script reach Main as itself rather
            // than inside a TargetInvocationException.
            method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
            return;
        }
        Console.WriteLine(words[0] + " has no method " + words[1] + " taking " + (words.Length - 2) + " arguments");
    }

    /// <summary>
    /// Runs frames until no coroutine runs, then one more, so that what a coroutine showed has
    /// had its Start before the next click.
    /// </summary>
    private static void Settle()
    {
        do
        {
            Engine.RunFrame();
        } while (Engine.CoroutinesRunning);
        Engine.RunFrame();
    }

    private static void PrintScreen()
    {
        Console.WriteLine("== screen ==");
        // Find sees only active objects, so a hidden Canvas prints nothing.
        GameObject canvas = GameObject.Find("Canvas");
        if (canvas != null)
        {
            PrintChildren(canvas.transform, "");
        }
        GameObject camera = GameObject.Find("Main Camera");
        if (camera != null)
        {
            Console.WriteLine("Main Camera at " + camera.transform.position);
        }
    }

    private static void PrintChildren(Transform parent, string indent)
    {
        // An inactive child is skipped together with its whole subtree; each level of the
        // recursion prints its active children two spaces deeper.
        foreach (Transform child in parent)
        {
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            string line = indent + child.name;
            TextMeshProUGUI label = child.GetComponent<TextMeshProUGUI>();
            Slider slider = child.GetComponent<Slider>();
            TMP_Dropdown dropdown = child.GetComponent<TMP_Dropdown>();
            if (label != null) line += ": " + label.text;
            if (slider != null) line += FormattableString.Invariant($": {slider.value} of {slider.maxValue}");
            if (dropdown != null) line += ": " + dropdown.value;
            Console.WriteLine(line);
            PrintChildren(child, indent + "  ");
        }
    }
}
