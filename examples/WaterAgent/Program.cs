// The host's part of the game, and no more: one creature whose agent answers its tree's nodes from the frames
// on standard input, one line "distance health" a frame (metres to the player; health 0..1, dead at 0).
using System;
using System.Globalization;
using Behave.Runtime;

/// <summary>
/// Agent for a single creature: the tree's decorator and action nodes call back into the Tick
/// methods, which read the last frame's distance and health and count time in input frames rather
/// than seconds.
/// </summary>
public class WaterAgent : IAgent
{
    /// <summary>
    /// Number of non-blank input lines read so far; the first frame is 1, and it is the only clock
    /// used by Wait, Duration and SelectTopPriority.
    /// </summary>
    private int frame;
    private float distance;
    private float health;
    /// <summary>
    /// Frame at which the current Wait or Duration node started, captured when the tree signals
    /// TickInit; Reset leaves both untouched because the next start overwrites them.
    /// </summary>
    private int waitStart;
    private int durationStart;

    public static int Main(string[] args)
    {
        BLBehaviourLibraryWater.TreeType type;
        // Needs exactly one argument; Enum.TryParse matches member names and also accepts a
        // numeric string. Bad usage exits with 2.
        if (args.Length != 1 || !Enum.TryParse(args[0], out type))
        {
            Console.Error.WriteLine("usage: WaterAgent TREE_TYPE < frames (TREE_TYPE one of " + string.Join(", ", Enum.GetNames<BLBehaviourLibraryWater.TreeType>()) + ")");
            return 2;
        }
        WaterAgent agent = new WaterAgent();
        Tree tree = BLBehaviourLibraryWater.InstantiateTree(type, agent);
        if (tree == null)
        {
            Console.Error.WriteLine("no tree for " + type);
            return 2;
        }
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting on spaces with empty entries removed lets numbers be separated by several
            // spaces; a blank or all-space line is skipped without advancing the frame, and fields
            // after the second are ignored.
            string[] values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (values.Length == 0)
            {
                continue;
            }
            agent.frame++;
            // Invariant culture makes "0.5" parse the same under any locale; a value that does not
            // parse throws FormatException out of Main.
            agent.distance = float.Parse(values[0], CultureInfo.InvariantCulture);
            agent.health = float.Parse(values[1], CultureInfo.InvariantCulture);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "frame {0}: distance {1}, health {2}", agent.frame, agent.distance, agent.health));
            // Tick runs before the line is written, so the node lines printed by Print appear
            // above this summary; passing the tree itself as sender lets a root tree reset itself
            // once it returns Success or Failure.
            Console.WriteLine("  " + tree.Name + " -> " + tree.Tick(agent, tree, null));
        }
        return 0;
    }

    /// <summary>
    /// Echoes the node the tree is currently ticking and passes the answer through unchanged; ids
    /// that IsAction accepts are named as actions, all others as decorators.
    /// </summary>
    private static BehaveResult Print(Tree sender, string parameters, BehaveResult answer)
    {
        int id = sender.ActiveID;
        string name = BLBehaviourLibraryWater.IsAction(id) ? ((BLBehaviourLibraryWater.ActionType)id).ToString() : ((BLBehaviourLibraryWater.DecoratorType)id).ToString();
        Console.WriteLine("    " + name + parameters + " -> " + answer);
        return answer;
    }

    /// <summary>
    /// The While-style decorators never answer Success: Running while the condition holds and
    /// Failure once it does not.
    /// </summary>
    private static BehaveResult While(Tree sender, string stringParameter, float floatParameter, bool holds)
    {
        string parameters = string.Format(CultureInfo.InvariantCulture, "(\"{0}\", {1})", stringParameter, floatParameter);
        return Print(sender, parameters, holds ? BehaveResult.Running : BehaveResult.Failure);
    }

    /// <summary>
    /// Health of exactly 0 counts as dead, so the decorator fails.
    /// </summary>
    public BehaveResult TickWhileAliveDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, stringParameter, floatParameter, health > 0f);
    }

    public BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        // At distance equal to the parameter, e.g. 15 against 15, this answers Failure while the
        // in-range decorator answers Running; likewise the two health decorators split every
        // health value between them.
        return While(sender, stringParameter, floatParameter, distance > floatParameter);
    }

    public BehaveResult TickWhilePlayerInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, stringParameter, floatParameter, distance <= floatParameter);
    }

    public BehaveResult TickWhileHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, stringParameter, floatParameter, health >= floatParameter);
    }

    public BehaveResult TickWhileNotHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, stringParameter, floatParameter, health < floatParameter);
    }

    /// <summary>
    /// Counts frames, not seconds: with parameter 2 and a first tick at frame 5, frames 5 and 6
    /// give Running and frame 7 gives Failure, since 7 - 5 = 2 is not below 2.
    /// </summary>
    public BehaveResult TickDurationDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        if (sender.TickInit)
        {
            durationStart = frame;
        }
        return While(sender, stringParameter, floatParameter, frame - durationStart < floatParameter);
    }

    /// <summary>
    /// Same frame count as Duration but ends in Success: parameter 2 from frame 5 gives Running,
    /// Running, then Success at frame 7; a parameter of 0 or less succeeds on the first tick.
    /// </summary>
    public BehaveResult TickWaitAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        if (sender.TickInit)
        {
            waitStart = frame;
        }
        string parameters = string.Format(CultureInfo.InvariantCulture, "(\"{0}\", {1})", stringParameter, floatParameter);
        return Print(sender, parameters, frame - waitStart < floatParameter ? BehaveResult.Running : BehaveResult.Success);
    }

    /// <summary>
    /// Prints the active node with no parameters and answers Success regardless of init.
    /// </summary>
    public BehaveResult Tick(Tree sender, bool init)
    {
        return Print(sender, string.Empty, BehaveResult.Success);
    }

    public void Reset(Tree sender)
    {
    }

    /// <summary>
    /// Rotates through the candidates by frame: three IDs at frame 4 pick index 1. IDs must not be
    /// empty, or the modulo throws DivideByZeroException.
    /// </summary>
    public int SelectTopPriority(Tree sender, params int[] IDs)
    {
        int id = IDs[frame % IDs.Length];
        Console.WriteLine("    priority of " + string.Join(", ", IDs) + " -> " + id);
        return id;
    }
}
