/*
 * Runs a six-step sequence over action nodes 3, 6, 7, 8, 5 and 9 in that order, each through the
 * sender's TickAgent with an empty string; node 5 alone gets 2 as its float parameter, the rest 0.
 * One step is ticked per call to Tick, the answer stays Running until the last step succeeds, and
 * the first Failure resets every step and fails the whole sequence. Completing it therefore takes
 * at least six ticks. Each step's init flag marks a fresh start, and its rst flag lets Reset0
 * reset only the steps ticked since the last reset.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T1 : BTBehaviourLibraryWater
{
    /// <summary>
    /// Init and ReflectForwards only run here; instances made with the parameterless constructor,
    /// as a subtree field of another tree is, skip both.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T1(IAgent agent, bool reflectAgent) : this()
    {
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryWaterC0T1(IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init4 = true;
    private bool init5 = true;
    private bool init6 = true;
    /// <summary>
    /// Index of the running step, 0 to 5; it reaches 6 only for the moment before Reset0 sets it
    /// back to 0.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T1() : base(3, 5, 6, 7, 8, 9)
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
        get { return "WATER.SharkDeath"; }
    }

    // memory size hint
    public override int DataSize
    {
        get { return 100; }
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
        // A finished answer resets the tree only when it is its own sender; as a subtree it is
        // reset by its parent.
        if (tickResult != BehaveResult.Running && sender == this)
            Reset(agent, sender, data);

        return tickResult;
    }

    //*********************************************
    // Reset
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // Clears the last ticked markers and the context before resetting the steps.
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

        this.Reset0(agent, sender, data);
    }

    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Set first so a reset after this tick, whatever it answers, reaches the steps.
        rst0 = true;
        BehaveResult childResult;
        // Each index maps to one step method, so idx0 picks the node to tick this time: index 4 is
        // node 5, not node 4.
        switch (this.idx0)
        {
        case 0:
            childResult = Tick1(agent, sender, data);
            break;
        case 1:
            childResult = Tick2(agent, sender, data);
            break;
        case 2:
            childResult = Tick3(agent, sender, data);
            break;
        case 3:
            childResult = Tick4(agent, sender, data);
            break;
        case 4:
            childResult = Tick5(agent, sender, data);
            break;
        case 5:
            childResult = Tick6(agent, sender, data);
            break;
        default:
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            // Example: with steps 0 to 4 done, step 5 (node 9) succeeds, idx0 becomes 6, Reset0
            // runs and Success is returned; at any earlier step a Success only moves idx0 on and
            // answers Running.
            this.idx0++;
            if (this.idx0 >= 6)
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            // A Failure at, say, the fourth step (node 8) sets idx0 back to 0, so the next tick
            // starts again at node 3 with its init flag true.
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset0(IAgent agent, Tree sender, object data)
    {
        // Without the guard, resetting twice in a row, as happens when Tick resets after Tick0
        // already did, would call ResetAgent for the steps again.
        if (!rst0) { return; }
        this.idx0 = 0;
        // Every step's reset is called, but each one's own rst flag lets only those ticked since
        // their last reset reach ResetAgent.
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        Reset5(agent, sender, data);
        Reset6(agent, sender, data);
        rst0 = false;
    }

    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent(agent, 3, init1, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 3;
        // init1 is false only while node 3 keeps running, so the next tick continues it rather
        // than restarting it.
        init1 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            // Resetting on finish clears rst1, so a later reset of the whole sequence skips this
            // step.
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
        sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
        rst1 = false;
    }

    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        // Node 6 is ticked only after node 3 has succeeded on an earlier tick.
        BehaveResult result = sender.TickAgent(agent, 6, init2, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 6;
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
        // ResetAgent gets the same id and parameters the tick used.
        sender.ResetAgent(agent, 6, sender, string.Empty, 0f, data);
        rst2 = false;
    }

    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        BehaveResult result = sender.TickAgent(agent, 7, init3, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 7;
        init3 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(agent, 7, sender, string.Empty, 0f, data);
        rst3 = false;
    }

    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        // Node 8 is the fourth step, reached when idx0 is 3.
        BehaveResult result = sender.TickAgent(agent, 8, init4, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 8;
        init4 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset4(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset4(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(agent, 8, sender, string.Empty, 0f, data);
        rst4 = false;
    }

    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        // The 2 here is the only non-zero float parameter in this tree; Reset5 passes the same
        // value.
        BehaveResult result = sender.TickAgent(agent, 5, init5, sender, string.Empty, 2f, data);
        sender.LastTickedAction = 5;
        init5 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5) { return; }
        init5 = true;
        sender.ResetAgent(agent, 5, sender, string.Empty, 2f, data);
        rst5 = false;
    }

    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        // The last step: its Success ends the whole sequence with Success on the same tick.
        BehaveResult result = sender.TickAgent(agent, 9, init6, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 9;
        init6 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset6(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset6(IAgent agent, Tree sender, object data)
    {
        // The last step is only reset if it was ticked since its previous reset.
        if (!rst6) { return; }
        init6 = true;
        sender.ResetAgent(agent, 9, sender, string.Empty, 0f, data);
        rst6 = false;
    }
}
