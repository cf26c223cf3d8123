/*
 * Dispatches a behaviour tree's node callbacks through eight arrays of delegates, one slot per
 * node type ID, and accepts only the IDs passed to the constructor. The registration methods fill
 * a slot after checking that the ID is handled, and they clear the sibling slots of the same role
 * so one delegate form wins. ReflectForwards fills the slots from a target object through
 * BLBehaviourLibraryWater, and ResetForwards empties them all. TickAgent and ResetAgent call the
 * delegate for the requested ID, or fall back to the agent's own Tick or Reset. activeID holds the
 * dispatched ID only while one of those calls runs.
 */
using System;
using Behave.Runtime;

// Base of the trees whose forwards are held in arrays indexed by node type ID, for the IDs the tree handles as root.
public abstract class BTBehaviourLibraryWater : Behave.Runtime.Tree {
    /// <summary>
    /// Runs Core.Init, then keeps a reference to the params array itself. Every handled ID must be
    /// below IDCount, because TickAgent, ResetAgent and the setters index the forward arrays
    /// directly with it.
    /// </summary>
    protected BTBehaviourLibraryWater(params int[] handledIDs)
    {
        Behave.Runtime.Core.Init();
        this.handledIDs = handledIDs;
    }

    //*********************************************
    // Fields

    protected int activeComponent = -1;
    /// <summary>
    /// Within this class, activeID changes only inside TickAgent and ResetAgent, and each of them
    /// puts -1 back before returning.
    /// </summary>
    protected int activeID = -1;
    protected BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    protected BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    protected float lastTickTime;
    protected int lastTicked;

    //Context fields
    protected BLBehaviourLibraryWater.ContextType activeContext;

    //tick internal fields
    protected bool m_Init;

    /// <summary>
    /// Handles searches this array linearly on every dispatch and every registration.
    /// </summary>
    private readonly int[] handledIDs;

    //Forward fields, indexed by node type ID
    private const int IDCount = (int)BLBehaviourLibraryWater.DecoratorType.Unknown + 1;
    /// <summary>
    /// There are three roles. Init has full and Tree-only (Short) forms; tick and reset each have
    /// full, Short and property-backed forms. Through the setters, at most one form per role and ID
    /// is non-null.
    /// </summary>
    private readonly TickForward[] AIF = new TickForward[IDCount];
    private readonly TickForwardShort[] AIFS = new TickForwardShort[IDCount];
    private readonly TickForward[] ATF = new TickForward[IDCount];
    private readonly TickForwardShort[] ATFS = new TickForwardShort[IDCount];
    private readonly TickForwardProperty[] ATFP = new TickForwardProperty[IDCount];
    private readonly ResetForward[] ARF = new ResetForward[IDCount];
    private readonly ResetForwardShort[] ARFS = new ResetForwardShort[IDCount];
    private readonly ResetForwardProperty[] ARFP = new ResetForwardProperty[IDCount];

    public override int ActiveContext
    {
        get { return(int)activeContext; }
    }

    //*********************************************
    // Accessors
    public override int ActiveID
    {
        get { return activeID; }
    }
    
    public override int LastTicked
    {
        get { return lastTicked; }
    }
    
    public override int LastTickedAction
    { 
    	get { return(int)lastTickedAction; } 
    	// Writes the ID to both lastTickedAction and lastTicked, so LastTicked reports whichever
    	// of action or decorator was set most recently.
    	set 
		{ 
			lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
    }
    
    public override int LastTickedDecorator
    { 
    	get { return(int)lastTickedDecorator; } 
    	set 
		{ 
			lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} 
    }
    
    public override float LastTickTime
    { 
    	get { return lastTickTime; }
    }

    public override string ToString()
    {
    	return Name;
    }

    public override int ActiveComponent
    { 
        get { return activeComponent; } 
    }

    public override bool TickInit
    { 
        get { return m_Init; }
    }
    
    public override bool DebugAvailable
    {
        get { return false; }
    }

    public override object AssetData
    {
        get { return null; } 
    }

    public override object ActiveAssetComponent
    {
        get { return null; }
    }
    
    public override object ActiveReferenceTree
    {
        get { return null; }
    }

    //*********************************************
    // Forwards
    private bool Handles(int id)
    {
        // An ID missing from the constructor list returns false, which sends dispatch to the agent
        // and makes registration log an error.
        return Array.IndexOf(handledIDs, id) >= 0;
    }

    private bool CanRegister(string kind, int id)
    {
        // Refuses IDs this tree does not handle. The logged message includes the IsAction and
        // IsDecorator checks for that ID to help place it.
        if (Handles(id)) { return true; }
        Resources.LogError("Unable to register " + kind + " forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
        return false;
    }

    /// <summary>
    /// A handled ID first runs its init forward when init is true, then the first tick forward
    /// found. Example: id 5 handled, init true, AIF[5] null, AIFS[5] returning Success, ATF[5]
    /// null, ATFS[5] set: AIFS runs, ATFS's result is returned, and activeID returns to -1.
    /// </summary>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        m_Init = init;
        BehaveResult result;
        if (Handles(id))
        {
            // The full init form wins over the short one. A Failure from init ends the call
            // without ticking; any other init result goes on to the tick forward.
            if (init)
            {
                if (AIF[id] != null)
                {
                    if (AIF[id](sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
                else if (AIFS[id] != null)
                {
                    if (AIFS[id](sender) == BehaveResult.Failure)
                    {
                        activeID = -1;
                        return BehaveResult.Failure;
                    }
                }
            }
            // Tick forms are tried in the order full, short, property, and the first non-null one
            // supplies the result.
            if (ATF[id] != null)
            {
                result = ATF[id](sender, stringParameter, floatParameter, agent, data);
                activeID = -1;
                return result;
            }
            if (ATFS[id] != null)
            {
                result = ATFS[id](sender);
                activeID = -1;
                return result;
            }
            if (ATFP[id] != null)
            {
                result = ATFP[id]();
                activeID = -1;
                return result;
            }
        }
        // Reached for unhandled IDs and for handled IDs with no tick forward, even if an init
        // forward has just run in this call.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }

    /// <summary>
    /// Reset forms follow the same priority as tick forms. If no form is set, or the ID is not
    /// handled, agent.Reset is used instead.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        activeID = id;
        if (Handles(id))
        {
            if (ARF[id] != null)
            {
                ARF[id](sender, stringParameter, floatParameter, agent, data);
                activeID = -1;
                return;
            }
            else if (ARFS[id] != null)
            {
                ARFS[id](sender);
                activeID = -1;
                return;
            }
            else if (ARFP[id] != null)
            {
                // The property form is a setter, and it is always given BehaveResult.Success.
                ARFP[id](BehaveResult.Success);
                activeID = -1;
                return;
            }
        }
        agent.Reset(sender);
        activeID = -1;
    }

    public override void SetInitForward(int id, TickForward init)
    {
        if (!CanRegister("init", id)) { return; }
        // A non-null init clears the short init so only one remains. Passing null clears only this
        // slot and leaves any short init active.
        AIF[id] = init; if (init != null) AIFS[id] = null;
    }

    public override void SetTickForward(int id, TickForward tick)
    {
        if (!CanRegister("tick", id)) { return; }
        // A non-null full tick clears the short and property forms for this ID.
        ATF[id] = tick; if (tick != null) ATFS[id] = null; if (tick != null) ATFP[id] = null;
    }

    public override void SetResetForward(int id, ResetForward reset)
    {
        if (!CanRegister("reset", id)) { return; }
        // A non-null full reset clears the short and property forms for this ID.
        ARF[id] = reset; if (reset != null) ARFS[id] = null; if (reset != null) ARFP[id] = null;
    }

    public override void SetInitForward(int id, TickForwardShort init)
    {
        if (!CanRegister("init", id)) { return; }
        AIFS[id] = init; if (init != null) AIF[id] = null;
    }

    public override void SetTickForward(int id, TickForwardShort tick)
    {
        if (!CanRegister("tick", id)) { return; }
        ATFS[id] = tick; if (tick != null) ATF[id] = null; if (tick != null) ATFP[id] = null;
    }

    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        if (!CanRegister("reset", id)) { return; }
        ARFS[id] = reset; if (reset != null) ARF[id] = null; if (reset != null) ARFP[id] = null;
    }

    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        if (!CanRegister("tick", id)) { return; }
        ATFP[id] = tick; if (tick != null) ATF[id] = null; if (tick != null) ATFS[id] = null;
    }

    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        if (!CanRegister("reset", id)) { return; }
        ARFP[id] = reset; if (reset != null) ARF[id] = null; if (reset != null) ARFS[id] = null;
    }

    public override void ReflectForwards(object target)
    {
        if (target == null) { return; }
        // Only handled IDs are reflected, one call each. A null target leaves every slot
        // unchanged.
        foreach (int id in handledIDs)
        {
            BLBehaviourLibraryWater.ReflectForwards(this, target, id);
        }
    }

    public override void ResetForwards()
    {
        // Empties every slot for every ID, so all later dispatch goes to the agent until forwards
        // are registered again.
        Array.Clear(AIF);
        Array.Clear(AIFS);
        Array.Clear(ATF);
        Array.Clear(ATFS);
        Array.Clear(ATFP);
        Array.Clear(ARF);
        Array.Clear(ARFS);
        Array.Clear(ARFP);
    }
}
