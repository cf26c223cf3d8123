/*
 * Tick records an action's enum name when the active ID is an action, and returns an entry from
 * Answers or else Success. Decorators compare Distance or Health with the node's float parameter
 * through While. The override in Answers is checked first, for actions and decorators alike. Play
 * clears and copies the record on each call, so every call returns only its own frames.
 */
using System.Collections.Generic;
using Behave.Runtime;

// A creature as a game would write one: decorators answered from a distance and a health through reflected
// forwards, every other node through IAgent.Tick, which records the actions asked of it.
public class TestAgent : IAgent
{
    /// <summary>
    /// 40 is far enough that the trees take their wander branches.
    /// </summary>
    public float Distance = 40f;
    public float Health = 1f;
    /// <summary>
    /// Index into the IDs a priority selector offers.
    /// </summary>
    public int Priority;
    public readonly List<string> Actions = new List<string>();
    /// <summary>
    /// Keyed by node ID: it overrides both the default Success and a decorator's computed answer.
    /// </summary>
    public readonly Dictionary<int, BehaveResult> Answers = new Dictionary<int, BehaveResult>();

    public BehaveResult Tick(Tree sender, bool init)
    {
        if (BLBehaviourLibraryWater.IsAction(sender.ActiveID))
        {
            Actions.Add(((BLBehaviourLibraryWater.ActionType)sender.ActiveID).ToString());
        }
        return Answer(sender.ActiveID, BehaveResult.Success);
    }

    public void Reset(Tree sender)
    {
    }

    public virtual int SelectTopPriority(Tree sender, params int[] IDs)
    {
        // For example, Priority 1 with IDs {a, b} gives b; Priority 7 with two IDs gives 7, which
        // is not among them.
        return Priority < IDs.Length ? IDs[Priority] : Priority;
    }

    private BehaveResult Answer(int id, BehaveResult otherwise)
    {
        BehaveResult answer;
        return Answers.TryGetValue(id, out answer) ? answer : otherwise;
    }

    private BehaveResult While(Tree sender, bool holds)
    {
        // Running keeps the decorated child going while the condition holds; Failure ends it.
        return Answer(sender.ActiveID, holds ? BehaveResult.Running : BehaveResult.Failure);
    }

    public BehaveResult TickWhileAliveDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, Health > 0f);
    }

    public BehaveResult TickWhilePlayerNotInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        // Uses a strict greater-than, so a distance exactly equal to the parameter counts as in
        // range.
        return While(sender, Distance > floatParameter);
    }

    public BehaveResult TickWhilePlayerInRangeDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, Distance <= floatParameter);
    }

    public BehaveResult TickWhileHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, Health >= floatParameter);
    }

    public BehaveResult TickWhileNotHealthDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return While(sender, Health < floatParameter);
    }

    // Ticks the tree as its root for that many frames; returns the actions asked and the last result.
    public BehaveResult Play(Tree tree, int frames, out List<string> actions)
    {
        Actions.Clear();
        // Starting at Running means zero frames return Running with an empty list.
        BehaveResult result = BehaveResult.Running;
        for (int frame = 0; frame < frames; frame++)
        {
            result = tree.Tick(this, tree, null);
        }
        // A copy, so a later Play that clears Actions does not change the list returned here.
        actions = new List<string>(Actions);
        return result;
    }

    public List<string> Play(BLBehaviourLibraryWater.TreeType type, int frames)
    {
        List<string> actions;
        // A new tree bound to this agent; the result of the last frame is discarded.
        Play(BLBehaviourLibraryWater.InstantiateTree(type, this), frames, out actions);
        return actions;
    }
}
