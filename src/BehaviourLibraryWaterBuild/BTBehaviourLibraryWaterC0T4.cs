/*
 * Implements a behaviour tree named "WATER.SharkBehaviour" on the Behave runtime. Tick and Reset
 * hand their work to Tick0 and Reset0, and per-node agent calls are routed by numeric id. For ids
 * 1 to 12 and 14 to 19 the class holds eight delegate slots per id: two init and three tick slots
 * read by TickAgent, and three reset slots read by ResetAgent. An id with no matching delegate
 * falls back to the agent's own Tick or Reset. The SetInitForward, SetTickForward and
 * SetResetForward overloads fill the slots, and ReflectForwards asks BLBehaviourLibraryWater to
 * fill them from a target object, one supported id at a time.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryWaterC0T4 : Behave.Runtime.Tree {
    /// <summary>
    /// Binds the tree to an agent. Core.Init is called first, then Init(agent), and only after that
    /// are the agent's forwards reflected into the delegate slots. When reflectAgent is false every
    /// slot starts null, so TickAgent and ResetAgent fall back to the agent until a setter is
    /// called. A null agent gets through the reflection step, because ReflectForwards returns at
    /// once on null.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T4(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
    	Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Same as the two-argument constructor with reflectAgent set to true, so an agent built this
    /// way always has its forwards reflected into the slots.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T4(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private int activeComponent = -1; 
    /// <summary>
    /// Holds the id of the forwarded call that is running, or -1 when none is. TickAgent and
    /// ResetAgent store the id on entry and put -1 back on each return path, so ActiveID reads the
    /// id only while a handler or the agent fallback is executing.
    /// </summary>
    private int activeID = -1;
    /// <summary>
    /// Starts at Unknown and is put back to Unknown by Reset. The LastTickedAction setter also
    /// copies the value into lastTicked.
    /// </summary>
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// Stamped from Resources.Time at the start of every Tick, before Tick0 runs. Reset does not
    /// clear it, so it keeps the time of the most recent tick.
    /// </summary>
    private float lastTickTime;
    /// <summary>
    /// Holds the int value of whichever setter ran last, LastTickedAction or LastTickedDecorator.
    /// Example: setting the action to 3 and then the decorator to 15 leaves lastTicked at 15. Reset
    /// does not clear it.
    /// </summary>
    private int lastTicked;

    //Private fields
    private BLBehaviourLibraryWater.ContextType activeContext;

    //tick internal fields
    private bool m_Init;

    //TickForward fields
    private  Behave.Runtime.TickForward AIFStop;
    /// <summary>
    /// AIFStop and AIFSStop are the two init slots for id 3. TickAgent reads them only when init is
    /// true, and the full-signature one wins when both are set. Each group of eight fields below
    /// follows this layout: two init slots, three tick slots (full, short, property) and three
    /// reset slots.
    /// </summary>
    private  Behave.Runtime.TickForwardShort AIFSStop;
    /// <summary>
    /// ATFStop, ATFSStop and ATFPStop are the tick slots for id 3. TickAgent takes the first
    /// non-null one in that order, and its result becomes the node's result.
    /// </summary>
    private  Behave.Runtime.TickForward ATFStop;
    private  Behave.Runtime.TickForwardShort ATFSStop;
    private  Behave.Runtime.TickForwardProperty ATFPStop;
    /// <summary>
    /// ARFStop, ARFSStop and ARFPStop are the reset slots for id 3. ResetAgent runs the first
    /// non-null one in the same order and passes BehaveResult.Success to the property form.
    /// </summary>
    private  Behave.Runtime.ResetForward ARFStop;
    private  Behave.Runtime.ResetForwardShort ARFSStop;
    private  Behave.Runtime.ResetForwardProperty ARFPStop;
    /// <summary>
    /// Slots for id 5. The groups are not declared in id order: Stop is id 3, Wait id 5, DieEffect
    /// id 6, and so on.
    /// </summary>
    private  Behave.Runtime.TickForward AIFWait;
    private  Behave.Runtime.TickForwardShort AIFSWait;
    private  Behave.Runtime.TickForward ATFWait;
    private  Behave.Runtime.TickForwardShort ATFSWait;
    private  Behave.Runtime.TickForwardProperty ATFPWait;
    private  Behave.Runtime.ResetForward ARFWait;
    private  Behave.Runtime.ResetForwardShort ARFSWait;
    private  Behave.Runtime.ResetForwardProperty ARFPWait;
    /// <summary>
    /// Slots for id 6.
    /// </summary>
    private  Behave.Runtime.TickForward AIFDieEffect;
    private  Behave.Runtime.TickForwardShort AIFSDieEffect;
    private  Behave.Runtime.TickForward ATFDieEffect;
    private  Behave.Runtime.TickForwardShort ATFSDieEffect;
    private  Behave.Runtime.TickForwardProperty ATFPDieEffect;
    private  Behave.Runtime.ResetForward ARFDieEffect;
    private  Behave.Runtime.ResetForwardShort ARFSDieEffect;
    private  Behave.Runtime.ResetForwardProperty ARFPDieEffect;
    /// <summary>
    /// Slots for id 7.
    /// </summary>
    private  Behave.Runtime.TickForward AIFNotifyDeath;
    private  Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    private  Behave.Runtime.TickForward ATFNotifyDeath;
    private  Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    private  Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    private  Behave.Runtime.ResetForward ARFNotifyDeath;
    private  Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    private  Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
    /// <summary>
    /// Slots for id 8.
    /// </summary>
    private  Behave.Runtime.TickForward AIFAdjustExperience;
    private  Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    private  Behave.Runtime.TickForward ATFAdjustExperience;
    private  Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    private  Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    private  Behave.Runtime.ResetForward ARFAdjustExperience;
    private  Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    private  Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
    /// <summary>
    /// Slots for id 9.
    /// </summary>
    private  Behave.Runtime.TickForward AIFDestroy;
    private  Behave.Runtime.TickForwardShort AIFSDestroy;
    private  Behave.Runtime.TickForward ATFDestroy;
    private  Behave.Runtime.TickForwardShort ATFSDestroy;
    private  Behave.Runtime.TickForwardProperty ATFPDestroy;
    private  Behave.Runtime.ResetForward ARFDestroy;
    private  Behave.Runtime.ResetForwardShort ARFSDestroy;
    private  Behave.Runtime.ResetForwardProperty ARFPDestroy;
    /// <summary>
    /// Slots for id 1, the first case in each switch even though these fields are declared later.
    /// </summary>
    private  Behave.Runtime.TickForward AIFStartAnimation;
    private  Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private  Behave.Runtime.TickForward ATFStartAnimation;
    private  Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private  Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private  Behave.Runtime.ResetForward ARFStartAnimation;
    private  Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private  Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    /// <summary>
    /// Slots for id 11.
    /// </summary>
    private  Behave.Runtime.TickForward AIFWalkRandomDir;
    private  Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    private  Behave.Runtime.TickForward ATFWalkRandomDir;
    private  Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    private  Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    private  Behave.Runtime.ResetForward ARFWalkRandomDir;
    private  Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    private  Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    /// <summary>
    /// Slots for id 12, the last action-style id. No slots or switch cases exist for 13.
    /// </summary>
    private  Behave.Runtime.TickForward AIFRandomRotate;
    private  Behave.Runtime.TickForwardShort AIFSRandomRotate;
    private  Behave.Runtime.TickForward ATFRandomRotate;
    private  Behave.Runtime.TickForwardShort ATFSRandomRotate;
    private  Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    private  Behave.Runtime.ResetForward ARFRandomRotate;
    private  Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    private  Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    /// <summary>
    /// Slots for id 2.
    /// </summary>
    private  Behave.Runtime.TickForward AIFSeekPlayer;
    private  Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    private  Behave.Runtime.TickForward ATFSeekPlayer;
    private  Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    private  Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    private  Behave.Runtime.ResetForward ARFSeekPlayer;
    private  Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    private  Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
    /// <summary>
    /// Slots for id 4.
    /// </summary>
    private  Behave.Runtime.TickForward AIFAttack;
    private  Behave.Runtime.TickForwardShort AIFSAttack;
    private  Behave.Runtime.TickForward ATFAttack;
    private  Behave.Runtime.TickForwardShort ATFSAttack;
    private  Behave.Runtime.TickForwardProperty ATFPAttack;
    private  Behave.Runtime.ResetForward ARFAttack;
    private  Behave.Runtime.ResetForwardShort ARFSAttack;
    private  Behave.Runtime.ResetForwardProperty ARFPAttack;
    /// <summary>
    /// Slots for id 10.
    /// </summary>
    private  Behave.Runtime.TickForward AIFEvadePlayer;
    private  Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    private  Behave.Runtime.TickForward ATFEvadePlayer;
    private  Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    private  Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    private  Behave.Runtime.ResetForward ARFEvadePlayer;
    private  Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    private  Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;

    //DecoratorTick forward fields
    private  Behave.Runtime.TickForward DIFDuration;
    /// <summary>
    /// With DIFDuration just above, the init slots for id 14. Ids 14 to 19 use these D-prefixed
    /// groups, and TickAgent and ResetAgent treat them exactly like the action groups, with the
    /// same slot order and the same fallback to the agent.
    /// </summary>
    private  Behave.Runtime.TickForwardShort DIFSDuration;
    private  Behave.Runtime.TickForward DTFDuration;
    private  Behave.Runtime.TickForwardShort DTFSDuration;
    private  Behave.Runtime.TickForwardProperty DTFPDuration;
    private  Behave.Runtime.ResetForward DRFDuration;
    private  Behave.Runtime.ResetForwardShort DRFSDuration;
    private  Behave.Runtime.ResetForwardProperty DRFPDuration;
    /// <summary>
    /// Slots for id 15.
    /// </summary>
    private  Behave.Runtime.TickForward DIFWhileAlive;
    private  Behave.Runtime.TickForwardShort DIFSWhileAlive;
    private  Behave.Runtime.TickForward DTFWhileAlive;
    private  Behave.Runtime.TickForwardShort DTFSWhileAlive;
    private  Behave.Runtime.TickForwardProperty DTFPWhileAlive;
    private  Behave.Runtime.ResetForward DRFWhileAlive;
    private  Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    /// <summary>
    /// Slots for id 16.
    /// </summary>
    private  Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    private  Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    /// <summary>
    /// Slots for id 17.
    /// </summary>
    private  Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private  Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    private  Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private  Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    private  Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
    private  Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private  Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    private  Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    /// <summary>
    /// Slots for id 18.
    /// </summary>
    private  Behave.Runtime.TickForward DIFWhileHealth;
    private  Behave.Runtime.TickForwardShort DIFSWhileHealth;
    private  Behave.Runtime.TickForward DTFWhileHealth;
    private  Behave.Runtime.TickForwardShort DTFSWhileHealth;
    private  Behave.Runtime.TickForwardProperty DTFPWhileHealth;
    private  Behave.Runtime.ResetForward DRFWhileHealth;
    private  Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    /// <summary>
    /// Slots for id 19, the highest id any switch in this class handles.
    /// </summary>
    private  Behave.Runtime.TickForward DIFWhileNotHealth;
    private  Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    private  Behave.Runtime.TickForward DTFWhileNotHealth;
    private  Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    private  Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
    private  Behave.Runtime.ResetForward DRFWhileNotHealth;
    private  Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;

    private bool init1 = true;
    
    /// <summary>
    /// Field initializers run before any constructor body. Each instance of this tree therefore
    /// creates its own BTBehaviourLibraryWaterC0T1 when it is constructed, through whichever
    /// constructor it is built.
    /// </summary>
    private Behave.Runtime.Tree ref8 = new BTBehaviourLibraryWaterC0T1();
    
    private bool init3 = true;
    
    /// <summary>
    /// Per-instance BTBehaviourLibraryWaterC0T3, created the same way as the field above.
    /// </summary>
    private Behave.Runtime.Tree ref9 = new BTBehaviourLibraryWaterC0T3();
    
    private bool init4 = true;
    
    /// <summary>
    /// Per-instance BTBehaviourLibraryWaterC0T0, created the same way.
    /// </summary>
    private Behave.Runtime.Tree ref10 = new BTBehaviourLibraryWaterC0T0();
    
    private bool init6 = true;
    
    /// <summary>
    /// Per-instance BTBehaviourLibraryWaterC0T2, created the same way.
    /// </summary>
    private Behave.Runtime.Tree ref11 = new BTBehaviourLibraryWaterC0T2();
    
    private bool init7 = true;
    
    private int idx0;
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T4()
    {
        // Initialises only the runtime core. No agent is bound and no forwards are reflected, so
        // every delegate slot stays null until a setter fills it, and TickAgent and ResetAgent use
        // the agent passed to each call.
        Behave.Runtime.Core.Init();
    }

    public override int ActiveContext
    {
        // Tick sets activeContext by reading sender.ActiveContext. When the sender is this tree,
        // that read returns this getter's own current value, so the context does not change. For
        // example, it stays Unknown right after a Reset.
        get { return(int)activeContext; }
    }
    
    // Tick frequency
    public override float Frequency
    {
        // A fixed value of 5 that does not depend on instance state.
        get { return 5f; }
    }

    //*********************************************
    // Accessors
    public override int ActiveID
    {
        // -1 outside a forwarded call. Inside one it is the id passed to TickAgent or ResetAgent,
        // so a handler can read it to learn which node invoked it.
        get { return activeID; }
    }
    
    public override int LastTicked
    {
        // Returns the int stored by the most recent LastTickedAction or LastTickedDecorator
        // setter, whichever ran last.
        get { return lastTicked; }
    }
    
    public override int LastTickedAction
    { 
    	get { return(int)lastTickedAction; } 
    	set 
		{ 
			// The int is cast to the enum without a range check. In C#, a number not named by
			// ActionType is still stored as is, and the getter returns it unchanged.
			lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
			// The cast value is also copied into lastTicked, so LastTicked follows this setter
			// until the decorator setter runs.
			lastTicked = (int)lastTickedAction;
		}
    }
    
    public override int LastTickedDecorator
    { 
    	get { return(int)lastTickedDecorator; } 
    	set 
		{ 
			// Casts without a range check, as the action setter does. The second line then
			// overwrites lastTicked, so LastTicked reports the decorator value.
			lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} 
    }
    
    public override float LastTickTime
    { 
    	// The Resources.Time value recorded when Tick last started. Resets leave it alone.
    	get { return lastTickTime; }
    }

    // Name of the tree build
    public override string Name
    {
        // A fixed literal. ToString returns the same text, so log output that formats the tree
        // shows this name.
        get { return "WATER.SharkBehaviour"; }
    }

    public override string ToString()
    {
    	return Name;
    }

    public override int ActiveComponent
    { 
        // Starts at -1. Neither Tick, Reset nor the forward methods here change it.
        get { return activeComponent; } 
    }

    public override bool TickInit
    { 
        
        // The init flag from the most recent TickAgent call. It is not cleared when TickAgent
        // returns, so after the call it still reports that call's flag.
        get { return m_Init; }
    }
    
    // memory size hint
    public override int DataSize
    { 
        
        // A fixed size hint that does not depend on instance state.
        get { return 597; }
    }
    
    public override bool DebugAvailable
    {
        // Always false for this tree, as the three object accessors below always return null.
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
	// Ticking
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {   
        //-------------------------------------------
        //initialize contexts
        activeContext = (BLBehaviourLibraryWater.ContextType)sender.ActiveContext;
        // activeContext has just been copied from sender.ActiveContext, so a null sender throws
        // NullReferenceException before anything else happens. The time is stamped before Tick0
        // runs, so LastTickTime marks the start of this tick even if Tick0 takes a long time.
        lastTickTime = Behave.Runtime.Resources.Time;

        //-------------------------------------------
        //Call Tick0 ticking
        Behave.Runtime.BehaveResult tickResult = this.Tick0(agent, sender, data);
		// Any result other than Running resets the tree, but only when the sender is this tree
		// itself. When another tree is the sender, no reset is done here, and activeContext and
		// the last-ticked fields keep the values set during this tick.
		if(tickResult != Behave.Runtime.BehaveResult.Running && sender == this)
			Reset(agent, sender, data);

        // The result is returned after any reset. Reset changes fields but not tickResult.
        return tickResult;
    }

    //*********************************************
    // Reset
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Only these three fields are cleared. lastTicked, lastTickTime, activeID and m_Init keep
        // their values across a reset.
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

        // Reset0 runs after the fields above are cleared, so by the time it runs the action,
        // decorator and context fields already read Unknown.
        this.Reset0(agent, sender, data);
    }

    //*********************************************
    // Forwards
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Recorded before the switch so ActiveID reports the id throughout the handler or the
        // agent fallback. Each return below puts -1 back.
        activeID = id;
        // Stored for the TickInit accessor and never cleared on return.
        m_Init = init;
        BehaveResult result;
        // Only ids 1 to 12 and 14 to 19 have cases. Any other id goes straight to agent.Tick.
        switch (id)
        {
            // Id 1 routes to the StartAnimation slots, and every case below repeats this pattern.
            // On an init call, the full init delegate runs if set, otherwise the short one, and a
            // Failure from it ends the call with Failure. Then the first set tick delegate,
            // checked in the order full, short, property, supplies the result. If no tick delegate
            // is set, the case breaks and the agent's own Tick runs.
            case 1:
                // When init is false this whole block is skipped and only the tick slots are
                // consulted.
                if (init)
                {
                    if (AIFStartAnimation != null)
                    {
                        // Only Failure is acted on. Running or Success from the init handler is
                        // discarded and the tick handler still runs in the same call. Example:
                        // init is true, AIFStartAnimation returns Success and ATFStartAnimation
                        // returns Running, so TickAgent returns Running.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        // The short form receives only the sender. The string, float, agent and
                        // data arguments are not passed to it.
                        if (AIFSStartAnimation(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                // The tick slots are checked in a fixed order, and the first non-null one decides
                // the result. A non-null registration through the setters nulls the other two
                // slots for the id, so normally only one is set.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    // activeID is cleared before returning, so ActiveID reads 1 while
                    // ATFStartAnimation runs and -1 afterwards.
                    activeID = -1;
                    return result;
                }
                if (ATFSStartAnimation != null)
                {
                    result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStartAnimation != null)
                {
                    // The property form takes no arguments, so it gets none of sender, agent, the
                    // parameters or data.
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                // Reached when none of the three tick slots is set. An init handler may already
                // have run above, and agent.Tick is then called with the same init flag, so both
                // run in one call.
                break;
            // Id 2 routes to the SeekPlayer slots. Trace: init is true, no init slot is set and
            // only ATFSSeekPlayer is set. The init block does nothing, and ATFSSeekPlayer(sender)
            // gives the result.
            case 2:
                if (init)
                {
                    if (AIFSeekPlayer != null)
                    {
                        if (AIFSeekPlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSSeekPlayer != null)
                    {
                        if (AIFSSeekPlayer(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFSeekPlayer != null)
                {
                    result = ATFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSSeekPlayer != null)
                {
                    result = ATFSSeekPlayer(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPSeekPlayer != null)
                {
                    result = ATFPSeekPlayer();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 3 routes to the Stop slots. Trace: init is false and only AIFStop is set. The
            // init block is skipped and no tick slot is set, so control breaks to
            // agent.Tick(sender, false), and AIFStop is not called on this tick.
            case 3:
                if (init)
                {
                    if (AIFStop != null)
                    {
                        if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStop != null)
                    {
                        if (AIFSStop(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFStop != null)
                {
                    result = ATFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSStop != null)
                {
                    result = ATFSStop(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStop != null)
                {
                    result = ATFPStop();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 4 routes to the Attack slots. Trace: init is true and AIFAttack returns Failure.
            // The tick slots are not consulted, activeID goes back to -1, and Failure is returned.
            case 4:
                if (init)
                {
                    if (AIFAttack != null)
                    {
                        if (AIFAttack(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSAttack != null)
                    {
                        if (AIFSAttack(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFAttack != null)
                {
                    result = ATFAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSAttack != null)
                {
                    result = ATFSAttack(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPAttack != null)
                {
                    result = ATFPAttack();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 5 routes to the Wait slots. If ATFWait and ATFPWait are both set, ATFWait is
            // checked first and its result is returned, and ATFPWait is not called.
            case 5:
                if (init)
                {
                    if (AIFWait != null)
                    {
                        if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWait != null)
                    {
                        if (AIFSWait(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFWait != null)
                {
                    result = ATFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSWait != null)
                {
                    result = ATFSWait(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPWait != null)
                {
                    result = ATFPWait();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 6 routes to the DieEffect slots. While AIFDieEffect is set, AIFSDieEffect is
            // never consulted, whatever AIFDieEffect returns.
            case 6:
                if (init)
                {
                    if (AIFDieEffect != null)
                    {
                        if (AIFDieEffect(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSDieEffect != null)
                    {
                        if (AIFSDieEffect(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFDieEffect != null)
                {
                    result = ATFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSDieEffect != null)
                {
                    result = ATFSDieEffect(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPDieEffect != null)
                {
                    result = ATFPDieEffect();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 7 routes to the NotifyDeath slots, with the same init-then-tick order.
            case 7:
                if (init)
                {
                    if (AIFNotifyDeath != null)
                    {
                        if (AIFNotifyDeath(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSNotifyDeath != null)
                    {
                        if (AIFSNotifyDeath(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFNotifyDeath != null)
                {
                    result = ATFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSNotifyDeath != null)
                {
                    result = ATFSNotifyDeath(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPNotifyDeath != null)
                {
                    result = ATFPNotifyDeath();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 8 routes to the AdjustExperience slots.
            case 8:
                if (init)
                {
                    if (AIFAdjustExperience != null)
                    {
                        if (AIFAdjustExperience(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSAdjustExperience != null)
                    {
                        if (AIFSAdjustExperience(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFAdjustExperience != null)
                {
                    result = ATFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSAdjustExperience != null)
                {
                    result = ATFSAdjustExperience(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPAdjustExperience != null)
                {
                    result = ATFPAdjustExperience();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 9 routes to the Destroy slots.
            case 9:
                if (init)
                {
                    if (AIFDestroy != null)
                    {
                        if (AIFDestroy(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSDestroy != null)
                    {
                        if (AIFSDestroy(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFDestroy != null)
                {
                    result = ATFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSDestroy != null)
                {
                    result = ATFSDestroy(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPDestroy != null)
                {
                    result = ATFPDestroy();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 10 routes to the EvadePlayer slots. The cases follow id order, not the order in
            // which the field groups are declared.
            case 10:
                if (init)
                {
                    if (AIFEvadePlayer != null)
                    {
                        if (AIFEvadePlayer(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSEvadePlayer != null)
                    {
                        if (AIFSEvadePlayer(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFEvadePlayer != null)
                {
                    result = ATFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSEvadePlayer != null)
                {
                    result = ATFSEvadePlayer(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPEvadePlayer != null)
                {
                    result = ATFPEvadePlayer();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 11 routes to the WalkRandomDir slots.
            case 11:
                if (init)
                {
                    if (AIFWalkRandomDir != null)
                    {
                        if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSWalkRandomDir != null)
                    {
                        if (AIFSWalkRandomDir(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFWalkRandomDir != null)
                {
                    result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSWalkRandomDir != null)
                {
                    result = ATFSWalkRandomDir(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPWalkRandomDir != null)
                {
                    result = ATFPWalkRandomDir();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 12 routes to the RandomRotate slots.
            case 12:
                if (init)
                {
                    if (AIFRandomRotate != null)
                    {
                        if (AIFRandomRotate(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSRandomRotate != null)
                    {
                        if (AIFSRandomRotate(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (ATFRandomRotate != null)
                {
                    result = ATFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSRandomRotate != null)
                {
                    result = ATFSRandomRotate(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPRandomRotate != null)
                {
                    result = ATFPRandomRotate();
                    activeID = -1;
                    return result;
                }
                break;
            // There is no case 13, so id 13 reaches default and goes straight to agent.Tick. Ids
            // 14 to 19 use the D-prefixed slots with exactly the same init-then-tick order as the
            // lower ids. Id 14 routes to the Duration slots.
            case 14:
                if (init)
                {
                    if (DIFDuration != null)
                    {
                        if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSDuration != null)
                    {
                        if (DIFSDuration(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFDuration != null)
                {
                    result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSDuration != null)
                {
                    result = DTFSDuration(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPDuration != null)
                {
                    result = DTFPDuration();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 15 routes to the WhileAlive slots.
            case 15:
                if (init)
                {
                    if (DIFWhileAlive != null)
                    {
                        if (DIFWhileAlive(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSWhileAlive != null)
                    {
                        if (DIFSWhileAlive(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFWhileAlive != null)
                {
                    result = DTFWhileAlive(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileAlive != null)
                {
                    result = DTFSWhileAlive(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileAlive != null)
                {
                    result = DTFPWhileAlive();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 16 routes to the WhilePlayerNotInRange slots.
            case 16:
                if (init)
                {
                    if (DIFWhilePlayerNotInRange != null)
                    {
                        if (DIFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSWhilePlayerNotInRange != null)
                    {
                        if (DIFSWhilePlayerNotInRange(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFWhilePlayerNotInRange != null)
                {
                    result = DTFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhilePlayerNotInRange != null)
                {
                    result = DTFSWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhilePlayerNotInRange != null)
                {
                    result = DTFPWhilePlayerNotInRange();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 17 routes to the WhilePlayerInRange slots.
            case 17:
                if (init)
                {
                    if (DIFWhilePlayerInRange != null)
                    {
                        if (DIFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSWhilePlayerInRange != null)
                    {
                        if (DIFSWhilePlayerInRange(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFWhilePlayerInRange != null)
                {
                    result = DTFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhilePlayerInRange != null)
                {
                    result = DTFSWhilePlayerInRange(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhilePlayerInRange != null)
                {
                    result = DTFPWhilePlayerInRange();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 18 routes to the WhileHealth slots.
            case 18:
                if (init)
                {
                    if (DIFWhileHealth != null)
                    {
                        if (DIFWhileHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSWhileHealth != null)
                    {
                        if (DIFSWhileHealth(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFWhileHealth != null)
                {
                    result = DTFWhileHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileHealth != null)
                {
                    result = DTFSWhileHealth(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileHealth != null)
                {
                    result = DTFPWhileHealth();
                    activeID = -1;
                    return result;
                }
                break;
            // Id 19 routes to the WhileNotHealth slots.
            case 19:
                if (init)
                {
                    if (DIFWhileNotHealth != null)
                    {
                        if (DIFWhileNotHealth(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (DIFSWhileNotHealth != null)
                    {
                        if (DIFSWhileNotHealth(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                if (DTFWhileNotHealth != null)
                {
                    result = DTFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (DTFSWhileNotHealth != null)
                {
                    result = DTFSWhileNotHealth(sender);
                    activeID = -1;
                    return result;
                }
                if (DTFPWhileNotHealth != null)
                {
                    result = DTFPWhileNotHealth();
                    activeID = -1;
                    return result;
                }
                break;
            // Covers 0, 13, negative ids and ids above 19. No slot is consulted for them.
            default: break;
        }
        // The agent handles the node itself, with the init flag passed through. activeID still
        // holds the id during this call and is cleared after it. A null agent throws
        // NullReferenceException here, but only when no slot handled the id.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }

    /// <summary>
    /// Reset counterpart of TickAgent. One reset delegate is chosen per id, in the order full,
    /// short, property, and if none is set, agent.Reset(sender) runs. There is no init phase, and
    /// nothing is returned to the caller.
    /// </summary>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // As in TickAgent, ActiveID reports the id while the reset handler or the agent fallback
        // runs.
        activeID = id;
        switch (id)
        {
            // Id 1 uses the StartAnimation reset slots. The else-if chain means at most one of the
            // three runs per call, even if more than one is set.
            case 1:
                if (ARFStartAnimation != null)
                {
                    ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStartAnimation != null)
                {
                    ARFSStartAnimation(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStartAnimation != null)
                {
                    // The property-form reset always receives BehaveResult.Success, whatever the
                    // node's last tick returned.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                // No reset slot is set for id 1, so control falls to agent.Reset below.
                break;
            case 2:
                if (ARFSeekPlayer != null)
                {
                    ARFSeekPlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSSeekPlayer != null)
                {
                    ARFSSeekPlayer(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPSeekPlayer != null)
                {
                    ARFPSeekPlayer(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Id 3 uses the Stop reset slots, with the same order as id 1.
            case 3:
                if (ARFStop != null)
                {
                    ARFStop(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSStop != null)
                {
                    ARFSStop(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPStop != null)
                {
                    ARFPStop(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 4:
                if (ARFAttack != null)
                {
                    ARFAttack(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSAttack != null)
                {
                    ARFSAttack(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPAttack != null)
                {
                    ARFPAttack(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 5:
                if (ARFWait != null)
                {
                    ARFWait(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWait != null)
                {
                    ARFSWait(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPWait != null)
                {
                    ARFPWait(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 6:
                if (ARFDieEffect != null)
                {
                    ARFDieEffect(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSDieEffect != null)
                {
                    ARFSDieEffect(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPDieEffect != null)
                {
                    ARFPDieEffect(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 7:
                if (ARFNotifyDeath != null)
                {
                    ARFNotifyDeath(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSNotifyDeath != null)
                {
                    ARFSNotifyDeath(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPNotifyDeath != null)
                {
                    ARFPNotifyDeath(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 8:
                if (ARFAdjustExperience != null)
                {
                    ARFAdjustExperience(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSAdjustExperience != null)
                {
                    ARFSAdjustExperience(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPAdjustExperience != null)
                {
                    ARFPAdjustExperience(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Id 9 uses the Destroy reset slots.
            case 9:
                if (ARFDestroy != null)
                {
                    ARFDestroy(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSDestroy != null)
                {
                    ARFSDestroy(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPDestroy != null)
                {
                    ARFPDestroy(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 10:
                if (ARFEvadePlayer != null)
                {
                    ARFEvadePlayer(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSEvadePlayer != null)
                {
                    ARFSEvadePlayer(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPEvadePlayer != null)
                {
                    ARFPEvadePlayer(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 11:
                if (ARFWalkRandomDir != null)
                {
                    ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSWalkRandomDir != null)
                {
                    ARFSWalkRandomDir(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPWalkRandomDir != null)
                {
                    ARFPWalkRandomDir(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 12:
                if (ARFRandomRotate != null)
                {
                    ARFRandomRotate(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (ARFSRandomRotate != null)
                {
                    ARFSRandomRotate(sender);
                    activeID = -1;
                    return;
                }
                else if (ARFPRandomRotate != null)
                {
                    ARFPRandomRotate(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Ids 14 to 19 reset exactly like the lower ids, using the D-prefixed reset slots. Id
            // 13 again has no case and falls to default.
            case 14:
                if (DRFDuration != null)
                {
                    DRFDuration(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSDuration != null)
                {
                    DRFSDuration(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPDuration != null)
                {
                    DRFPDuration(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 15:
                if (DRFWhileAlive != null)
                {
                    DRFWhileAlive(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileAlive != null)
                {
                    DRFSWhileAlive(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileAlive != null)
                {
                    DRFPWhileAlive(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 16:
                if (DRFWhilePlayerNotInRange != null)
                {
                    DRFWhilePlayerNotInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhilePlayerNotInRange != null)
                {
                    DRFSWhilePlayerNotInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhilePlayerNotInRange != null)
                {
                    DRFPWhilePlayerNotInRange(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 17:
                if (DRFWhilePlayerInRange != null)
                {
                    DRFWhilePlayerInRange(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhilePlayerInRange != null)
                {
                    DRFSWhilePlayerInRange(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhilePlayerInRange != null)
                {
                    DRFPWhilePlayerInRange(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 18:
                if (DRFWhileHealth != null)
                {
                    DRFWhileHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileHealth != null)
                {
                    DRFSWhileHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileHealth != null)
                {
                    DRFPWhileHealth(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            case 19:
                if (DRFWhileNotHealth != null)
                {
                    DRFWhileNotHealth(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return;
                }
                else if (DRFSWhileNotHealth != null)
                {
                    DRFSWhileNotHealth(sender);
                    activeID = -1;
                    return;
                }
                else if (DRFPWhileNotHealth != null)
                {
                    DRFPWhileNotHealth(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
            // Any id without a case resets through the agent.
            default: break;
        }
        // Only the sender reaches the agent. The string, float and data arguments are dropped in
        // this fallback.
        agent.Reset(sender);
        activeID = -1;
    }

    /// <summary>
    /// Stores the full-signature init delegate for an id. A non-null value clears the short init
    /// slot for that id, so TickAgent sees a single init handler. Passing null clears only this
    /// slot and leaves any short init delegate in place. Init slots have no property form.
    /// </summary>
    public override void SetInitForward(int id, TickForward init)
    {
        switch (id)
        {
            // Example: SetInitForward(1, f) with f non-null sets AIFStartAnimation to f and
            // AIFSStartAnimation to null. A later SetInitForward(1, null) leaves
            // AIFSStartAnimation as it was.
            case 1: AIFStartAnimation = init; if (init != null) AIFSStartAnimation = null; break;
            case 2: AIFSeekPlayer = init; if (init != null) AIFSSeekPlayer = null; break;
            case 3: AIFStop = init; if (init != null) AIFSStop = null; break;
            case 4: AIFAttack = init; if (init != null) AIFSAttack = null; break;
            case 5: AIFWait = init; if (init != null) AIFSWait = null; break;
            case 6: AIFDieEffect = init; if (init != null) AIFSDieEffect = null; break;
            case 7: AIFNotifyDeath = init; if (init != null) AIFSNotifyDeath = null; break;
            case 8: AIFAdjustExperience = init; if (init != null) AIFSAdjustExperience = null; break;
            case 9: AIFDestroy = init; if (init != null) AIFSDestroy = null; break;
            case 10: AIFEvadePlayer = init; if (init != null) AIFSEvadePlayer = null; break;
            case 11: AIFWalkRandomDir = init; if (init != null) AIFSWalkRandomDir = null; break;
            case 12: AIFRandomRotate = init; if (init != null) AIFSRandomRotate = null; break;
            case 14: DIFDuration = init; if (init != null) DIFSDuration = null; break;
            case 15: DIFWhileAlive = init; if (init != null) DIFSWhileAlive = null; break;
            case 16: DIFWhilePlayerNotInRange = init; if (init != null) DIFSWhilePlayerNotInRange = null; break;
            case 17: DIFWhilePlayerInRange = init; if (init != null) DIFSWhilePlayerInRange = null; break;
            case 18: DIFWhileHealth = init; if (init != null) DIFSWhileHealth = null; break;
            case 19: DIFWhileNotHealth = init; if (init != null) DIFSWhileNotHealth = null; break;
            // Ids without a case, including 13, store nothing. An error is logged with what
            // BLBehaviourLibraryWater.IsAction and IsDecorator report for that id.
            default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Stores the full-signature tick delegate. A non-null value nulls both the short and the
    /// property tick slots for the id, so the next TickAgent call for that id uses this delegate.
    /// </summary>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            // Trace: SetTickForward(1, t) and then the short overload with s. The second call sets
            // ATFSStartAnimation to s and clears ATFStartAnimation, so TickAgent for id 1 now
            // calls s.
            case 1: ATFStartAnimation = tick; if (tick != null) ATFSStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
            case 2: ATFSeekPlayer = tick; if (tick != null) ATFSSeekPlayer = null; if (tick != null) ATFPSeekPlayer = null; break;
            case 3: ATFStop = tick; if (tick != null) ATFSStop = null; if (tick != null) ATFPStop = null; break;
            case 4: ATFAttack = tick; if (tick != null) ATFSAttack = null; if (tick != null) ATFPAttack = null; break;
            case 5: ATFWait = tick; if (tick != null) ATFSWait = null; if (tick != null) ATFPWait = null; break;
            case 6: ATFDieEffect = tick; if (tick != null) ATFSDieEffect = null; if (tick != null) ATFPDieEffect = null; break;
            case 7: ATFNotifyDeath = tick; if (tick != null) ATFSNotifyDeath = null; if (tick != null) ATFPNotifyDeath = null; break;
            case 8: ATFAdjustExperience = tick; if (tick != null) ATFSAdjustExperience = null; if (tick != null) ATFPAdjustExperience = null; break;
            case 9: ATFDestroy = tick; if (tick != null) ATFSDestroy = null; if (tick != null) ATFPDestroy = null; break;
            case 10: ATFEvadePlayer = tick; if (tick != null) ATFSEvadePlayer = null; if (tick != null) ATFPEvadePlayer = null; break;
            case 11: ATFWalkRandomDir = tick; if (tick != null) ATFSWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
            case 12: ATFRandomRotate = tick; if (tick != null) ATFSRandomRotate = null; if (tick != null) ATFPRandomRotate = null; break;
            case 14: DTFDuration = tick; if (tick != null) DTFSDuration = null; if (tick != null) DTFPDuration = null; break;
            case 15: DTFWhileAlive = tick; if (tick != null) DTFSWhileAlive = null; if (tick != null) DTFPWhileAlive = null; break;
            case 16: DTFWhilePlayerNotInRange = tick; if (tick != null) DTFSWhilePlayerNotInRange = null; if (tick != null) DTFPWhilePlayerNotInRange = null; break;
            case 17: DTFWhilePlayerInRange = tick; if (tick != null) DTFSWhilePlayerInRange = null; if (tick != null) DTFPWhilePlayerInRange = null; break;
            case 18: DTFWhileHealth = tick; if (tick != null) DTFSWhileHealth = null; if (tick != null) DTFPWhileHealth = null; break;
            case 19: DTFWhileNotHealth = tick; if (tick != null) DTFSWhileNotHealth = null; if (tick != null) DTFPWhileNotHealth = null; break;
            // Unsupported ids log an error and change no slot.
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Full-signature reset registration. A non-null value nulls the short and property reset slots
    /// for the id, and null clears only this slot.
    /// </summary>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            case 1: ARFStartAnimation = reset; if (reset != null) ARFSStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
            case 2: ARFSeekPlayer = reset; if (reset != null) ARFSSeekPlayer = null; if (reset != null) ARFPSeekPlayer = null; break;
            case 3: ARFStop = reset; if (reset != null) ARFSStop = null; if (reset != null) ARFPStop = null; break;
            case 4: ARFAttack = reset; if (reset != null) ARFSAttack = null; if (reset != null) ARFPAttack = null; break;
            case 5: ARFWait = reset; if (reset != null) ARFSWait = null; if (reset != null) ARFPWait = null; break;
            case 6: ARFDieEffect = reset; if (reset != null) ARFSDieEffect = null; if (reset != null) ARFPDieEffect = null; break;
            case 7: ARFNotifyDeath = reset; if (reset != null) ARFSNotifyDeath = null; if (reset != null) ARFPNotifyDeath = null; break;
            case 8: ARFAdjustExperience = reset; if (reset != null) ARFSAdjustExperience = null; if (reset != null) ARFPAdjustExperience = null; break;
            case 9: ARFDestroy = reset; if (reset != null) ARFSDestroy = null; if (reset != null) ARFPDestroy = null; break;
            case 10: ARFEvadePlayer = reset; if (reset != null) ARFSEvadePlayer = null; if (reset != null) ARFPEvadePlayer = null; break;
            case 11: ARFWalkRandomDir = reset; if (reset != null) ARFSWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
            case 12: ARFRandomRotate = reset; if (reset != null) ARFSRandomRotate = null; if (reset != null) ARFPRandomRotate = null; break;
            case 14: DRFDuration = reset; if (reset != null) DRFSDuration = null; if (reset != null) DRFPDuration = null; break;
            case 15: DRFWhileAlive = reset; if (reset != null) DRFSWhileAlive = null; if (reset != null) DRFPWhileAlive = null; break;
            case 16: DRFWhilePlayerNotInRange = reset; if (reset != null) DRFSWhilePlayerNotInRange = null; if (reset != null) DRFPWhilePlayerNotInRange = null; break;
            case 17: DRFWhilePlayerInRange = reset; if (reset != null) DRFSWhilePlayerInRange = null; if (reset != null) DRFPWhilePlayerInRange = null; break;
            case 18: DRFWhileHealth = reset; if (reset != null) DRFSWhileHealth = null; if (reset != null) DRFPWhileHealth = null; break;
            case 19: DRFWhileNotHealth = reset; if (reset != null) DRFSWhileNotHealth = null; if (reset != null) DRFPWhileNotHealth = null; break;
            // Same error path as the tick and init setters.
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Short-form init registration, the mirror of the full-form overload. A non-null value nulls
    /// the full init slot, so TickAgent moves to this one.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            // Example: after SetInitForward(1, s), a later full-form SetInitForward(1, f) with f
            // non-null nulls s again, so the most recent non-null registration decides which init
            // handler runs.
            case 1: AIFSStartAnimation = init; if (init != null) AIFStartAnimation = null; break;
            case 2: AIFSSeekPlayer = init; if (init != null) AIFSeekPlayer = null; break;
            case 3: AIFSStop = init; if (init != null) AIFStop = null; break;
            case 4: AIFSAttack = init; if (init != null) AIFAttack = null; break;
            case 5: AIFSWait = init; if (init != null) AIFWait = null; break;
            case 6: AIFSDieEffect = init; if (init != null) AIFDieEffect = null; break;
            case 7: AIFSNotifyDeath = init; if (init != null) AIFNotifyDeath = null; break;
            case 8: AIFSAdjustExperience = init; if (init != null) AIFAdjustExperience = null; break;
            case 9: AIFSDestroy = init; if (init != null) AIFDestroy = null; break;
            case 10: AIFSEvadePlayer = init; if (init != null) AIFEvadePlayer = null; break;
            case 11: AIFSWalkRandomDir = init; if (init != null) AIFWalkRandomDir = null; break;
            case 12: AIFSRandomRotate = init; if (init != null) AIFRandomRotate = null; break;
            case 14: DIFSDuration = init; if (init != null) DIFDuration = null; break;
            case 15: DIFSWhileAlive = init; if (init != null) DIFWhileAlive = null; break;
            case 16: DIFSWhilePlayerNotInRange = init; if (init != null) DIFWhilePlayerNotInRange = null; break;
            case 17: DIFSWhilePlayerInRange = init; if (init != null) DIFWhilePlayerInRange = null; break;
            case 18: DIFSWhileHealth = init; if (init != null) DIFWhileHealth = null; break;
            case 19: DIFSWhileNotHealth = init; if (init != null) DIFWhileNotHealth = null; break;
            default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Short-form tick registration. A non-null value nulls the full and property tick slots for
    /// the id.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            case 1: ATFSStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
            case 2: ATFSSeekPlayer = tick; if (tick != null) ATFSeekPlayer = null; if (tick != null) ATFPSeekPlayer = null; break;
            case 3: ATFSStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFPStop = null; break;
            case 4: ATFSAttack = tick; if (tick != null) ATFAttack = null; if (tick != null) ATFPAttack = null; break;
            case 5: ATFSWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFPWait = null; break;
            case 6: ATFSDieEffect = tick; if (tick != null) ATFDieEffect = null; if (tick != null) ATFPDieEffect = null; break;
            case 7: ATFSNotifyDeath = tick; if (tick != null) ATFNotifyDeath = null; if (tick != null) ATFPNotifyDeath = null; break;
            case 8: ATFSAdjustExperience = tick; if (tick != null) ATFAdjustExperience = null; if (tick != null) ATFPAdjustExperience = null; break;
            case 9: ATFSDestroy = tick; if (tick != null) ATFDestroy = null; if (tick != null) ATFPDestroy = null; break;
            case 10: ATFSEvadePlayer = tick; if (tick != null) ATFEvadePlayer = null; if (tick != null) ATFPEvadePlayer = null; break;
            case 11: ATFSWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
            case 12: ATFSRandomRotate = tick; if (tick != null) ATFRandomRotate = null; if (tick != null) ATFPRandomRotate = null; break;
            case 14: DTFSDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFPDuration = null; break;
            case 15: DTFSWhileAlive = tick; if (tick != null) DTFWhileAlive = null; if (tick != null) DTFPWhileAlive = null; break;
            case 16: DTFSWhilePlayerNotInRange = tick; if (tick != null) DTFWhilePlayerNotInRange = null; if (tick != null) DTFPWhilePlayerNotInRange = null; break;
            case 17: DTFSWhilePlayerInRange = tick; if (tick != null) DTFWhilePlayerInRange = null; if (tick != null) DTFPWhilePlayerInRange = null; break;
            case 18: DTFSWhileHealth = tick; if (tick != null) DTFWhileHealth = null; if (tick != null) DTFPWhileHealth = null; break;
            case 19: DTFSWhileNotHealth = tick; if (tick != null) DTFWhileNotHealth = null; if (tick != null) DTFPWhileNotHealth = null; break;
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Short-form reset registration, clearing the other two reset slots for the id when non-null.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            case 1: ARFSStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
            case 2: ARFSSeekPlayer = reset; if (reset != null) ARFSeekPlayer = null; if (reset != null) ARFPSeekPlayer = null; break;
            case 3: ARFSStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFPStop = null; break;
            case 4: ARFSAttack = reset; if (reset != null) ARFAttack = null; if (reset != null) ARFPAttack = null; break;
            case 5: ARFSWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFPWait = null; break;
            case 6: ARFSDieEffect = reset; if (reset != null) ARFDieEffect = null; if (reset != null) ARFPDieEffect = null; break;
            case 7: ARFSNotifyDeath = reset; if (reset != null) ARFNotifyDeath = null; if (reset != null) ARFPNotifyDeath = null; break;
            case 8: ARFSAdjustExperience = reset; if (reset != null) ARFAdjustExperience = null; if (reset != null) ARFPAdjustExperience = null; break;
            case 9: ARFSDestroy = reset; if (reset != null) ARFDestroy = null; if (reset != null) ARFPDestroy = null; break;
            case 10: ARFSEvadePlayer = reset; if (reset != null) ARFEvadePlayer = null; if (reset != null) ARFPEvadePlayer = null; break;
            case 11: ARFSWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
            case 12: ARFSRandomRotate = reset; if (reset != null) ARFRandomRotate = null; if (reset != null) ARFPRandomRotate = null; break;
            case 14: DRFSDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFPDuration = null; break;
            case 15: DRFSWhileAlive = reset; if (reset != null) DRFWhileAlive = null; if (reset != null) DRFPWhileAlive = null; break;
            case 16: DRFSWhilePlayerNotInRange = reset; if (reset != null) DRFWhilePlayerNotInRange = null; if (reset != null) DRFPWhilePlayerNotInRange = null; break;
            case 17: DRFSWhilePlayerInRange = reset; if (reset != null) DRFWhilePlayerInRange = null; if (reset != null) DRFPWhilePlayerInRange = null; break;
            case 18: DRFSWhileHealth = reset; if (reset != null) DRFWhileHealth = null; if (reset != null) DRFPWhileHealth = null; break;
            case 19: DRFSWhileNotHealth = reset; if (reset != null) DRFWhileNotHealth = null; if (reset != null) DRFPWhileNotHealth = null; break;
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Registers a parameterless tick delegate. TickAgent reaches it only when the full and short
    /// slots are null, and a non-null registration here makes sure of that.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            case 1: ATFPStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFSStartAnimation = null; break;
            case 2: ATFPSeekPlayer = tick; if (tick != null) ATFSeekPlayer = null; if (tick != null) ATFSSeekPlayer = null; break;
            case 3: ATFPStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFSStop = null; break;
            case 4: ATFPAttack = tick; if (tick != null) ATFAttack = null; if (tick != null) ATFSAttack = null; break;
            case 5: ATFPWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFSWait = null; break;
            case 6: ATFPDieEffect = tick; if (tick != null) ATFDieEffect = null; if (tick != null) ATFSDieEffect = null; break;
            case 7: ATFPNotifyDeath = tick; if (tick != null) ATFNotifyDeath = null; if (tick != null) ATFSNotifyDeath = null; break;
            case 8: ATFPAdjustExperience = tick; if (tick != null) ATFAdjustExperience = null; if (tick != null) ATFSAdjustExperience = null; break;
            case 9: ATFPDestroy = tick; if (tick != null) ATFDestroy = null; if (tick != null) ATFSDestroy = null; break;
            case 10: ATFPEvadePlayer = tick; if (tick != null) ATFEvadePlayer = null; if (tick != null) ATFSEvadePlayer = null; break;
            case 11: ATFPWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFSWalkRandomDir = null; break;
            case 12: ATFPRandomRotate = tick; if (tick != null) ATFRandomRotate = null; if (tick != null) ATFSRandomRotate = null; break;
            case 14: DTFPDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFSDuration = null; break;
            case 15: DTFPWhileAlive = tick; if (tick != null) DTFWhileAlive = null; if (tick != null) DTFSWhileAlive = null; break;
            case 16: DTFPWhilePlayerNotInRange = tick; if (tick != null) DTFWhilePlayerNotInRange = null; if (tick != null) DTFSWhilePlayerNotInRange = null; break;
            case 17: DTFPWhilePlayerInRange = tick; if (tick != null) DTFWhilePlayerInRange = null; if (tick != null) DTFSWhilePlayerInRange = null; break;
            case 18: DTFPWhileHealth = tick; if (tick != null) DTFWhileHealth = null; if (tick != null) DTFSWhileHealth = null; break;
            case 19: DTFPWhileNotHealth = tick; if (tick != null) DTFWhileNotHealth = null; if (tick != null) DTFSWhileNotHealth = null; break;
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Property-form reset registration. ResetAgent calls the stored delegate with
    /// BehaveResult.Success.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            case 1: ARFPStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFSStartAnimation = null; break;
            case 2: ARFPSeekPlayer = reset; if (reset != null) ARFSeekPlayer = null; if (reset != null) ARFSSeekPlayer = null; break;
            case 3: ARFPStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFSStop = null; break;
            case 4: ARFPAttack = reset; if (reset != null) ARFAttack = null; if (reset != null) ARFSAttack = null; break;
            case 5: ARFPWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFSWait = null; break;
            case 6: ARFPDieEffect = reset; if (reset != null) ARFDieEffect = null; if (reset != null) ARFSDieEffect = null; break;
            case 7: ARFPNotifyDeath = reset; if (reset != null) ARFNotifyDeath = null; if (reset != null) ARFSNotifyDeath = null; break;
            case 8: ARFPAdjustExperience = reset; if (reset != null) ARFAdjustExperience = null; if (reset != null) ARFSAdjustExperience = null; break;
            case 9: ARFPDestroy = reset; if (reset != null) ARFDestroy = null; if (reset != null) ARFSDestroy = null; break;
            case 10: ARFPEvadePlayer = reset; if (reset != null) ARFEvadePlayer = null; if (reset != null) ARFSEvadePlayer = null; break;
            case 11: ARFPWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFSWalkRandomDir = null; break;
            case 12: ARFPRandomRotate = reset; if (reset != null) ARFRandomRotate = null; if (reset != null) ARFSRandomRotate = null; break;
            case 14: DRFPDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFSDuration = null; break;
            case 15: DRFPWhileAlive = reset; if (reset != null) DRFWhileAlive = null; if (reset != null) DRFSWhileAlive = null; break;
            case 16: DRFPWhilePlayerNotInRange = reset; if (reset != null) DRFWhilePlayerNotInRange = null; if (reset != null) DRFSWhilePlayerNotInRange = null; break;
            case 17: DRFPWhilePlayerInRange = reset; if (reset != null) DRFWhilePlayerInRange = null; if (reset != null) DRFSWhilePlayerInRange = null; break;
            case 18: DRFPWhileHealth = reset; if (reset != null) DRFWhileHealth = null; if (reset != null) DRFSWhileHealth = null; break;
            case 19: DRFPWhileNotHealth = reset; if (reset != null) DRFWhileNotHealth = null; if (reset != null) DRFSWhileNotHealth = null; break;
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Fills slots from an object by delegating each supported id to
    /// BLBehaviourLibraryWater.ReflectForwards. The constructor calls this with the agent when
    /// reflectAgent is true.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing and returns without error. Existing slots are left
        // unchanged.
        if (target == null) { return; }
        // The ids are listed explicitly, 1 to 12 and 14 to 19, matching the switch cases, so 13 is
        // never reflected. Adding an id means extending this list, every switch in the class and
        // the field groups together.
        foreach (int id in new [] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 14, 15, 16, 17, 18, 19 })
        {
            // Called once per id with this tree as the first argument. Which slots end up set
            // depends on what BLBehaviourLibraryWater finds on the target.
            BLBehaviourLibraryWater.ReflectForwards(this, target, id);
        }
    }
}
