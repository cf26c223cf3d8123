/*
 * Runs a two-step sequence over action nodes 2 and then 4, each ticked through the sender's
 * TickAgent with an empty string and 0 as parameters. Each call to Tick advances at most one step.
 * A step that answers Running is ticked again next time, and a Success moves on to the next step,
 * but the sequence still answers Running until the last step succeeds. Any Failure resets the
 * sequence and fails it. The init flags tell a node whether this tick starts it afresh, and the
 * rst flags record which nodes were ticked since the last reset, so resetting calls ResetAgent
 * only for those.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T0 : BTBehaviourLibraryWater
{
    /// <summary>
    /// Init and ReflectForwards run only through this constructor; the parameterless one, which
    /// another tree uses for its subtree instances, skips both.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T0(IAgent agent, bool reflectAgent) : this()
    {
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryWaterC0T0(IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private bool init1 = true;
    private bool init2 = true;
    /// <summary>
    /// Position of the running step, 0 or 1; reaching 2 ends the sequence and Reset0 sets it back
    /// to 0.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private bool rst2;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T0() : base(2, 4)
    {
    }

    // Tick frequency
    public override float Frequency
    {
        get { return 0f; }
    }

    // Name of the tree build
    public override string Name
    {
        get { return "WATER.SharkChase"; }
    }

    // memory size hint
    public override int DataSize
    {
        get { return 40; }
    }

    //*********************************************
    // Ticking
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        //-------------------------------------------
        //initialize contexts
        activeContext = (BLBehaviourLibraryWater.ContextType)sender.ActiveContext;
        lastTickTime = Resources.Time;

        //-------------------------------------------
        //Call Tick0 ticking
        BehaveResult tickResult = this.Tick0(agent, sender, data);
        // Only a tree that is its own sender resets here; when ticked as a subtree the sender is
        // the parent, which resets this tree through its own reset chain.
        if (tickResult != BehaveResult.Running && sender == this)
            Reset(agent, sender, data);

        return tickResult;
    }

    //*********************************************
    // Reset
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

        this.Reset0(agent, sender, data);
    }

    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marked before ticking so that any later Reset0, even after a Running answer, clears this
        // sequence.
        rst0 = true;
        BehaveResult childResult;
        switch (this.idx0)
        {
        case 0:
            childResult = Tick1(agent, sender, data);
            break;
        case 1:
            childResult = Tick2(agent, sender, data);
            break;
        default:
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            // Example: on tick 1 node 2 succeeds, idx0 becomes 1 and the answer is Running; on
            // tick 2 node 4 succeeds, idx0 reaches 2, the sequence resets and answers Success, so
            // finishing takes at least two ticks.
            this.idx0++;
            if (this.idx0 >= 2)
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        // A failing step discards progress, so the next tick starts again at node 2.
        case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset0(IAgent agent, Tree sender, object data)
    {
        // Skipping when nothing was ticked keeps a second reset in a row, such as Tick calling
        // Reset after Tick0 already reset, from calling ResetAgent again.
        if (!rst0) { return; }
        this.idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent(agent, 2, init1, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 2;
        // init1 stays false only while node 2 runs; a finished answer makes the next tick a fresh
        // start.
        init1 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1) { return; }
        init1 = true;
        // ResetAgent gets the same id and parameters the tick used.
        sender.ResetAgent(agent, 2, sender, string.Empty, 0f, data);
        rst1 = false;
    }

    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        BehaveResult result = sender.TickAgent(agent, 4, init2, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 4;
        init2 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(agent, 4, sender, string.Empty, 0f, data);
        rst2 = false;
    }
}
