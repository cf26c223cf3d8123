/*
 * Runs a two-step sequence: first a branch guarded by decorator 15, then the subtree held in ref5.
 * Under decorator 15 is an inner two-step sequence of decorator 16 over the subtree in ref6 and
 * decorator 17 over the subtree in ref7, both decorators getting 15 as float parameter. Each
 * decorator is ticked before its child: on Success the child is ticked and its result returned; on
 * Failure decorator and child are reset and the branch counts as Success; on Running the child is
 * ticked and restarted whenever it finishes, so the branch stays Running as long as the decorator
 * does. Subtrees are separate instances ticked with this tree's sender and reset through chains
 * guarded by rst flags.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T14 : BTBehaviourLibraryWater
{
    internal BTBehaviourLibraryWaterC0T14(IAgent agent, bool reflectAgent) : this()
    {
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryWaterC0T14(IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private bool init1 = true;
    private bool init3 = true;
    private bool init4 = true;
    /// <summary>
    /// Each subtree is its own instance built with the parameterless constructor, so it keeps its
    /// own progress, skips Init and ReflectForwards, and is ticked with the sender this tree gets.
    /// </summary>
    private Tree ref5 = new BTBehaviourLibraryWaterC0T1();
    private Tree ref6 = new BTBehaviourLibraryWaterC0T3();
    private Tree ref7 = new BTBehaviourLibraryWaterC0T0();
    /// <summary>
    /// idx0 and idx2 are the step positions of the outer and inner sequence; each is 0 or 1 between
    /// ticks.
    /// </summary>
    private int idx0;
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T14() : base(1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 14, 15, 16, 17)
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
        get { return "WATER.MegalodonBehaviour"; }
    }

    // memory size hint
    public override int DataSize
    {
        get { return 347; }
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
        // Only a tree that is its own sender resets itself here; the subtrees receive this tree's
        // sender, so they never do and are reset through Reset5 to Reset7 instead.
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
        rst0 = true;
        BehaveResult childResult;
        // Step 0 is the decorator 15 branch, step 1 the ref5 subtree; the subtree starts only on
        // the tick after the branch has ended.
        switch (this.idx0)
        {
        case 0:
            childResult = Tick1(agent, sender, data);
            break;
        case 1:
            childResult = Tick5(agent, sender, data);
            break;
        default:
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            // Example: the branch ends with Success, idx0 becomes 1 and Running is returned; ticks
            // then go to ref5, whose Success makes idx0 2, resets everything and returns Success.
            this.idx0++;
            if (this.idx0 >= 2)
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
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
        Reset5(agent, sender, data);
        rst0 = false;
    }

    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        // init1 is true on the decorator's first tick and after each reset, and set false only
        // when the decorator keeps running.
        BehaveResult decoratorResult = sender.TickAgent(agent, 15, init1, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 15;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            // On decorator Success the inner sequence's result is passed straight up, with the
            // branch reset if it finished.
            switch (Tick2(agent, sender, data))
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
        // The decorator's Failure ends the branch with Success, and the inner sequence is not
        // ticked on this tick.
        case BehaveResult.Failure:
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        // While the decorator runs, a finished inner sequence is reset, its result dropped, and it
        // starts again from its first step on the next tick, so the branch only ends when the
        // decorator does.
        default:
            switch (Tick2(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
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
        sender.ResetAgent(agent, 15, sender, string.Empty, 0f, data);
        // Resetting the decorator also resets the inner sequence, which cascades to decorators 16
        // and 17 and on to the ref6 and ref7 subtrees.
        Reset2(agent, sender, data);
        rst1 = false;
    }

    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        BehaveResult childResult;
        // Inner sequence over step 3 (decorator 16 over ref6) and step 4 (decorator 17 over ref7).
        switch (this.idx2)
        {
        case 0:
            childResult = Tick3(agent, sender, data);
            break;
        case 1:
            childResult = Tick4(agent, sender, data);
            break;
        default:
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            // The inner sequence needs two successes on separate ticks: one when decorator 16
            // stops, one when decorator 17 stops.
            this.idx2++;
            if (this.idx2 >= 2)
            {
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            // Either step fails only when its subtree fails while its decorator answers Success;
            // the inner sequence then goes back to step 3.
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        this.idx2 = 0;
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        rst2 = false;
    }

    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        // 15 is passed as float parameter to decorator 16 on tick and reset alike.
        BehaveResult decoratorResult = sender.TickAgent(agent, 16, init3, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 16;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick6(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset3(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init3 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        default:
            // Example: decorator 16 answers Running and ref6 answers Success; ref6 is reset and
            // Running is returned, so ref6 starts over on the next tick.
            switch (Tick6(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset6(agent, sender, data);
                break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }

    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 15f, data);
        Reset6(agent, sender, data);
        rst3 = false;
    }

    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        // Decorator 17 gets the same 15 and is handled like decorator 16, over ref7.
        BehaveResult decoratorResult = sender.TickAgent(agent, 17, init4, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 17;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick7(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init4 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset4(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick7(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset7(agent, sender, data);
                break;
            }
            init4 = false;
            return BehaveResult.Running;
        }
    }

    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 15f, data);
        Reset7(agent, sender, data);
        rst4 = false;
    }

    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        BehaveResult childResult = this.ref5.Tick(agent, sender, data);
        // The context is taken from the subtree after it ticks, replacing the one read from the
        // sender at the top of Tick.
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref5.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5) { return; }
        // Resetting the subtree runs its own Reset, which clears its markers and its steps.
        this.ref5.Reset(agent, sender, data);
        rst5 = false;
    }

    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        // ref6 is ticked with this tree's sender, so it never resets itself and relies on Reset6.
        BehaveResult childResult = this.ref6.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref6.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset6(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset6(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6) { return; }
        this.ref6.Reset(agent, sender, data);
        rst6 = false;
    }

    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        BehaveResult childResult = this.ref7.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref7.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset7(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset7(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    private void Reset7(IAgent agent, Tree sender, object data)
    {
        // ref7 is reset only if it was ticked since its last reset.
        if (!rst7) { return; }
        this.ref7.Reset(agent, sender, data);
        rst7 = false;
    }
}
