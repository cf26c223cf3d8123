/*
 * Runs one behaviour tree, named "WATER.SharkWander", as a set of private TickN and ResetN method
 * pairs that the public Tick and Reset drive. The root priority selector (Tick12) lets the agent
 * pick one of three branches. The first is a nested selector that picks a right-turn or a
 * left-turn sequence. The second is a stop, adjust and rotate sequence, and the third is a stop,
 * swim, walk and stop sequence. Leaves do not act themselves: they call sender.TickAgent and
 * sender.ResetAgent with a numeric action or decorator ID plus string and float parameters, and
 * those route the ID to delegates registered by the Set...Forward overloads or found by
 * ReflectForwards, otherwise to agent.Tick and agent.Reset. Per-node fields carry the state: initN
 * marks a node's first tick, idxN the running child of a composite, and rstN that a node ran since
 * its last reset, so reset cascades touch only nodes that actually ran.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Overrides the Behave.Runtime.Tree members so the runtime can tick, reset and inspect this tree.
/// All node logic is private to the class, and the only ways to attach behaviour from outside are
/// the forward setters, ReflectForwards and the agent's own Tick and Reset.
/// </summary>
public class BTBehaviourLibraryWaterC0T3 : Behave.Runtime.Tree {
    /// <summary>
    /// Written from Behave.Runtime.Resources.Time at the start of every public Tick and exposed
    /// through LastTickTime. Reset does not clear it, so after a reset it still shows when the tree
    /// last ran.
    /// </summary>
    float lastTickTime = 0;
    /// <summary>
    /// Mirror of whichever of lastTickedAction or lastTickedDecorator was assigned most recently
    /// through their property setters. Reset writes those two fields directly rather than through
    /// the setters, so lastTicked keeps its old value across a reset.
    /// </summary>
    int lastTicked = 0;
    /// <summary>
    /// Copied from sender.ActiveContext on every Tick. When another tree ticks this one as a
    /// subtree, the context therefore comes from that tree rather than from this one. Reset puts it
    /// back to Unknown.
    /// </summary>
    BLBehaviourLibraryWater.ContextType activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
    /// <summary>
    /// Init flag of the most recent TickAgent call, exposed through TickInit. It is not cleared
    /// when TickAgent returns, so between calls it still holds the last value passed in.
    /// </summary>
    bool m_Init;
    /// <summary>
    /// Delegate slots for action ID 1. There are two init slots (TickForward and TickForwardShort),
    /// three tick slots (TickForward, TickForwardShort, TickForwardProperty) and three reset slots
    /// (ResetForward, ResetForwardShort, ResetForwardProperty). The setters null the other slots of
    /// a group whenever a non-null delegate is stored, so at most one slot per group is ever set.
    /// </summary>
    Behave.Runtime.TickForward AIFStartAnimation;
    Behave.Runtime.TickForwardShort AIFSStartAnimation;
    Behave.Runtime.TickForward ATFStartAnimation;
    Behave.Runtime.TickForwardShort ATFSStartAnimation;
    Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    Behave.Runtime.ResetForward ARFStartAnimation;
    Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    /// <summary>
    /// Same slot layout for action ID 3, read by case 3 of TickAgent and ResetAgent and filled by
    /// the setters' case 3 or by ReflectForwards from the Stop members.
    /// </summary>
    Behave.Runtime.TickForward AIFStop;
    Behave.Runtime.TickForwardShort AIFSStop;
    Behave.Runtime.TickForward ATFStop;
    Behave.Runtime.TickForwardShort ATFSStop;
    Behave.Runtime.TickForwardProperty ATFPStop;
    Behave.Runtime.ResetForward ARFStop;
    Behave.Runtime.ResetForwardShort ARFSStop;
    Behave.Runtime.ResetForwardProperty ARFPStop;
    /// <summary>
    /// Same slot layout for action ID 5, read by case 5 of TickAgent and ResetAgent;
    /// ReflectForwards fills them from the Wait members.
    /// </summary>
    Behave.Runtime.TickForward AIFWait;
    Behave.Runtime.TickForwardShort AIFSWait;
    Behave.Runtime.TickForward ATFWait;
    Behave.Runtime.TickForwardShort ATFSWait;
    Behave.Runtime.TickForwardProperty ATFPWait;
    Behave.Runtime.ResetForward ARFWait;
    Behave.Runtime.ResetForwardShort ARFSWait;
    Behave.Runtime.ResetForwardProperty ARFPWait;
    /// <summary>
    /// Same slot layout for action ID 11, read by case 11 of TickAgent and ResetAgent;
    /// ReflectForwards fills them from the WalkRandomDir members.
    /// </summary>
    Behave.Runtime.TickForward AIFWalkRandomDir;
    Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    Behave.Runtime.TickForward ATFWalkRandomDir;
    Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    Behave.Runtime.ResetForward ARFWalkRandomDir;
    Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    /// <summary>
    /// Same slot layout for action ID 12, read by case 12 of TickAgent and ResetAgent;
    /// ReflectForwards fills them from the RandomRotate members.
    /// </summary>
    Behave.Runtime.TickForward AIFRandomRotate;
    Behave.Runtime.TickForwardShort AIFSRandomRotate;
    Behave.Runtime.TickForward ATFRandomRotate;
    Behave.Runtime.TickForwardShort ATFSRandomRotate;
    Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    Behave.Runtime.ResetForward ARFRandomRotate;
    Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    /// <summary>
    /// Same slot layout for decorator ID 14. ReflectForwards fills these from members whose names
    /// end in Decorator rather than Action, and nodes 2 and 10 report this ID through
    /// LastTickedDecorator instead of LastTickedAction.
    /// </summary>
    Behave.Runtime.TickForward DIFDuration;
    Behave.Runtime.TickForwardShort DIFSDuration;
    Behave.Runtime.TickForward DTFDuration;
    Behave.Runtime.TickForwardShort DTFSDuration;
    Behave.Runtime.TickForwardProperty DTFPDuration;
    Behave.Runtime.ResetForward DRFDuration;
    Behave.Runtime.ResetForwardShort DRFSDuration;
    Behave.Runtime.ResetForwardProperty DRFPDuration;
    /// <summary>
    /// Main constructor. It puts every node flag into its starting state, initialises the runtime
    /// core and passes the agent to the base Init. When reflectAgent is true, it then binds
    /// forwards from the agent's public members. Forwards registered later through the
    /// Set...Forward overloads replace the reflected ones in the same group, because each setter
    /// clears the other forms.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T3(Behave.Runtime.IAgent agent, bool reflectAgent) {
        // These assignments repeat the field initialisers declared further down. C# runs field
        // initialisers before the constructor body, so the values end up the same either way.
        activeComponent = -1;
        activeID = -1;
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;

        // One first-tick flag for each leaf, decorator and selector node. The sequence nodes 0, 5,
        // 8 and 14 track their progress with idx fields instead and have no init flag.
        init1 = true;
        init2 = true;
        init3 = true;
        init4 = true;
        init6 = true;
        init7 = true;
        init9 = true;
        init10 = true;
        init11 = true;
        init12 = true;
        init13 = true;
        init15 = true;
        init16 = true;
        init17 = true;
        init18 = true;
        init19 = true;
        init20 = true;
        init21 = true;
        init22 = true;
        init23 = true;
        init24 = true;
        // Core.Init runs before Init(agent) and ReflectForwards, so the runtime is initialised
        // before the agent is bound and before any forward setter can log through Resources.
        Behave.Runtime.Core.Init();
        Init(agent);
        // ReflectForwards returns without doing anything for a null target, so on that path a null
        // agent only means no forwards are bound.
        if (reflectAgent) {
            ReflectForwards(agent);
        }
    }
    /// <summary>
    /// Convenience constructor that always reflects forwards from the agent's public members.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T3(Behave.Runtime.IAgent agent) : this(agent, true) {
    }
    /// <summary>
    /// Set to -1 and never changed anywhere in this class, so ActiveComponent always reports -1.
    /// </summary>
    int activeComponent = -1;
    /// <summary>
    /// ID of the node whose forward is running inside TickAgent or ResetAgent, and -1 between
    /// calls. Every return path of those two methods sets it back to -1.
    /// </summary>
    int activeID = -1;
    /// <summary>
    /// Last action ID reported through the LastTickedAction setter. Leaves set it on sender, so
    /// when this tree runs inside another tree, the sender's value changes and not this one.
    /// </summary>
    BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    /// <summary>
    /// Starting values of the first-tick flags. ResetN sets each flag back to true. Leaf TickN sets
    /// it from the result of its call, and the decorator and selector nodes clear it while they are
    /// Running.
    /// </summary>
    bool init1 = true;
    bool init2 = true;
    bool init3 = true;
    bool init4 = true;
    bool init6 = true;
    bool init7 = true;
    bool init9 = true;
    bool init10 = true;
    bool init11 = true;
    bool init12 = true;
    bool init13 = true;
    bool init15 = true;
    bool init16 = true;
    bool init17 = true;
    bool init18 = true;
    bool init19 = true;
    bool init20 = true;
    bool init21 = true;
    bool init22 = true;
    bool init23 = true;
    bool init24 = true;
    /// <summary>
    /// Builds the tree without an agent: Init is not called and nothing is reflected, so every
    /// delegate slot stays null. Until forwards are registered, TickAgent and ResetAgent fall back
    /// to the agent passed with each call. The per-node flags come from the field initialisers
    /// alone.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T3()
    {
        Behave.Runtime.Core.Init();
    }
    /// <summary>
    /// Returns the context captured at the last Tick as an int, or the value of Unknown after
    /// Reset.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }
    /// <summary>
    /// Constant reported to the runtime; nothing in this class reads it.
    /// </summary>
    public override float Frequency { get { return 3; } }
    /// <summary>
    /// Returns the current node ID during a forward call, otherwise -1.
    /// </summary>
    public override int ActiveID { get { return activeID; } }
    public override int LastTicked { get { return lastTicked; } }
    /// <summary>
    /// The setter stores the value as an ActionType and copies it into lastTicked, so LastTicked
    /// follows whichever of this property and LastTickedDecorator was set last. A C# enum cast
    /// accepts any int, including one that names no member.
    /// </summary>
    public override int LastTickedAction { get {return (int)lastTickedAction;}set {lastTickedAction = (BLBehaviourLibraryWater.ActionType)value; lastTicked = (int)lastTickedAction;} }
    /// <summary>
    /// Same pattern for decorators. Tick2 and Tick10 set it to 14 right after each decorator call,
    /// which also overwrites LastTicked.
    /// </summary>
    public override int LastTickedDecorator { get {return (int)lastTickedDecorator;}set {lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value; lastTicked = (int)lastTickedDecorator;} }
    public override float LastTickTime { get { return lastTickTime; } }
    /// <summary>
    /// Fixed tree name, which ToString also returns.
    /// </summary>
    public override string Name {get{return "WATER.SharkWander";}}
    public override string ToString(){return Name;}
    public override int ActiveComponent { get { return activeComponent; } }
    /// <summary>
    /// Reports m_Init, the init flag of the latest TickAgent call.
    /// </summary>
    public override bool TickInit { get { return m_Init; } }
    /// <summary>
    /// Constant reported to the runtime; nothing in this class reads DataSize or the four members
    /// that follow it.
    /// </summary>
    public override int DataSize { get { return 147; } }
    public override bool DebugAvailable { get { return false; } }
    public override object AssetData { get { return null; } }
    public override object ActiveAssetComponent { get { return null; } }
    public override object ActiveReferenceTree { get { return null; } }
    /// <summary>
    /// Entry point for one tick of the whole tree. It records the context and time, runs the root
    /// selector Tick12, and resets the tree when the root finishes. When sender is another tree,
    /// which happens when this tree runs as a subtree, a finished result is returned with no reset
    /// here.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        // Cast through int so that the sender's context value is kept even when the sender is a
        // different tree type.
        activeContext=(BLBehaviourLibraryWater.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;
        // Tick12 is the root, and every other node is reached only through it.
        Behave.Runtime.BehaveResult result = Tick12(agent, sender, data);
        // Example: the root returns Success with sender == this, so Reset clears the reported data
        // and runs Reset12, and the next Tick asks the agent for a fresh priority choice. A
        // Running result resets nothing, so every idx and init value survives and the next Tick
        // resumes the same child.
        if (result != Behave.Runtime.BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        } return result;
    }
    /// <summary>
    /// Clears the reported action, decorator and context, then unwinds the node tree from the root.
    /// Reset12 reaches only the nodes whose rst flag shows they ran since their last reset.
    /// lastTicked and lastTickTime are left as they were.
    /// </summary>
    public override void Reset( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        // Reset12 cascades into Reset13, Reset8 and Reset0 and onward to every leaf, each stopping
        // at its own rst guard.
        Reset12( agent, sender, data );
    }
    /// <summary>
    /// Runs the forward for one action or decorator ID. On a node's first tick (init true) the init
    /// forward runs first, and a Failure from it ends the call with Failure; any other init result
    /// is discarded and the tick forward runs in the same call. Tick forwards are tried in full,
    /// short, property order. If none is set, the switch falls out and agent.Tick(sender, init)
    /// supplies the result, as it does for ID 13 and for IDs this tree does not handle.
    /// </summary>
    public override Behave.Runtime.BehaveResult TickAgent( Behave.Runtime.IAgent agent, int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data )
    {
        // activeID and m_Init are set before any forward runs, so a forward that reads ActiveID or
        // TickInit sees the node being ticked.
        activeID=id;
        m_Init=init;
        Behave.Runtime.BehaveResult result;
        // Each case tests the same slots in the same order; only the ID and the slot group differ.
        switch( id ) {
            // Action 1. Leaves 1, 6, 9, 15, 19 and 21 use it, each passing its animation name as
            // stringParameter and 0 as floatParameter.
            case 1:
            if ( init ) {
                // Only one init slot is consulted: the full delegate when it is set, otherwise the
                // short one. If both are null, the init step is skipped and ticking goes ahead.
                if ( AIFStartAnimation != null )
                {
                    if ( AIFStartAnimation( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    // The short form receives only sender; stringParameter, floatParameter, agent
                    // and data are not passed to it.
                    if ( AIFSStartAnimation != null && AIFSStartAnimation( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            // The first non-null tick slot supplies the result, and activeID goes back to -1
            // before the method returns.
            if ( ATFStartAnimation != null )
            {
                result=ATFStartAnimation( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( ATFSStartAnimation != null )
                {
                    result=ATFSStartAnimation( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    // The property form takes no arguments, so it cannot see the node's string or
                    // float parameters.
                    if ( ATFPStartAnimation != null )
                    {
                        result=ATFPStartAnimation();
                        activeID=-1;
                        return result;
                    }
                }
            }
            // Reached only when all three tick slots are null. Control then continues to the
            // agent.Tick fallback after the switch, still with the init flag passed in, even if an
            // init forward has just run.
            break;
            // Action 3. Leaves 4, 17, 18, 23 and 24 use it, all with an empty string and 0.
            case 3:
            if ( init ) {
                if ( AIFStop != null )
                {
                    if ( AIFStop( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    if ( AIFSStop != null && AIFSStop( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            if ( ATFStop != null )
            {
                result=ATFStop( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( ATFSStop != null )
                {
                    result=ATFSStop( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    if ( ATFPStop != null )
                    {
                        result=ATFPStop();
                        activeID=-1;
                        return result;
                    }
                }
            }
            break;
            // Action 5. Leaves 7, 16, 20 and 22 use it, all with an empty string and
            // floatParameter 0.5.
            case 5:
            if ( init ) {
                if ( AIFWait != null )
                {
                    if ( AIFWait( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    if ( AIFSWait != null && AIFSWait( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            if ( ATFWait != null )
            {
                result=ATFWait( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( ATFSWait != null )
                {
                    result=ATFSWait( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    if ( ATFPWait != null )
                    {
                        result=ATFPWait();
                        activeID=-1;
                        return result;
                    }
                }
            }
            break;
            // Action 11. Only leaf 3, under the first Duration decorator, uses it, with an empty
            // string and floatParameter 1.
            case 11:
            if ( init ) {
                if ( AIFWalkRandomDir != null )
                {
                    if ( AIFWalkRandomDir( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    if ( AIFSWalkRandomDir != null && AIFSWalkRandomDir( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            if ( ATFWalkRandomDir != null )
            {
                result=ATFWalkRandomDir( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( ATFSWalkRandomDir != null )
                {
                    result=ATFSWalkRandomDir( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    if ( ATFPWalkRandomDir != null )
                    {
                        result=ATFPWalkRandomDir();
                        activeID=-1;
                        return result;
                    }
                }
            }
            break;
            // Action 12. Only leaf 11, under the second Duration decorator, uses it, with an empty
            // string and 0.
            case 12:
            if ( init ) {
                if ( AIFRandomRotate != null )
                {
                    if ( AIFRandomRotate( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    if ( AIFSRandomRotate != null && AIFSRandomRotate( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            if ( ATFRandomRotate != null )
            {
                result=ATFRandomRotate( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( ATFSRandomRotate != null )
                {
                    result=ATFSRandomRotate( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    if ( ATFPRandomRotate != null )
                    {
                        result=ATFPRandomRotate();
                        activeID=-1;
                        return result;
                    }
                }
            }
            break;
            // Decorator 14. Nodes 2 (floatParameter 3) and 10 (floatParameter 1) use it. The init
            // and tick handling here matches the actions; what the returned result does to the
            // child is decided by Tick2 and Tick10.
            case 14:
            if ( init ) {
                if ( DIFDuration != null )
                {
                    if ( DIFDuration( sender, stringParameter, floatParameter, agent, data ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                else
                {
                    if ( DIFSDuration != null && DIFSDuration( sender ) == Behave.Runtime.BehaveResult.Failure )
                    {
                        activeID=-1;
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
            }
            if ( DTFDuration != null )
            {
                result=DTFDuration( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return result;
            }
            else
            {
                if ( DTFSDuration != null )
                {
                    result=DTFSDuration( sender );
                    activeID=-1;
                    return result;
                }
                else
                {
                    if ( DTFPDuration != null )
                    {
                        result=DTFPDuration();
                        activeID=-1;
                        return result;
                    }
                }
            }
            break;
            // ID 13 has no slots and always goes straight to the agent's Tick.
            case 13:
            result=agent.Tick( sender, init );
            activeID=-1;
            return result;
        }
        // Fallback for unset forwards and for unknown IDs. agent.Tick receives only sender and
        // init, but ActiveID still returns the requested ID at this point because activeID is
        // reset only afterwards.
        result=agent.Tick( sender, init );
        activeID=-1;
        return result;
    }
    /// <summary>
    /// Runs the reset forward for one ID when a node is reset. Slots are tried in full, short,
    /// property order, and the property form is a setter that is always given BehaveResult.Success.
    /// With no reset slot set, or for ID 13 or an unknown ID, agent.Reset(sender) runs instead.
    /// Unlike TickAgent there is no init step and no result to return.
    /// </summary>
    public override void ResetAgent( Behave.Runtime.IAgent agent, int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter, object data )
    {
        // Set before any forward runs so that reset code reading ActiveID sees the node being
        // reset.
        activeID=id;
        switch( id ) {
            // Action 1 reset. Each leaf passes the same string and float it used for ticking.
            case 1:
            if ( ARFStartAnimation != null )
            {
                ARFStartAnimation( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( ARFSStartAnimation != null )
                {
                    ARFSStartAnimation( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( ARFPStartAnimation != null )
                    {
                        // The setter is given Success whatever way the node actually ended,
                        // because ResetAgent receives no result to pass on.
                        ARFPStartAnimation( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            // Reached only when no reset slot is set for action 1; agent.Reset then runs after the
            // switch.
            break;
            case 3:
            if ( ARFStop != null )
            {
                ARFStop( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( ARFSStop != null )
                {
                    ARFSStop( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( ARFPStop != null )
                    {
                        ARFPStop( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            break;
            case 5:
            if ( ARFWait != null )
            {
                ARFWait( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( ARFSWait != null )
                {
                    ARFSWait( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( ARFPWait != null )
                    {
                        ARFPWait( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            break;
            case 11:
            if ( ARFWalkRandomDir != null )
            {
                ARFWalkRandomDir( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( ARFSWalkRandomDir != null )
                {
                    ARFSWalkRandomDir( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( ARFPWalkRandomDir != null )
                    {
                        ARFPWalkRandomDir( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            break;
            case 12:
            if ( ARFRandomRotate != null )
            {
                ARFRandomRotate( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( ARFSRandomRotate != null )
                {
                    ARFSRandomRotate( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( ARFPRandomRotate != null )
                    {
                        ARFPRandomRotate( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            break;
            case 14:
            if ( DRFDuration != null )
            {
                DRFDuration( sender, stringParameter, floatParameter, agent, data );
                activeID=-1;
                return;
            }
            else
            {
                if ( DRFSDuration != null )
                {
                    DRFSDuration( sender );
                    activeID=-1;
                    return;
                }
                else
                {
                    if ( DRFPDuration != null )
                    {
                        DRFPDuration( BehaveResult.Success );
                        activeID=-1;
                        return;
                    }
                }
            }
            break;
            // ID 13 has no reset slots, so it always falls through to agent.Reset.
            case 13:
            break;
        }
        // activeID still holds the requested ID while agent.Reset runs, matching the TickAgent
        // fallback.
        agent.Reset(sender);
        activeID=-1;
    }
    /// <summary>
    /// Registers the five-argument init forward for an ID. A non-null delegate clears the short
    /// init slot, so only one init form is live. A null delegate clears only this slot and leaves
    /// any short one in place. IDs other than 1, 3, 5, 11, 12 and 14 are logged as errors, and
    /// nothing is stored.
    /// </summary>
    public override void SetInitForward( int id, Behave.Runtime.TickForward init ) {
        switch( id ) {
            case 1:
            AIFStartAnimation=init;
            if ( init != null )
                AIFSStartAnimation=null;
            break;
            case 3:
            AIFStop=init;
            if ( init != null )
                AIFSStop=null;
            break;
            case 5:
            AIFWait=init;
            if ( init != null )
                AIFSWait=null;
            break;
            case 11:
            AIFWalkRandomDir=init;
            if ( init != null )
                AIFSWalkRandomDir=null;
            break;
            case 12:
            AIFRandomRotate=init;
            if ( init != null )
                AIFSRandomRotate=null;
            break;
            case 14:
            DIFDuration=init;
            if ( init != null )
                DIFSDuration=null;
            break;
            // The error reports the ID together with BLBehaviourLibraryWater's IsAction and
            // IsDecorator answers for it.
            default:
            Behave.Runtime.Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Registers the five-argument tick forward. Each tick setter clears the other two forms when
    /// given a non-null delegate, so the form registered most recently is the one TickAgent uses.
    /// Without that clearing, a full delegate would keep winning over a later short or property
    /// one, because TickAgent tries the full form first.
    /// </summary>
    public override void SetTickForward( int id, Behave.Runtime.TickForward tick ) {
        switch( id ) {
            case 1:
            ATFStartAnimation=tick;
            if ( tick != null )
                ATFSStartAnimation=null;
            if ( tick != null )
                ATFPStartAnimation=null;
            break;
            case 3:
            ATFStop=tick;
            if ( tick != null )
                ATFSStop=null;
            if ( tick != null )
                ATFPStop=null;
            break;
            case 5:
            ATFWait=tick;
            if ( tick != null )
                ATFSWait=null;
            if ( tick != null )
                ATFPWait=null;
            break;
            case 11:
            ATFWalkRandomDir=tick;
            if ( tick != null )
                ATFSWalkRandomDir=null;
            if ( tick != null )
                ATFPWalkRandomDir=null;
            break;
            case 12:
            ATFRandomRotate=tick;
            if ( tick != null )
                ATFSRandomRotate=null;
            if ( tick != null )
                ATFPRandomRotate=null;
            break;
            case 14:
            DTFDuration=tick;
            if ( tick != null )
                DTFSDuration=null;
            if ( tick != null )
                DTFPDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Registers the five-argument reset forward. A non-null delegate clears the short and property
    /// reset slots, under the same rule as the tick setters, so ResetAgent reaches the form
    /// registered last.
    /// </summary>
    public override void SetResetForward( int id, Behave.Runtime.ResetForward reset ) {
        switch( id ) {
            case 1:
            ARFStartAnimation=reset;
            if ( reset != null )
                ARFSStartAnimation=null;
            if ( reset != null )
                ARFPStartAnimation=null;
            break;
            case 3:
            ARFStop=reset;
            if ( reset != null )
                ARFSStop=null;
            if ( reset != null )
                ARFPStop=null;
            break;
            case 5:
            ARFWait=reset;
            if ( reset != null )
                ARFSWait=null;
            if ( reset != null )
                ARFPWait=null;
            break;
            case 11:
            ARFWalkRandomDir=reset;
            if ( reset != null )
                ARFSWalkRandomDir=null;
            if ( reset != null )
                ARFPWalkRandomDir=null;
            break;
            case 12:
            ARFRandomRotate=reset;
            if ( reset != null )
                ARFSRandomRotate=null;
            if ( reset != null )
                ARFPRandomRotate=null;
            break;
            case 14:
            DRFDuration=reset;
            if ( reset != null )
                DRFSDuration=null;
            if ( reset != null )
                DRFPDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Short-form init setter. A non-null delegate clears the full init slot. TickAgent consults
    /// the full slot first, so this clearing is what lets a later short registration take effect.
    /// </summary>
    public override void SetInitForward( int id, Behave.Runtime.TickForwardShort init ) {
        switch( id ) {
            case 1:
            AIFSStartAnimation=init;
            if ( init != null )
                AIFStartAnimation=null;
            break;
            case 3:
            AIFSStop=init;
            if ( init != null )
                AIFStop=null;
            break;
            case 5:
            AIFSWait=init;
            if ( init != null )
                AIFWait=null;
            break;
            case 11:
            AIFSWalkRandomDir=init;
            if ( init != null )
                AIFWalkRandomDir=null;
            break;
            case 12:
            AIFSRandomRotate=init;
            if ( init != null )
                AIFRandomRotate=null;
            break;
            case 14:
            DIFSDuration=init;
            if ( init != null )
                DIFDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register init forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Stores the tick delegate that takes only sender, and clears the full and property slots when
    /// it is non-null. Example: registering a short Wait tick after a reflected full one nulls the
    /// full slot, so case 5 of TickAgent reaches the short delegate.
    /// </summary>
    public override void SetTickForward( int id, Behave.Runtime.TickForwardShort tick ) {
        switch( id ) {
            case 1:
            ATFSStartAnimation=tick;
            if ( tick != null )
                ATFStartAnimation=null;
            if ( tick != null )
                ATFPStartAnimation=null;
            break;
            case 3:
            ATFSStop=tick;
            if ( tick != null )
                ATFStop=null;
            if ( tick != null )
                ATFPStop=null;
            break;
            case 5:
            ATFSWait=tick;
            if ( tick != null )
                ATFWait=null;
            if ( tick != null )
                ATFPWait=null;
            break;
            case 11:
            ATFSWalkRandomDir=tick;
            if ( tick != null )
                ATFWalkRandomDir=null;
            if ( tick != null )
                ATFPWalkRandomDir=null;
            break;
            case 12:
            ATFSRandomRotate=tick;
            if ( tick != null )
                ATFRandomRotate=null;
            if ( tick != null )
                ATFPRandomRotate=null;
            break;
            case 14:
            DTFSDuration=tick;
            if ( tick != null )
                DTFDuration=null;
            if ( tick != null )
                DTFPDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Stores the reset delegate that takes only sender. A non-null value clears the full and
    /// property reset slots.
    /// </summary>
    public override void SetResetForward( int id, Behave.Runtime.ResetForwardShort reset ) {
        switch( id ) {
            case 1:
            ARFSStartAnimation=reset;
            if ( reset != null )
                ARFStartAnimation=null;
            if ( reset != null )
                ARFPStartAnimation=null;
            break;
            case 3:
            ARFSStop=reset;
            if ( reset != null )
                ARFStop=null;
            if ( reset != null )
                ARFPStop=null;
            break;
            case 5:
            ARFSWait=reset;
            if ( reset != null )
                ARFWait=null;
            if ( reset != null )
                ARFPWait=null;
            break;
            case 11:
            ARFSWalkRandomDir=reset;
            if ( reset != null )
                ARFWalkRandomDir=null;
            if ( reset != null )
                ARFPWalkRandomDir=null;
            break;
            case 12:
            ARFSRandomRotate=reset;
            if ( reset != null )
                ARFRandomRotate=null;
            if ( reset != null )
                ARFPRandomRotate=null;
            break;
            case 14:
            DRFSDuration=reset;
            if ( reset != null )
                DRFDuration=null;
            if ( reset != null )
                DRFPDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Stores a parameterless tick delegate, the form ReflectForwards builds from a property
    /// getter. A non-null value clears the full and short slots, which is the only way TickAgent's
    /// third branch can be reached.
    /// </summary>
    public override void SetTickForward( int id, Behave.Runtime.TickForwardProperty tick ) {
        switch( id ) {
            case 1:
            ATFPStartAnimation=tick;
            if ( tick != null )
                ATFStartAnimation=null;
            if ( tick != null )
                ATFSStartAnimation=null;
            break;
            case 3:
            ATFPStop=tick;
            if ( tick != null )
                ATFStop=null;
            if ( tick != null )
                ATFSStop=null;
            break;
            case 5:
            ATFPWait=tick;
            if ( tick != null )
                ATFWait=null;
            if ( tick != null )
                ATFSWait=null;
            break;
            case 11:
            ATFPWalkRandomDir=tick;
            if ( tick != null )
                ATFWalkRandomDir=null;
            if ( tick != null )
                ATFSWalkRandomDir=null;
            break;
            case 12:
            ATFPRandomRotate=tick;
            if ( tick != null )
                ATFRandomRotate=null;
            if ( tick != null )
                ATFSRandomRotate=null;
            break;
            case 14:
            DTFPDuration=tick;
            if ( tick != null )
                DTFDuration=null;
            if ( tick != null )
                DTFSDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register tick forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Stores a reset delegate that takes a BehaveResult, the form ReflectForwards builds from a
    /// property setter. ResetAgent always calls it with Success.
    /// </summary>
    public override void SetResetForward( int id, Behave.Runtime.ResetForwardProperty reset ) {
        switch( id ) {
            case 1:
            ARFPStartAnimation=reset;
            if ( reset != null )
                ARFStartAnimation=null;
            if ( reset != null )
                ARFSStartAnimation=null;
            break;
            case 3:
            ARFPStop=reset;
            if ( reset != null )
                ARFStop=null;
            if ( reset != null )
                ARFSStop=null;
            break;
            case 5:
            ARFPWait=reset;
            if ( reset != null )
                ARFWait=null;
            if ( reset != null )
                ARFSWait=null;
            break;
            case 11:
            ARFPWalkRandomDir=reset;
            if ( reset != null )
                ARFWalkRandomDir=null;
            if ( reset != null )
                ARFSWalkRandomDir=null;
            break;
            case 12:
            ARFPRandomRotate=reset;
            if ( reset != null )
                ARFRandomRotate=null;
            if ( reset != null )
                ARFSRandomRotate=null;
            break;
            case 14:
            DRFPDuration=reset;
            if ( reset != null )
                DRFDuration=null;
            if ( reset != null )
                DRFSDuration=null;
            break;
            default:
            Behave.Runtime.Resources.LogError("Unable to register reset forward for ID "+id+" - IsAction: "+BLBehaviourLibraryWater.IsAction(id)+", IsDecorator: "+BLBehaviourLibraryWater.IsDecorator(id)+".");
            break;
        }
    }
    /// <summary>
    /// Binds forwards by looking up public instance members on target's runtime type, one block per
    /// ID in the order 1, 3, 5, 11, 12, 14. For each part it prefers a five-parameter method (Tree,
    /// String, float, IAgent, Object), then a one-parameter (Tree) method. For tick and reset it
    /// finally tries a BehaveResult property's getter and setter. Found members become delegates
    /// bound to target and go through the Set...Forward overloads. Missing members leave their
    /// slots unchanged.
    /// </summary>
    public override void ReflectForwards( object target ) {
        if ( target != null )
        {
            // GetType gives the runtime type, so matching members declared on a derived class of
            // the agent are also found.
            System.Type targetType = target.GetType();
            System.Reflection.MethodInfo init, tick, reset;
            System.Reflection.PropertyInfo property;
            // Records which form each part was found in so that the matching delegate type is
            // created. The flags are cleared again before each later ID is looked up.
            bool initShort=false, tickShort=false, resetShort=false, tickProperty=false, resetProperty=false;
            // Full-signature lookup. A method with the right parameters but a return type other
            // than BehaveResult is dropped, so the short form can still be tried.
            init=targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            // A reset method is used only if it returns void, because the reset delegates return
            // nothing.
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            // Short forms are searched only for the parts the full lookup did not find, so a full
            // method wins when both forms exist.
            if ( init == null )
            {
                init=targetType.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                // initShort ends up true only when the full form was missing and the short form
                // was found.
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            // Property fallback: a public instance property named StartAnimationAction of type
            // BehaveResult with no index parameters. Its getter fills the tick part and its setter
            // the reset part, but only where no method was found. Init has no property form.
            property=targetType.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    // GetGetMethod() returns only a public getter. A property without one gives
                    // null here, and then no tick forward is registered even though tickProperty
                    // is set.
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            // Creates the delegate type that matches the form found. The full type is used when
            // initShort is false, which is also the case for a full-signature hit.
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 1, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 1, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                // Property takes precedence over short, and short over full; at most one of the
                // flags can be true, because each fallback runs only when the previous lookup
                // failed. Delegate.CreateDelegate binds the method to target and throws if the
                // signature does not fit the delegate type.
                if ( tickProperty ) {
                    SetTickForward( 1, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 1, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 1, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            // A reset built from a setter becomes a ResetForwardProperty, which ResetAgent calls
            // with Success.
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 1, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 1, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 1, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
            // Clears the form flags so that results of the StartAnimation lookups cannot leak into
            // the Stop lookups; the MethodInfo variables are overwritten below anyway.
            initShort=false;
            tickShort=false;
            resetShort=false;
            tickProperty=false;
            resetProperty=false;
            // Same lookup for ID 3, using InitStopAction, TickStopAction, ResetStopAction and the
            // StopAction property.
            init=targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            if ( init == null )
            {
                init=targetType.GetMethod("InitStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            property=targetType.GetProperty("StopAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 3, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 3, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                if ( tickProperty ) {
                    SetTickForward( 3, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 3, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 3, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 3, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 3, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 3, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
            // Flags cleared again before the ID 5 lookups.
            initShort=false;
            tickShort=false;
            resetShort=false;
            tickProperty=false;
            resetProperty=false;
            // Same lookup for ID 5, using InitWaitAction, TickWaitAction, ResetWaitAction and the
            // WaitAction property.
            init=targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            if ( init == null )
            {
                init=targetType.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            property=targetType.GetProperty("WaitAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 5, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 5, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                if ( tickProperty ) {
                    SetTickForward( 5, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 5, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 5, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 5, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 5, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 5, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
            initShort=false;
            tickShort=false;
            resetShort=false;
            tickProperty=false;
            resetProperty=false;
            // Same lookup for ID 11, using the WalkRandomDir member names.
            init=targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            if ( init == null )
            {
                init=targetType.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            property=targetType.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 11, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 11, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                if ( tickProperty ) {
                    SetTickForward( 11, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 11, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 11, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 11, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 11, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 11, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
            initShort=false;
            tickShort=false;
            resetShort=false;
            tickProperty=false;
            resetProperty=false;
            // Same lookup for ID 12, using the RandomRotate member names.
            init=targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            if ( init == null )
            {
                init=targetType.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            property=targetType.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 12, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 12, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                if ( tickProperty ) {
                    SetTickForward( 12, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 12, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 12, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 12, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 12, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 12, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
            initShort=false;
            tickShort=false;
            resetShort=false;
            tickProperty=false;
            resetProperty=false;
            // Same lookup for decorator ID 14. The names end in Decorator, such as
            // InitDurationDecorator and the DurationDecorator property, instead of Action.
            init=targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                init=null;
            tick=targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                tick=null;
            reset=targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree), typeof(String), typeof(float), typeof(Behave.Runtime.IAgent), typeof(Object)}, null );
            if ( reset == null || reset.ReturnType != typeof( void ) )
                reset=null;
            if ( init == null )
            {
                init=targetType.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( init == null || init.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    init=null;
                initShort=(init!=null);
            }
            if ( tick == null )
            {
                tick=targetType.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( tick == null || tick.ReturnType != typeof( Behave.Runtime.BehaveResult ) )
                    tick=null;
                tickShort=(tick!=null);
            }
            if ( reset == null )
            {
                reset=targetType.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] {typeof(Behave.Runtime.Tree)}, null );
                if ( reset == null || reset.ReturnType != typeof( void ) )
                    reset=null;
                resetShort=(reset!=null);
            }
            property=targetType.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, typeof( Behave.Runtime.BehaveResult ), new Type[0], null );
            if ( property != null )
            {
                if ( tick == null )
                {
                    tick=property.GetGetMethod();
                    tickProperty=true;
                }
                if ( reset == null )
                {
                    reset=property.GetSetMethod();
                    resetProperty=true;
                }
            }
            if ( init != null )
            {
                if ( initShort ) {
                    SetInitForward( 14, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, init ) );
                } else {
                    SetInitForward( 14, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, init ) );
                }
            }
            if ( tick != null )
            {
                if ( tickProperty ) {
                    SetTickForward( 14, (TickForwardProperty)Delegate.CreateDelegate( typeof( TickForwardProperty ), target, tick ) );
                } else if ( tickShort ) {
                    SetTickForward( 14, (TickForwardShort)Delegate.CreateDelegate( typeof( TickForwardShort ), target, tick ) );
                } else {
                    SetTickForward( 14, (TickForward)Delegate.CreateDelegate( typeof( TickForward ), target, tick ) );
                }
            }
            if ( reset != null )
            {
                if ( resetProperty ) {
                    SetResetForward( 14, (ResetForwardProperty)Delegate.CreateDelegate( typeof( ResetForwardProperty ), target, reset ) );
                } else if ( resetShort ) {
                    SetResetForward( 14, (ResetForwardShort)Delegate.CreateDelegate( typeof( ResetForwardShort ), target, reset ) );
                } else {
                    SetResetForward( 14, (ResetForward)Delegate.CreateDelegate( typeof( ResetForward ), target, reset ) );
                }
            }
        }
    }
    /// <summary>
    /// Nulls all 48 delegate slots, eight for each of the six IDs. Afterwards every TickAgent and
    /// ResetAgent call falls back to agent.Tick and agent.Reset until forwards are registered
    /// again.
    /// </summary>
    public override void ResetForwards() {
        AIFStartAnimation = null;
        AIFSStartAnimation = null;
        ATFStartAnimation = null;
        ATFSStartAnimation = null;
        ATFPStartAnimation = null;
        ARFStartAnimation = null;
        ARFSStartAnimation = null;
        ARFPStartAnimation = null;
        AIFStop = null;
        AIFSStop = null;
        ATFStop = null;
        ATFSStop = null;
        ATFPStop = null;
        ARFStop = null;
        ARFSStop = null;
        ARFPStop = null;
        AIFWait = null;
        AIFSWait = null;
        ATFWait = null;
        ATFSWait = null;
        ATFPWait = null;
        ARFWait = null;
        ARFSWait = null;
        ARFPWait = null;
        AIFWalkRandomDir = null;
        AIFSWalkRandomDir = null;
        ATFWalkRandomDir = null;
        ATFSWalkRandomDir = null;
        ATFPWalkRandomDir = null;
        ARFWalkRandomDir = null;
        ARFSWalkRandomDir = null;
        ARFPWalkRandomDir = null;
        AIFRandomRotate = null;
        AIFSRandomRotate = null;
        ATFRandomRotate = null;
        ATFSRandomRotate = null;
        ATFPRandomRotate = null;
        ARFRandomRotate = null;
        ARFSRandomRotate = null;
        ARFPRandomRotate = null;
        DIFDuration = null;
        DIFSDuration = null;
        DTFDuration = null;
        DTFSDuration = null;
        DTFPDuration = null;
        DRFDuration = null;
        DRFSDuration = null;
        DRFPDuration = null;
    }
    /// <summary>
    /// rstN is set on every TickN call and cleared by ResetN, and ResetN returns at once while it
    /// is false. Unwinding a branch therefore never calls ResetAgent for a node that has not run
    /// since its last reset.
    /// </summary>
    bool rst0 = false;
    /// <summary>
    /// Position of the running child in sequence 0, from 0 to 3. It is kept across ticks while the
    /// sequence is Running.
    /// </summary>
    int idx0 = 0;
    /// <summary>
    /// Sequence of four children, reached from the root's PriorityOutput3 option: stop animation
    /// (leaf 24), start the "Medium Swim" animation (leaf 1), the Duration decorator over walking
    /// (node 2), then stop animation again (leaf 4). Any child Failure resets the sequence and
    /// fails it, and Success of the last child resets it and succeeds.
    /// </summary>
    Behave.Runtime.BehaveResult Tick0( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst0 = true;
        
        BehaveResult result = BehaveResult.Success;

        // Case values are child positions, and the called method numbers are node numbers; the two
        // do not match.
        switch( idx0 ) {
            //  Sequence
            case 0: result=Tick24(agent,sender,data); break;
            case 1: result=Tick1(agent,sender,data); break;
            case 2: result=Tick2(agent,sender,data); break;
            case 3: result=Tick4(agent,sender,data); break;
            // Not reached in normal flow, because idx0 is reset to 0 as soon as it reaches 4; it
            // is handled like a finished sequence.
            default:
                Reset0( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            // Advances to the next child. After positions 0 and 1, the method calls itself, so the
            // next child runs in the same tick. After position 2 (the decorator), it returns
            // Running, so leaf 4 starts on the next tick. Example: 24 and 1 succeed at once and 2
            // reports Running, so one tick runs three children and ends with idx0 = 2.
            if ( ++idx0 >= 4 ) {
                    Reset0( agent, sender, data );
                return Behave.Runtime.BehaveResult.Success;
            } else {
                switch( idx0 - 1 ) {
                    case 0: return Tick0( agent, sender, data );
                    case 1: return Tick0( agent, sender, data );
                }
            }
            return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset0( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            // Running from the child keeps idx0, so the same child is resumed on the next tick.
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the position to 0 and resets each child. Each child's own rst guard skips any that
    /// did not run.
    /// </summary>
    void Reset0( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst0 ) return;
        idx0 = 0;
        Reset24(agent, sender,data);
        Reset1(agent, sender,data);
        Reset2(agent, sender,data);
        Reset4(agent, sender,data);
        rst0 = false; 
    }
    bool rst1 = false;
    /// <summary>
    /// Leaf that asks sender to run action 1 with "Medium Swim". Calling through sender rather than
    /// this means that, when this tree runs inside another tree, that tree's forwards and agent
    /// fallback handle the action.
    /// </summary>
    Behave.Runtime.BehaveResult Tick1( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst1 = true;
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init1, sender, "Medium Swim", 0, data );
        // Set after TickAgent returns, so during the forward call LastTickedAction still shows the
        // previous action.
        sender.LastTickedAction = 1;
        // init1 stays false only while the action is Running, so the next call is a continuation.
        // A finished result sets it back to true for the next run, which Reset1 also does.
        init1 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            // A finished leaf resets itself at once, so ResetAgent for action 1 runs in the same
            // tick as its final TickAgent.
            Reset1( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset1( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Runs when the leaf finishes or when sequence 0 unwinds. The same string and float go to
    /// ResetAgent as went to TickAgent.
    /// </summary>
    void Reset1( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst1 ) return;
        init1=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Medium Swim", 0, data );
        rst1 = false; 
    }
    bool rst2 = false;
    /// <summary>
    /// Decorator node: decorator 14 with floatParameter 3 wrapping leaf 3. The decorator is ticked
    /// first on every call. Success runs the child and passes on its final result. Running keeps
    /// restarting the child. Failure ends the node with Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick2( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst2 = true;
        // init2 goes to the decorator only; the child keeps its own init3.
        BehaveResult result = sender.TickAgent( agent, 14 /* Duration With Forward */, init2, sender, "", 3, data );
        // Set after every decorator call, and it is overwritten by the child's LastTickedAction in
        // the same tick whenever the child runs.
        sender.LastTickedDecorator = 14;
        switch( result ) {
            case BehaveResult.Success:
                    // Decorator Success: the child's result decides the node. A finished child
                    // resets the whole node; a running child keeps it Running.
                    switch( Tick3(agent, sender, data) ) {
                        case BehaveResult.Success:
                        Reset2( agent, sender, data );
                        return BehaveResult.Success;
                        case BehaveResult.Failure:
                        Reset2( agent, sender, data );
                        return BehaveResult.Failure;
                        // Child still running: init2 is cleared so the decorator's next tick is
                        // not treated as a first tick.
                        default:
                        init2=false;
                        return BehaveResult.Running;
                    }
            // A decorator Failure becomes Success after the reset, so sequence 0 moves on instead
            // of failing. Example: the decorator returns Failure, so Reset2 runs, idx0 goes from 2
            // to 3 and the tick returns Running.
            case BehaveResult.Failure:
                Reset2( agent, sender, data );
            return BehaveResult.Success;
            // Decorator Running: the child is ticked, and when it finishes either way it is reset,
            // so the next tick starts it again; the node stays Running. Example: the walk succeeds
            // while the decorator still runs, so the next tick starts the walk with init3 true.
            default:
                switch( Tick3(agent, sender, data) ) {
                    case BehaveResult.Success:
                    // Tick3 has already reset itself on a finished result, so this call returns at
                    // the rst3 guard.
                    Reset3( agent, sender, data );
                    break;
                    case BehaveResult.Failure:
                    goto case BehaveResult.Success;
                }
            init2=false;
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator through ResetAgent and then the child, so both start fresh on the next
    /// run.
    /// </summary>
    void Reset2( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst2 ) return;
        init2=true;
        sender.ResetAgent( agent, 14 /* Duration With Forward */, sender, "", 3, data );
            Reset3(agent, sender,data);
        rst2 = false; 
    }
    bool rst3 = false;
    /// <summary>
    /// Leaf under decorator 2: action 11 with an empty string and floatParameter 1.
    /// </summary>
    Behave.Runtime.BehaveResult Tick3( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst3 = true;
        BehaveResult result = sender.TickAgent( agent, 11 /* Walk Random Direction */, init3, sender, "", 1, data );
        sender.LastTickedAction = 11;
        init3 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset3( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset3( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Runs when the leaf finishes, or when Reset2 unwinds the decorator.
    /// </summary>
    void Reset3( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst3 ) return;
        init3=true;
        sender.ResetAgent( agent, 11 /* Walk Random Direction */, sender, "", 1, data );
        rst3 = false; 
    }
    bool rst4 = false;
    /// <summary>
    /// Last child of sequence 0: action 3 with an empty string and 0. It starts on the tick after
    /// the decorator node finished, and its Success completes sequence 0.
    /// </summary>
    Behave.Runtime.BehaveResult Tick4( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst4 = true;
        BehaveResult result = sender.TickAgent( agent, 3 /* Stop Animation */, init4, sender, "", 0, data );
        sender.LastTickedAction = 3;
        init4 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset4( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset4( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset4( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst4 ) return;
        init4=true;
        sender.ResetAgent( agent, 3 /* Stop Animation */, sender, "", 0, data );
        rst4 = false; 
    }
    bool rst5 = false;
    int idx5 = 0;
    /// <summary>
    /// Sequence of five children, picked by selector 13 for the Idle priority: stop animation (17),
    /// start "Turn Right" (6), wait 0.5 (7), start "Stop Turning Right" (19), wait 0.5 (20).
    /// Failure of any child resets the sequence and fails it.
    /// </summary>
    Behave.Runtime.BehaveResult Tick5( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst5 = true;
        
        BehaveResult result = BehaveResult.Success;

        switch( idx5 ) {
            //  Sequence
            case 0: result=Tick17(agent,sender,data); break;
            case 1: result=Tick6(agent,sender,data); break;
            case 2: result=Tick7(agent,sender,data); break;
            case 3: result=Tick19(agent,sender,data); break;
            case 4: result=Tick20(agent,sender,data); break;
            default:
                Reset5( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            // After positions 0, 1 and 3, the next child runs in the same tick; each wait ends the
            // tick. Example: 17 and 6 succeed and 7 returns Running, so idx5 = 2. When 7 later
            // succeeds, idx5 becomes 3 and Running is returned, so 19 starts on the next tick.
            if ( ++idx5 >= 5 ) {
                    Reset5( agent, sender, data );
                return Behave.Runtime.BehaveResult.Success;
            } else {
                switch( idx5 - 1 ) {
                    case 0: return Tick5( agent, sender, data );
                    case 1: return Tick5( agent, sender, data );
                    case 3: return Tick5( agent, sender, data );
                }
            }
            return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset5( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the position to 0 and resets the five children. Only those whose rst flag is set
    /// call ResetAgent.
    /// </summary>
    void Reset5( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst5 ) return;
        idx5 = 0;
        Reset17(agent, sender,data);
        Reset6(agent, sender,data);
        Reset7(agent, sender,data);
        Reset19(agent, sender,data);
        Reset20(agent, sender,data);
        rst5 = false; 
    }
    bool rst6 = false;
    /// <summary>
    /// Leaf: action 1 with "Turn Right". On success, sequence 5 moves straight to the wait in the
    /// same tick.
    /// </summary>
    Behave.Runtime.BehaveResult Tick6( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst6 = true;
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init6, sender, "Turn Right", 0, data );
        sender.LastTickedAction = 1;
        init6 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset6( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset6( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset6( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst6 ) return;
        init6=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Turn Right", 0, data );
        rst6 = false; 
    }
    bool rst7 = false;
    /// <summary>
    /// Leaf: action 5 with floatParameter 0.5. While it is Running, sequence 5 stays at position 2.
    /// </summary>
    Behave.Runtime.BehaveResult Tick7( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst7 = true;
        BehaveResult result = sender.TickAgent( agent, 5 /* Wait */, init7, sender, "", 0.5f, data );
        sender.LastTickedAction = 5;
        init7 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset7( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset7( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset7( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst7 ) return;
        init7=true;
        sender.ResetAgent( agent, 5 /* Wait */, sender, "", 0.5f, data );
        rst7 = false; 
    }
    bool rst8 = false;
    int idx8 = 0;
    /// <summary>
    /// Sequence of three children for the root's PriorityOutput2 option: stop animation (23), start
    /// "Adjust Course Right" (9), then decorator node 10 wrapping random rotation. A Failure from
    /// any child fails the sequence after a reset.
    /// </summary>
    Behave.Runtime.BehaveResult Tick8( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst8 = true;
        
        BehaveResult result = BehaveResult.Success;

        switch( idx8 ) {
            //  Sequence
            case 0: result=Tick23(agent,sender,data); break;
            case 1: result=Tick9(agent,sender,data); break;
            case 2: result=Tick10(agent,sender,data); break;
            default:
                Reset8( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            // Example: all three children succeed in one tick. idx8 then goes 1, 2, 3 through two
            // self-calls, 3 >= 3 triggers Reset8, and Success is returned.
            if ( ++idx8 >= 3 ) {
                    Reset8( agent, sender, data );
                return Behave.Runtime.BehaveResult.Success;
            } else {
                switch( idx8 - 1 ) {
                    case 0: return Tick8( agent, sender, data );
                    case 1: return Tick8( agent, sender, data );
                }
            }
            return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset8( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the position to 0 and resets leaves 23 and 9 and decorator node 10 with its child.
    /// </summary>
    void Reset8( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst8 ) return;
        idx8 = 0;
        Reset23(agent, sender,data);
        Reset9(agent, sender,data);
        Reset10(agent, sender,data);
        rst8 = false; 
    }
    bool rst9 = false;
    Behave.Runtime.BehaveResult Tick9( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst9 = true;
        // Leaf: action 1 with "Adjust Course Right", the second child of sequence 8.
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init9, sender, "Adjust Course Right", 0, data );
        sender.LastTickedAction = 1;
        init9 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset9( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset9( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset9( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst9 ) return;
        init9=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Adjust Course Right", 0, data );
        rst9 = false; 
    }
    bool rst10 = false;
    /// <summary>
    /// Decorator 14 with floatParameter 1 wrapping leaf 11. Result handling is the same as in node
    /// 2: the child restarts while the decorator runs, and a decorator Failure becomes Success.
    /// </summary>
    Behave.Runtime.BehaveResult Tick10( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst10 = true;
        BehaveResult result = sender.TickAgent( agent, 14 /* Duration With Forward */, init10, sender, "", 1, data );
        sender.LastTickedDecorator = 14;
        switch( result ) {
            case BehaveResult.Success:
                    switch( Tick11(agent, sender, data) ) {
                        case BehaveResult.Success:
                        Reset10( agent, sender, data );
                        return BehaveResult.Success;
                        case BehaveResult.Failure:
                        Reset10( agent, sender, data );
                        return BehaveResult.Failure;
                        default:
                        init10=false;
                        return BehaveResult.Running;
                    }
            case BehaveResult.Failure:
                Reset10( agent, sender, data );
            return BehaveResult.Success;
            default:
                switch( Tick11(agent, sender, data) ) {
                    case BehaveResult.Success:
                    Reset11( agent, sender, data );
                    break;
                    case BehaveResult.Failure:
                    goto case BehaveResult.Success;
                }
            init10=false;
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Resets the decorator through ResetAgent, then leaf 11.
    /// </summary>
    void Reset10( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst10 ) return;
        init10=true;
        sender.ResetAgent( agent, 14 /* Duration With Forward */, sender, "", 1, data );
            Reset11(agent, sender,data);
        rst10 = false; 
    }
    bool rst11 = false;
    Behave.Runtime.BehaveResult Tick11( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst11 = true;
        // Leaf: action 12 with an empty string and 0, ticked only from decorator node 10.
        BehaveResult result = sender.TickAgent( agent, 12 /* Random Rotation */, init11, sender, "", 0, data );
        sender.LastTickedAction = 12;
        init11 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset11( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset11( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset11( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst11 ) return;
        init11=true;
        sender.ResetAgent( agent, 12 /* Random Rotation */, sender, "", 0, data );
        rst11 = false; 
    }
    bool rst12 = false;
    int idx12 = 0;
    /// <summary>
    /// Root priority selector. On its first tick (init12 true), it asks agent.SelectTopPriority to
    /// choose among options 0, 1 and 2 and stores the chosen branch in idx12. While that branch is
    /// Running, the choice is kept and the agent is not asked again.
    /// </summary>
    Behave.Runtime.BehaveResult Tick12( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst12 = true;
        
        if ( init12 == true ) {
            // PriorityOutput1 maps to selector 13, PriorityOutput2 to sequence 8, and
            // PriorityOutput3 to sequence 0. idx12 holds node numbers, not positions.
            switch( (BLBehaviourLibraryWater.PriorityType)agent.SelectTopPriority( sender, 0, 1, 2 ) ) {
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput1:
                idx12=13;
                break;
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput2:
                idx12=8;
                break;
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput3:
                idx12=0;
                break;
                case BLBehaviourLibraryWater.PriorityType.Unknown:
                // Unknown, or any other answer, fails without ticking a branch and without
                // Reset12. init12 is still true, so the next tick asks the agent again.
                return BehaveResult.Failure;
                default:
                return BehaveResult.Failure;
            }
        }
        // Failure is the default if idx12 matches none of the cases.
        BehaveResult result = BehaveResult.Failure;

        switch( idx12 ) {
            case 13: result=Tick13(agent,sender,data); break;
            case 8: result=Tick8(agent,sender,data); break;
            case 0: result=Tick0(agent,sender,data); break;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            Reset12( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
            Reset12( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            // init12 is cleared only on Running, which is what fixes the chosen branch for later
            // ticks.
            case Behave.Runtime.BehaveResult.Running:
            init12 = false;
            return Behave.Runtime.BehaveResult.Running;
            // Any other BehaveResult value is reported as Failure without a reset.
            default: return Behave.Runtime.BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Re-enables the priority choice and unwinds all three branches. Setting idx12 to 0 has no
    /// effect on the next run, because the next tick selects again before reading it.
    /// </summary>
    void Reset12( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst12 ) return;
        init12=true;
        idx12 = 0;
        Reset13(agent, sender,data);
        Reset8(agent, sender,data);
        Reset0(agent, sender,data);
        rst12 = false; 
    }
    bool rst13 = false;
    int idx13 = 0;
    /// <summary>
    /// Nested priority selector reached from PriorityOutput1. It asks the agent to choose between
    /// options 3 and 4: Idle leads to sequence 5 and Dance to sequence 14. The first-tick choice
    /// and the Running lock work as in the root.
    /// </summary>
    Behave.Runtime.BehaveResult Tick13( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst13 = true;
        
        if ( init13 == true ) {
            switch( (BLBehaviourLibraryWater.PriorityType)agent.SelectTopPriority( sender, 3, 4 ) ) {
                case BLBehaviourLibraryWater.PriorityType.Idle:
                idx13=5;
                break;
                case BLBehaviourLibraryWater.PriorityType.Dance:
                idx13=14;
                break;
                case BLBehaviourLibraryWater.PriorityType.Unknown:
                // Unknown or any other answer fails at once. init13 stays true, so the next tick
                // asks again.
                return BehaveResult.Failure;
                default:
                return BehaveResult.Failure;
            }
        }
        BehaveResult result = BehaveResult.Failure;

        switch( idx13 ) {
            case 5: result=Tick5(agent,sender,data); break;
            case 14: result=Tick14(agent,sender,data); break;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            Reset13( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
            Reset13( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            case Behave.Runtime.BehaveResult.Running:
            // Clearing init13 keeps the chosen sequence while it runs.
            init13 = false;
            return Behave.Runtime.BehaveResult.Running;
            default: return Behave.Runtime.BehaveResult.Failure;
        }
    }
    /// <summary>
    /// Re-enables the choice and resets both sequences; each one's rst guard skips a sequence that
    /// did not run.
    /// </summary>
    void Reset13( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst13 ) return;
        init13=true;
        idx13 = 0;
        Reset5(agent, sender,data);
        Reset14(agent, sender,data);
        rst13 = false; 
    }
    bool rst14 = false;
    int idx14 = 0;
    /// <summary>
    /// Sequence chosen for Dance: stop (18), start "Turn Left" (15), wait 0.5 (16), start "Stop
    /// Turning Left" (21), wait 0.5 (22). It continues within a tick after the same positions as
    /// sequence 5.
    /// </summary>
    Behave.Runtime.BehaveResult Tick14( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst14 = true;
        
        BehaveResult result = BehaveResult.Success;

        switch( idx14 ) {
            //  Sequence
            case 0: result=Tick18(agent,sender,data); break;
            case 1: result=Tick15(agent,sender,data); break;
            case 2: result=Tick16(agent,sender,data); break;
            case 3: result=Tick21(agent,sender,data); break;
            case 4: result=Tick22(agent,sender,data); break;
            default:
                Reset14( agent, sender, data );
            return Behave.Runtime.BehaveResult.Success;
        }
        switch( result ) {
            case Behave.Runtime.BehaveResult.Success:
            // After positions 0, 1 and 3, the next child runs in the same tick, and each wait ends
            // the tick. Success of the second wait makes idx14 reach 5, which finishes the
            // sequence.
            if ( ++idx14 >= 5 ) {
                    Reset14( agent, sender, data );
                return Behave.Runtime.BehaveResult.Success;
            } else {
                switch( idx14 - 1 ) {
                    case 0: return Tick14( agent, sender, data );
                    case 1: return Tick14( agent, sender, data );
                    case 3: return Tick14( agent, sender, data );
                }
            }
            return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset14( agent, sender, data );
            return Behave.Runtime.BehaveResult.Failure;
            default: return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Returns the position to 0 and resets the five children behind their rst guards.
    /// </summary>
    void Reset14( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst14 ) return;
        idx14 = 0;
        Reset18(agent, sender,data);
        Reset15(agent, sender,data);
        Reset16(agent, sender,data);
        Reset21(agent, sender,data);
        Reset22(agent, sender,data);
        rst14 = false; 
    }
    bool rst15 = false;
    Behave.Runtime.BehaveResult Tick15( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst15 = true;
        // Leaf: action 1 with "Turn Left", the second child of sequence 14.
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init15, sender, "Turn Left", 0, data );
        sender.LastTickedAction = 1;
        init15 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset15( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset15( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset15( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst15 ) return;
        init15=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Turn Left", 0, data );
        rst15 = false; 
    }
    bool rst16 = false;
    Behave.Runtime.BehaveResult Tick16( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst16 = true;
        // Leaf: action 5 with floatParameter 0.5. While it is Running, sequence 14 stays at
        // position 2.
        BehaveResult result = sender.TickAgent( agent, 5 /* Wait */, init16, sender, "", 0.5f, data );
        sender.LastTickedAction = 5;
        init16 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset16( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset16( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset16( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst16 ) return;
        init16=true;
        sender.ResetAgent( agent, 5 /* Wait */, sender, "", 0.5f, data );
        rst16 = false; 
    }
    bool rst17 = false;
    Behave.Runtime.BehaveResult Tick17( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst17 = true;
        // Leaf: action 3 with an empty string and 0, the first child of sequence 5.
        BehaveResult result = sender.TickAgent( agent, 3 /* Stop Animation */, init17, sender, "", 0, data );
        sender.LastTickedAction = 3;
        init17 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset17( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset17( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset17( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst17 ) return;
        init17=true;
        sender.ResetAgent( agent, 3 /* Stop Animation */, sender, "", 0, data );
        rst17 = false; 
    }
    bool rst18 = false;
    Behave.Runtime.BehaveResult Tick18( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst18 = true;
        // Leaf: action 3 with an empty string and 0, the first child of sequence 14.
        BehaveResult result = sender.TickAgent( agent, 3 /* Stop Animation */, init18, sender, "", 0, data );
        sender.LastTickedAction = 3;
        init18 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset18( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset18( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset18( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst18 ) return;
        init18=true;
        sender.ResetAgent( agent, 3 /* Stop Animation */, sender, "", 0, data );
        rst18 = false; 
    }
    bool rst19 = false;
    Behave.Runtime.BehaveResult Tick19( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst19 = true;
        // Leaf: action 1 with "Stop Turning Right", the fourth child of sequence 5.
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init19, sender, "Stop Turning Right", 0, data );
        sender.LastTickedAction = 1;
        init19 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset19( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset19( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset19( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst19 ) return;
        init19=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Stop Turning Right", 0, data );
        rst19 = false; 
    }
    bool rst20 = false;
    Behave.Runtime.BehaveResult Tick20( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst20 = true;
        // Leaf: action 5 with floatParameter 0.5, the last child of sequence 5; its Success
        // completes the sequence.
        BehaveResult result = sender.TickAgent( agent, 5 /* Wait */, init20, sender, "", 0.5f, data );
        sender.LastTickedAction = 5;
        init20 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset20( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset20( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset20( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst20 ) return;
        init20=true;
        sender.ResetAgent( agent, 5 /* Wait */, sender, "", 0.5f, data );
        rst20 = false; 
    }
    bool rst21 = false;
    Behave.Runtime.BehaveResult Tick21( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst21 = true;
        // Leaf: action 1 with "Stop Turning Left", the fourth child of sequence 14.
        BehaveResult result = sender.TickAgent( agent, 1 /* Start Animation */, init21, sender, "Stop Turning Left", 0, data );
        sender.LastTickedAction = 1;
        init21 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset21( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset21( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset21( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst21 ) return;
        init21=true;
        sender.ResetAgent( agent, 1 /* Start Animation */, sender, "Stop Turning Left", 0, data );
        rst21 = false; 
    }
    bool rst22 = false;
    Behave.Runtime.BehaveResult Tick22( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst22 = true;
        // Leaf: action 5 with floatParameter 0.5, the last child of sequence 14; its Success
        // completes the sequence.
        BehaveResult result = sender.TickAgent( agent, 5 /* Wait */, init22, sender, "", 0.5f, data );
        sender.LastTickedAction = 5;
        init22 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset22( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset22( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    void Reset22( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst22 ) return;
        init22=true;
        sender.ResetAgent( agent, 5 /* Wait */, sender, "", 0.5f, data );
        rst22 = false; 
    }
    bool rst23 = false;
    Behave.Runtime.BehaveResult Tick23( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst23 = true;
        // Leaf: action 3 with an empty string and 0, the first child of sequence 8.
        BehaveResult result = sender.TickAgent( agent, 3 /* Stop Animation */, init23, sender, "", 0, data );
        sender.LastTickedAction = 3;
        init23 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset23( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset23( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Runs when the leaf finishes, or when Reset8 unwinds the sequence.
    /// </summary>
    void Reset23( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst23 ) return;
        init23=true;
        sender.ResetAgent( agent, 3 /* Stop Animation */, sender, "", 0, data );
        rst23 = false; 
    }
    bool rst24 = false;
    Behave.Runtime.BehaveResult Tick24( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data )
    {
        rst24 = true;
        // Leaf: action 3 with an empty string and 0, the first child of sequence 0.
        BehaveResult result = sender.TickAgent( agent, 3 /* Stop Animation */, init24, sender, "", 0, data );
        sender.LastTickedAction = 3;
        init24 = result == BehaveResult.Running ? false : true;
        switch( result ) {
            case BehaveResult.Success:
            Reset24( agent, sender, data );
            return BehaveResult.Success;
            case BehaveResult.Failure:
            Reset24( agent, sender, data );
            return BehaveResult.Failure;
            default:
            return BehaveResult.Running;
        }
    }
    /// <summary>
    /// Runs when the leaf finishes, or when Reset0 unwinds the sequence.
    /// </summary>
    void Reset24( Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data ) {
        if ( !rst24 ) return;
        init24=true;
        sender.ResetAgent( agent, 3 /* Stop Animation */, sender, "", 0, data );
        rst24 = false; 
    }
}
