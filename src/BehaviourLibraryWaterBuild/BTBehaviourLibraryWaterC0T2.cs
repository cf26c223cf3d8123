/*
 * Wraps a single action node, 10, ticked through the sender's TickAgent with an empty string and
 * 0; its answer becomes the tree's answer. The init flag stays false only while the node runs, and
 * a finished node is reset at once, which clears rst0 so a later reset of the tree does not reset
 * it again.
 */
using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T2 : BTBehaviourLibraryWater
{
    internal BTBehaviourLibraryWaterC0T2(IAgent agent, bool reflectAgent) : this()
    {
        Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryWaterC0T2(IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private bool init0 = true;
    /// <summary>
    /// Set on each tick and cleared by Reset0, so ResetAgent only runs for a node ticked since its
    /// last reset.
    /// </summary>
    private bool rst0;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T2() : base(10)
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
        get { return "WATER.SharkEvade"; }
    }

    // memory size hint
    public override int DataSize
    {
        get { return 20; }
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
        // Reset runs here only when the tree is its own sender; the node was then already reset in
        // Tick0, so the guard in Reset0 skips it and only the markers and context are cleared.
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
        BehaveResult result = sender.TickAgent(agent, 10, init0, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 10;
        // Running leaves init0 false so the next tick continues the node; Success or Failure makes
        // the next tick a fresh start.
        init0 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0) { return; }
        init0 = true;
        // ResetAgent gets the same id and parameters as the tick.
        sender.ResetAgent(agent, 10, sender, string.Empty, 0f, data);
        rst0 = false;
    }
}
