/*
 * Runs a two-step sequence for an agent. Each step is a gate evaluated through sender.TickAgent
 * (ids 16 and 17); while the gate succeeds or keeps running, the step ticks its own embedded
 * subtree (ref3 or ref4). idx0 remembers the current step across ticks. Each TickN sets its rstN
 * flag, and the matching ResetN clears state only when that flag is set, so a reset reaches only
 * the parts ticked since the last reset. A gate that fails counts as a passed step, not as a
 * failure of the sequence.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T9 : BTBehaviourLibraryWater
{
    /// <summary>
    /// Runs the parameterless constructor and its base call first, then Init with the agent;
    /// ReflectForwards runs only when reflectAgent is true.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T9(IAgent agent, bool reflectAgent) : this()
    {
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Shortcut that always reflects the agent.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T9(IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private bool init1 = true;
    /// <summary>
    /// init1 and init2 are passed to TickAgent as a first-tick flag. They start true, turn false
    /// once the gate or its subtree keeps running, and go back to true in Reset1 or Reset2.
    /// </summary>
    private bool init2 = true;
    /// <summary>
    /// Each instance creates its own subtree objects here; ref3 is ticked in step one and ref4 in
    /// step two.
    /// </summary>
    private Tree ref3 = new BTBehaviourLibraryWaterC0T10();
    private Tree ref4 = new BTBehaviourLibraryWaterC0T8();
    /// <summary>
    /// Current step for Tick0: 0 runs Tick1, 1 runs Tick2, and any other value resets and succeeds.
    /// </summary>
    private int idx0;
    /// <summary>
    /// rst0 to rst4 mark that the matching TickN ran since the last reset; ResetN returns at once
    /// when its flag is false, which makes repeated resets no-ops.
    /// </summary>
    private bool rst0;
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T9() : base(1, 3, 5, 10, 11, 14, 16, 17)
    {
    }

    // Tick frequency
    public override float Frequency
    {
        get { return 5f; }
    }

    // Name of the tree build
    public override string Name
    {
        get { return "WATER.FishBehaviour"; }
    }

    // memory size hint
    public override int DataSize
    {
        get { return 197; }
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
        // Only the root resets itself on a finished result; when another tree is the sender, no
        // reset happens here.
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

        // Reset0 cascades through Reset1 and Reset2 down to the subtrees, each step guarded by its
        // own flag.
        this.Reset0(agent, sender, data);
    }

    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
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
            // Example: from idx0 = 0, Tick1 succeeding makes idx0 1 and returns Running, so Tick2
            // is first ticked on the following call. When Tick2 succeeds, idx0 reaches 2, and the
            // sequence resets and succeeds.
            this.idx0++;
            if (this.idx0 >= 2)
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            // Any failing step ends the sequence, and Reset0 rewinds idx0 to 0.
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0) { return; }
        this.idx0 = 0;
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        // The id 16, the init1 flag and the constant arguments go to sender.TickAgent, and its
        // result decides whether the subtree runs this tick.
        BehaveResult decoratorResult = sender.TickAgent(agent, 16, init1, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 16;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick3(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset1(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init1 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            // A failing gate skips the subtree and reports Success, so the sequence moves on to
            // step two.
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        default:
            // While the gate is still running, the subtree is ticked too. If the subtree finishes
            // first, it is reset and the step stays Running, so the subtree can start again on the
            // next tick.
            switch (Tick3(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset3(agent, sender, data);
                break;
            }
            init1 = false;
            return BehaveResult.Running;
        }
    }

    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1) { return; }
        init1 = true;
        // Resets the gate with the same id and arguments used to tick it, then resets the subtree.
        sender.ResetAgent(agent, 16, sender, string.Empty, 15f, data);
        Reset3(agent, sender, data);
        rst1 = false;
    }

    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        // Step two mirrors Tick1, using gate id 17, init2, Tick4 and ref4.
        BehaveResult decoratorResult = sender.TickAgent(agent, 17, init2, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 17;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick4(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init2 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick4(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset4(agent, sender, data);
                break;
            }
            init2 = false;
            return BehaveResult.Running;
        }
    }

    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 15f, data);
        Reset4(agent, sender, data);
        rst2 = false;
    }

    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        BehaveResult childResult = this.ref3.Tick(agent, sender, data);
        // The subtree's active context replaces this tree's after every tick of it.
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref3.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        // When Tick3 finishes, it resets ref3 and clears rst3; the Reset1 that Tick1 then calls
        // reaches Reset3 again, which returns at once, so ref3 is not reset twice.
        this.ref3.Reset(agent, sender, data);
        rst3 = false;
    }

    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        BehaveResult childResult = this.ref4.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref4.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset4(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset4(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        // Same guard as Reset3, applied to ref4.
        this.ref4.Reset(agent, sender, data);
        rst4 = false;
    }
}
