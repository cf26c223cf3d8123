/*
 * Runs a fixed behaviour tree named WATER.FishWander. Tick records the sender's context and the
 * current time, then enters the root priority selector Tick7, which asks the agent to pick one of
 * two sequences and keeps ticking that choice while it reports Running. The first sequence runs
 * action 1 with "swim", then decorator 14 wrapping action 11. The second runs action 3, action 1
 * with "eat", then action 5. Every leaf goes through sender.TickAgent and sender.ResetAgent, which
 * dispatch by ID to registered forward delegates or fall back to agent.Tick and agent.Reset. The
 * forwards are filled by the Set*Forward overloads, including through ReflectForwards when a
 * constructor reflects the agent, and ResetForwards clears them; per-node progress lives in the
 * idx, init and rst fields.
 */
using System;
using System.Reflection;
using Behave.Runtime;

/// <summary>
/// Holds two kinds of state. The first is this tree's own node state: sequence indices, init flags
/// and reset flags. The second is a table of delegate slots for the five behaviour IDs 1, 3, 5, 11
/// and 14. Each ID has an init slot with two forms (full signature or sender-only), and tick and
/// reset slots with three forms (full signature, sender-only or BehaveResult property). The setters
/// keep at most one form per slot non-null, and TickAgent and ResetAgent read these slots.
/// </summary>
public class BTBehaviourLibraryWaterC0T10 : Tree
{
    /// <summary>
    /// Last active internal sequence component mainly for debug purposes, this number is represantitive for
    /// the index of an internal sequence, for actions these this number is -1.
    /// </summary>
    private int activeComponent = -1;

    /// <summary>
    /// Last active internal sequence ID, usually this ID is a representative of the linear execution order.
    /// </summary>
    private int activeID = -1;

    /// <summary>
    /// Last tick time of this tree.
    /// </summary>
    private float lastTickTime;

    /// <summary>
    /// Last ticked component ID, independent whether an action or a decorator has been ticked, this number
    /// is garantueed to be up to date, while the other last ticked numbers are just valid within their types
    /// and may not represent the last ticked component.
    /// </summary>
    private int lastTicked;

    /// <summary>
    /// Last ticked action, this number is only valid, if the last ticked component was a action and not
    /// a decorator.
    /// </summary>
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;

    /// <summary>
    /// Last ticked decorator, this number is only valid, if the last ticked component was a decorator and not
    /// an action.
    /// </summary>
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;

    /// <summary>
    /// Last active context to speed up execution.
    /// </summary>
    private BLBehaviourLibraryWater.ContextType activeContext;

    /// <summary>
    /// Init flag of the last agent tick.
    /// </summary>
    private bool m_Init;

    /// <summary>
    /// Init flags named after their TickN method. For a leaf or the decorator, true means the next
    /// TickAgent call for that node passes init = true, so the init forward runs once per run of
    /// the node. For the selector, init7 true means the next Tick7 asks the agent for a fresh
    /// choice. There is no init0 or init4 because the two sequences keep their progress in idx0 and
    /// idx4 instead.
    /// </summary>
    private bool init1 = true;
    private bool init2 = true;
    private bool init3 = true;
    private bool init5 = true;
    private bool init6 = true;
    private bool init7 = true;
    private bool init8 = true;

    /// <summary>
    /// Flags marking components that need a reset.
    /// </summary>
    private bool rst0;
    /// <summary>
    /// Each TickN sets its rstN flag on entry, and the matching ResetN returns at once unless the
    /// flag is set, then clears it when done. This makes a second ResetN call a no-op. It also lets
    /// a parent reset skip children that were never ticked since their last reset, so ResetAgent is
    /// not called for those.
    /// </summary>
    private bool rst1;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;

    /// <summary>
    /// Selected child index of the priority selector.
    /// </summary>
    private int idx7;

    /// <summary>
    /// Forward init declaration for action: Start Animation
    /// </summary>
    private TickForward AIFStartAnimation;

    /// <summary>
    /// Forward init declaration for action: Start Animation
    /// </summary>
    private TickForwardShort AIFSStartAnimation;

    /// <summary>
    /// Forward tick declaration for action: Start Animation
    /// </summary>
    private TickForward ATFStartAnimation;

    /// <summary>
    /// Forward tick declaration for action: Start Animation
    /// </summary>
    private TickForwardShort ATFSStartAnimation;

    /// <summary>
    /// Forward tick declaration for action: Start Animation
    /// </summary>
    private TickForwardProperty ATFPStartAnimation;

    /// <summary>
    /// Forward reset declaration for action: Start Animation
    /// </summary>
    private ResetForward ARFStartAnimation;

    /// <summary>
    /// Forward reset declaration for action: Start Animation
    /// </summary>
    private ResetForwardShort ARFSStartAnimation;

    /// <summary>
    /// Forward reset declaration for action: Start Animation
    /// </summary>
    private ResetForwardProperty ARFPStartAnimation;

    /// <summary>
    /// Forward init declaration for action: Stop
    /// </summary>
    private TickForward AIFStop;

    /// <summary>
    /// Forward init declaration for action: Stop
    /// </summary>
    private TickForwardShort AIFSStop;

    /// <summary>
    /// Forward tick declaration for action: Stop
    /// </summary>
    private TickForward ATFStop;

    /// <summary>
    /// Forward tick declaration for action: Stop
    /// </summary>
    private TickForwardShort ATFSStop;

    /// <summary>
    /// Forward tick declaration for action: Stop
    /// </summary>
    private TickForwardProperty ATFPStop;

    /// <summary>
    /// Forward reset declaration for action: Stop
    /// </summary>
    private ResetForward ARFStop;

    /// <summary>
    /// Forward reset declaration for action: Stop
    /// </summary>
    private ResetForwardShort ARFSStop;

    /// <summary>
    /// Forward reset declaration for action: Stop
    /// </summary>
    private ResetForwardProperty ARFPStop;

    /// <summary>
    /// Forward init declaration for action: Wait
    /// </summary>
    private TickForward AIFWait;

    /// <summary>
    /// Forward init declaration for action: Wait
    /// </summary>
    private TickForwardShort AIFSWait;

    /// <summary>
    /// Forward tick declaration for action: Wait
    /// </summary>
    private TickForward ATFWait;

    /// <summary>
    /// Forward tick declaration for action: Wait
    /// </summary>
    private TickForwardShort ATFSWait;

    /// <summary>
    /// Forward tick declaration for action: Wait
    /// </summary>
    private TickForwardProperty ATFPWait;

    /// <summary>
    /// Forward reset declaration for action: Wait
    /// </summary>
    private ResetForward ARFWait;

    /// <summary>
    /// Forward reset declaration for action: Wait
    /// </summary>
    private ResetForwardShort ARFSWait;

    /// <summary>
    /// Forward reset declaration for action: Wait
    /// </summary>
    private ResetForwardProperty ARFPWait;

    /// <summary>
    /// Forward init declaration for action: Random Heading
    /// </summary>
    private TickForward AIFWalkRandomDir;

    /// <summary>
    /// Forward init declaration for action: Random Heading
    /// </summary>
    private TickForwardShort AIFSWalkRandomDir;

    /// <summary>
    /// Forward tick declaration for action: Random Heading
    /// </summary>
    private TickForward ATFWalkRandomDir;

    /// <summary>
    /// Forward tick declaration for action: Random Heading
    /// </summary>
    private TickForwardShort ATFSWalkRandomDir;

    /// <summary>
    /// Forward tick declaration for action: Random Heading
    /// </summary>
    private TickForwardProperty ATFPWalkRandomDir;

    /// <summary>
    /// Forward reset declaration for action: Random Heading
    /// </summary>
    private ResetForward ARFWalkRandomDir;

    /// <summary>
    /// Forward reset declaration for action: Random Heading
    /// </summary>
    private ResetForwardShort ARFSWalkRandomDir;

    /// <summary>
    /// Forward reset declaration for action: Random Heading
    /// </summary>
    private ResetForwardProperty ARFPWalkRandomDir;

    /// <summary>
    /// Forward init declaration for decorator: Duration
    /// </summary>
    private TickForward DIFDuration;

    /// <summary>
    /// Forward init declaration for decorator: Duration
    /// </summary>
    private TickForwardShort DIFSDuration;

    /// <summary>
    /// Forward tick declaration for decorator: Duration
    /// </summary>
    private TickForward DTFDuration;

    /// <summary>
    /// Forward tick declaration for decorator: Duration
    /// </summary>
    private TickForwardShort DTFSDuration;

    /// <summary>
    /// Forward tick declaration for decorator: Duration
    /// </summary>
    private TickForwardProperty DTFPDuration;

    /// <summary>
    /// Forward reset declaration for decorator: Duration
    /// </summary>
    private ResetForward DRFDuration;

    /// <summary>
    /// Forward reset declaration for decorator: Duration
    /// </summary>
    private ResetForwardShort DRFSDuration;

    /// <summary>
    /// Forward reset declaration for decorator: Duration
    /// </summary>
    private ResetForwardProperty DRFPDuration;

    /// <summary>
    /// Context independent constructor to setup the tree, do not use this constructor, it is used internally
    /// by the editor to retreive static tree data.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T10()
    {
        Core.Init();
    }

    /// <summary>
    /// Generated constructor called by parent context, do not use this constructor manually.
    /// </summary>
    /// <param name="agent">Agent interface</param>
    internal BTBehaviourLibraryWaterC0T10(IAgent agent, bool reflectAgent)
    {
        // With reflectAgent false, every forward slot stays null. TickAgent and ResetAgent then
        // fall through to agent.Tick and agent.Reset until some Set*Forward overload registers
        // delegates.
        Core.Init();
        Init(agent);
        if (reflectAgent)
        {
            // Reflection runs after Init(agent), using the agent object itself as the instance the
            // delegates are bound to.
            ReflectForwards(agent);
        }
    }

    /// <summary>
    /// Overload that always passes true, so the agent's matching public methods and properties are
    /// turned into forwards during construction.
    /// </summary>
    internal BTBehaviourLibraryWaterC0T10(IAgent agent):this(agent, true)
    {
        
    }

    /// <summary>
    /// Active context, for most trees this value is the last active function in the context function stack,
    /// but for state trees this context can also be a state context which has no node representation in any
    /// state it active.
    /// </summary>
    public override int ActiveContext { get { return (int)activeContext; } }

    /// <summary>
    /// Interface for ticking dynamic dependent internal forwards
    /// </summary>
    public override bool TickInit
    {
        // Returns the init argument of the most recent TickAgent call on this instance. The value
        // is kept after that call returns and is not cleared by Reset.
        get { return m_Init; }
    }

    /// <summary>
    /// This number represents the number of components used and is needed for (de-)initializing the accompaning
    /// context.
    /// </summary>
    public override int DataSize
    {
        get
        {
            return 97;
        }
    }

    /// <summary>
    /// Whether any underlying action needs debug interaction.
    /// </summary>
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Serialized forward data for debugging purposes.
    /// </summary>
    public override object AssetData
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Serialized forward data for debugging purposes of the active component.
    /// </summary>
    public override object ActiveAssetComponent
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Optional element to reference associated tree data with the serialized behaviour node.
    /// </summary>
    public override object ActiveReferenceTree
    {
        get
        {
            return null;
        }
    }

    #region Standard Methods

    /// <summary>
    /// Last execution frequency in seconds of this tree.
    /// </summary>
    public override float Frequency
    {
        get
        {
            return 0f;
        }
    }

    /// <summary>
    /// This number represents the last ticked internal sequence which has been started from the external agent,
    /// this number is only vaild in the scope of a parent node which implements a reference to this behaviour
    /// tree, it will be -1 in any context other than that.
    /// </summary>
    public override int ActiveID { get { return activeID; } }

    /// <summary>
    /// Holds the ID written by whichever setter ran last, because both the action and the decorator
    /// setters copy their value into lastTicked.
    /// </summary>
    public override int LastTicked { get { return lastTicked; } }

    public override int LastTickedAction
    {
        get
        {
            return (int)lastTickedAction;
        }
        set
        {
            // Setting an action also overwrites lastTicked. Trace with sender being this tree:
            // Tick2 sets LastTickedDecorator to 14, then Tick3 sets LastTickedAction to 11, so
            // LastTicked reads 11 while LastTickedDecorator still reads 14.
            lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
            lastTicked = (int)lastTickedAction;
        }
    }

    public override int LastTickedDecorator
    {
        get
        {
            return (int)lastTickedDecorator;
        }
        set
        {
            // Only lastTicked and the decorator field change here. LastTickedAction can therefore
            // still hold an older action ID while LastTicked now holds the decorator's.
            lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
            lastTicked = (int)lastTickedDecorator;
        }
    }

    public override float LastTickTime
    {
        get
        {
            return lastTickTime;
        }
    }

    public override string Name
    {
        get
        {
            // ToString returns this same string, so printing the tree yields its name.
            return "WATER.FishWander";
        }
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// This number represents the last ticked component inside the accompaning sequence, this number is only valid
    /// if the last ticked component was not a reference to an other behaviour tree, since internal sequences
    /// are handled inside the run-time class of their corresponding behaviour tree.
    /// </summary>
    public override int ActiveComponent
    {
        get { return activeComponent; }
    }

    /// <summary>
    /// Starts the execution of this tree, this method will notify the underlying agent.
    /// </summary>
    public override BehaveResult Tick(IAgent agent, Tree sender, object data)
    {
        // The sender's context is cast into this library's ContextType. When sender is this tree,
        // the value read back is the one stored on the previous tick, or Unknown after Reset.
        activeContext = (BLBehaviourLibraryWater.ContextType)sender.ActiveContext;
        // Taken before any node runs and exposed through LastTickTime.
        lastTickTime = Resources.Time;
        // All node work starts at the root selector Tick7. Every leaf below it is dispatched
        // through sender, so when another tree ticks this one, that tree's TickAgent and forwards
        // handle the leaves.
        BehaveResult result = Tick7(agent, sender, data);
        // Only a tree ticking itself runs the full Reset when it finishes. Tick7 has already reset
        // its own nodes on Success or Failure from a branch. The exception is a failed priority
        // choice, where rst7 is still set and this Reset is what clears it.
        if (result != BehaveResult.Running && sender == this)
        {
            Reset(agent, sender, data);
        }
        return result;
    }

    /// <summary>
    /// Resets this behaviour tree, this also resets the running execution order if it is an internal sequence.
    /// </summary>
    public override void Reset(IAgent agent, Tree sender, object data)
    {
        // The last-ticked IDs and the context go back to Unknown first. Reset7 then cascades into
        // both sequences, and each level skips nodes whose rst flag is already clear.
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
        Reset7(agent, sender, data);
    }

    #endregion

    #region ID Methods

    /// <param name="id">Type ID of the inheriting tree.</param>
    /// <param name="init">Whether this tree has been called the first time.</param>
    /// <param name="sender">Parent tree reference.</param>
    /// <param name="stringParameter">Optional string parameter.</param>
    /// <param name="floatParameter">Optional float parameter.</param>
    /// <param name="data">Referenced data element.</param>
    public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // activeID holds the ID only while this call runs. Every return below sets it back to -1,
        // so between calls it reads -1.
        activeID = id;
        // Stored so TickInit can report whether the current or most recent call was the first tick
        // of a node's run.
        m_Init = init;
        BehaveResult result;
        // Only the IDs 1, 3, 5, 11 and 14 have forward slots. Any other ID skips the switch and
        // goes straight to agent.Tick.
        switch (id)
        {
            case 1:
                // The init forward runs only when init is true, that is, on the first tick of a
                // node's run. A Failure from it ends the call before any tick forward runs. Any
                // other result is ignored, and ticking continues within the same call.
                if (init)
                {
                    // The full-signature init form is tried first. The sender-only form is used
                    // only when the full one is null; the setters already keep at most one of them
                    // non-null.
                    if (AIFStartAnimation != null)
                    {
                        // The full form receives the sender, the node's string and float
                        // parameters, the agent and the data object, in that order.
                        if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                    else if (AIFSStartAnimation != null)
                    {
                        if (AIFSStartAnimation(sender) == BehaveResult.Failure)
                        {
                            activeID = -1;
                            return BehaveResult.Failure;
                        }
                    }
                }
                // Tick forms are tried in the order full, sender-only, property, and the first
                // non-null one decides the result. If all three are null, the case breaks, and the
                // call falls back to agent.Tick even when an init forward already ran above.
                if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
                    activeID = -1;
                    return result;
                }
                if (ATFSStartAnimation != null)
                {
                    // The sender-only form gets only the tree reference. The string and float
                    // parameters that distinguish uses of the same ID are not passed to it.
                    result = ATFSStartAnimation(sender);
                    activeID = -1;
                    return result;
                }
                if (ATFPStartAnimation != null)
                {
                    // The property form is a getter bound to the target, so it takes no arguments
                    // and simply returns the property's current value.
                    result = ATFPStartAnimation();
                    activeID = -1;
                    return result;
                }
                break;
            // IDs 3, 5 and 11 repeat the same init-then-tick pattern using their own forward
            // fields.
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
            // ID 14 is the decorator. It is dispatched exactly like the actions, and what its
            // result means for the child is decided in Tick2.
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
            default: break;
        }
        // This is the fallback for unknown IDs or for behaviours with no tick forward. The agent
        // receives the sender and the init flag, but not the ID, the string or the float
        // parameter.
        result = agent.Tick(sender, init);
        activeID = -1;
        return result;
    }

    /// <param name="id">Type ID of the inheriting tree.</param>
    /// <param name="sender">Parent tree reference.</param>
    /// <param name="stringParameter">Optional string parameter.</param>
    /// <param name="floatParameter">Optional float parameter.</param>
    /// <param name="data">Referenced data element.</param>
    public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
    {
        // Reset dispatch mirrors TickAgent: the full form, then sender-only, then property, with
        // agent.Reset(sender) as the fallback. activeID is set only for the duration of the call.
        activeID = id;
        switch (id)
        {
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
                    // A property reset is the property's setter, so resetting the node means
                    // assigning BehaveResult.Success to that property.
                    ARFPStartAnimation(BehaveResult.Success);
                    activeID = -1;
                    return;
                }
                break;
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
            default: break;
        }
        // Reached for IDs without a registered reset form. The agent gets only the sender, not the
        // ID or the parameters.
        agent.Reset(sender);
        activeID = -1;
    }

    #endregion

    #region Init Delegate Methods

    /// <param name="id">Type ID of the inheriting tree.</param>
    /// <param name="init">Action ticking function with optional agent data parameter.</param>
    public override void SetInitForward(int id, TickForward init)
    {
        // Each setter stores the delegate for its ID. If the delegate is non-null, it clears the
        // competing forms of the same slot, so at most one form per init, tick or reset slot is
        // ever non-null. Passing null clears only this form and leaves the others untouched.
        switch (id)
        {
            case 1: AIFStartAnimation = init; if (init != null) AIFSStartAnimation = null; break;
            case 3: AIFStop = init; if (init != null) AIFSStop = null; break;
            case 5: AIFWait = init; if (init != null) AIFSWait = null; break;
            case 11: AIFWalkRandomDir = init; if (init != null) AIFSWalkRandomDir = null; break;
            case 14: DIFDuration = init; if (init != null) DIFSDuration = null; break;
            // IDs other than the five handled ones are not stored. The logged error includes how
            // BLBehaviourLibraryWater classifies the ID as action and as decorator.
            default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <param name="id">Type ID of the inheriting tree.</param>
    /// <param name="tick">Action ticking function with optional agent data parameter.</param>
    public override void SetTickForward(int id, TickForward tick)
    {
        switch (id)
        {
            // Tick slots have three forms, so a non-null full delegate clears both the sender-only
            // and the property form for the same ID.
            case 1: ATFStartAnimation = tick; if (tick != null) ATFSStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
            case 3: ATFStop = tick; if (tick != null) ATFSStop = null; if (tick != null) ATFPStop = null; break;
            case 5: ATFWait = tick; if (tick != null) ATFSWait = null; if (tick != null) ATFPWait = null; break;
            case 11: ATFWalkRandomDir = tick; if (tick != null) ATFSWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
            case 14: DTFDuration = tick; if (tick != null) DTFSDuration = null; if (tick != null) DTFPDuration = null; break;
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <param name="id">Type ID of the inheriting tree.</param>
    /// <param name="reset">Action ticking function with optional agent data parameter.</param>
    public override void SetResetForward(int id, ResetForward reset)
    {
        switch (id)
        {
            // Reset slots follow the same rule: a non-null full reset clears the sender-only and
            // property resets for that ID.
            case 1: ARFStartAnimation = reset; if (reset != null) ARFSStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
            case 3: ARFStop = reset; if (reset != null) ARFSStop = null; if (reset != null) ARFPStop = null; break;
            case 5: ARFWait = reset; if (reset != null) ARFSWait = null; if (reset != null) ARFPWait = null; break;
            case 11: ARFWalkRandomDir = reset; if (reset != null) ARFSWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
            case 14: DRFDuration = reset; if (reset != null) DRFSDuration = null; if (reset != null) DRFPDuration = null; break;
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Sets short-circuit forward for id.
    /// </summary>
    public override void SetInitForward(int id, TickForwardShort init)
    {
        switch (id)
        {
            // Sender-only init overload. A non-null delegate here replaces any full-signature init
            // for the same ID.
            case 1: AIFSStartAnimation = init; if (init != null) AIFStartAnimation = null; break;
            case 3: AIFSStop = init; if (init != null) AIFStop = null; break;
            case 5: AIFSWait = init; if (init != null) AIFWait = null; break;
            case 11: AIFSWalkRandomDir = init; if (init != null) AIFWalkRandomDir = null; break;
            case 14: DIFSDuration = init; if (init != null) DIFDuration = null; break;
            default: Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Sets short-circuit forward for id.
    /// </summary>
    public override void SetTickForward(int id, TickForwardShort tick)
    {
        switch (id)
        {
            // A non-null sender-only tick delegate clears both the full and the property form.
            // TickAgent then calls it with the sender alone.
            case 1: ATFSStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFPStartAnimation = null; break;
            case 3: ATFSStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFPStop = null; break;
            case 5: ATFSWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFPWait = null; break;
            case 11: ATFSWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFPWalkRandomDir = null; break;
            case 14: DTFSDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFPDuration = null; break;
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Sets short-circuit forward for id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardShort reset)
    {
        switch (id)
        {
            // A non-null sender-only reset clears the full and property resets for the same ID.
            // ResetAgent then calls it with the sender alone.
            case 1: ARFSStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFPStartAnimation = null; break;
            case 3: ARFSStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFPStop = null; break;
            case 5: ARFSWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFPWait = null; break;
            case 11: ARFSWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFPWalkRandomDir = null; break;
            case 14: DRFSDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFPDuration = null; break;
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Sets pass-through forward for id.
    /// </summary>
    public override void SetTickForward(int id, TickForwardProperty tick)
    {
        switch (id)
        {
            // Property tick overload. The getter delegate clears the two method forms, so
            // TickAgent reads the property on each tick.
            case 1: ATFPStartAnimation = tick; if (tick != null) ATFStartAnimation = null; if (tick != null) ATFSStartAnimation = null; break;
            case 3: ATFPStop = tick; if (tick != null) ATFStop = null; if (tick != null) ATFSStop = null; break;
            case 5: ATFPWait = tick; if (tick != null) ATFWait = null; if (tick != null) ATFSWait = null; break;
            case 11: ATFPWalkRandomDir = tick; if (tick != null) ATFWalkRandomDir = null; if (tick != null) ATFSWalkRandomDir = null; break;
            case 14: DTFPDuration = tick; if (tick != null) DTFDuration = null; if (tick != null) DTFSDuration = null; break;
            default: Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Sets pass-through forward for id.
    /// </summary>
    public override void SetResetForward(int id, ResetForwardProperty reset)
    {
        switch (id)
        {
            // Property reset overload. The setter delegate clears the two method forms, and
            // ResetAgent invokes it with BehaveResult.Success.
            case 1: ARFPStartAnimation = reset; if (reset != null) ARFStartAnimation = null; if (reset != null) ARFSStartAnimation = null; break;
            case 3: ARFPStop = reset; if (reset != null) ARFStop = null; if (reset != null) ARFSStop = null; break;
            case 5: ARFPWait = reset; if (reset != null) ARFWait = null; if (reset != null) ARFSWait = null; break;
            case 11: ARFPWalkRandomDir = reset; if (reset != null) ARFWalkRandomDir = null; if (reset != null) ARFSWalkRandomDir = null; break;
            case 14: DRFPDuration = reset; if (reset != null) DRFDuration = null; if (reset != null) DRFSDuration = null; break;
            default: Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + "."); break;
        }
    }

    /// <summary>
    /// Reflect internal forwards.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target registers nothing and leaves any forwards already set in place.
        if (target != null)
        {
            System.Type type = target.GetType();
            bool initShort;
            bool tickShort;
            bool resetShort;
            bool tickProperty;
            bool resetProperty;
            System.Reflection.MethodInfo init;
            System.Reflection.MethodInfo tick;
            System.Reflection.MethodInfo reset;
            System.Reflection.PropertyInfo property;
            // These flags record which fallback supplied each slot for the current behaviour. They
            // are cleared before every behaviour block because the blocks only ever set them to
            // true.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;

                // Looks up the Init, Tick and Reset methods with the full five-parameter signature
                // first. A method found with the wrong return type is discarded. A discarded or
                // missing method can still be replaced by a sender-only overload, and for tick and
                // reset also by the property.
                init = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                // Only when no usable full-signature method exists is the single-parameter Tree
                // overload tried. initShort is true only if that overload was found and returns
                // BehaveResult.
                if (init == null)
                {
                    init = type.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                    initShort = init != null;
                }
                if (tick == null)
                {
                    tick = type.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                    tickShort = tick != null;
                }
                if (reset == null)
                {
                    reset = type.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                    resetShort = reset != null;
                }
                // The property must be public, of type BehaveResult and have no index parameters.
                // Its getter fills the tick slot, and its setter the reset slot, only where
                // neither method signature supplied one.
                property = type.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
                if (property != null)
                {
                    if (tick == null)
                    {
                        // GetGetMethod returns null when there is no public getter. tickProperty
                        // is still set, but the null check below then registers no tick forward.
                        tick = property.GetGetMethod();
                        tickProperty = true;
                    }
                    if (reset == null)
                    {
                        // GetSetMethod returns null for a property without a public setter. In
                        // that case resetProperty is true but reset is null, so no reset forward
                        // is registered for ID 1.
                        reset = property.GetSetMethod();
                        resetProperty = true;
                    }
                }
                // Delegates are bound to the target instance and registered through the setters,
                // so the clearing rules there apply. For example, registering a sender-only init
                // removes any full init stored earlier for ID 1.
                if (init != null)
                {
                    if (initShort)
                    {
                        SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
                    }
                    else
                    {
                        SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
                    }
                }
                // The registration form is chosen by flag: property first, then sender-only, else
                // full. The flags cannot conflict because each is set only while its slot was
                // still null.
                if (tick != null)
                {
                    if (tickProperty)
                    {
                        SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
                    }
                    else if (tickShort)
                    {
                        SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
                    }
                    else
                    {
                        SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
                    }
                }
                if (reset != null)
                {
                    if (resetProperty)
                    {
                        SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
                    }
                    else if (resetShort)
                    {
                        SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
                    }
                    else
                    {
                        SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
                    }
                }
            // Flags are cleared before the next behaviour. The init, tick, reset and property
            // variables are overwritten by the lookups that follow, so they need no clearing.
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;

                // Same lookup using the StopAction method and property names, registered under ID
                // 3.
                init = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                tick = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                reset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                if (init == null)
                {
                    init = type.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                    initShort = init != null;
                }
                if (tick == null)
                {
                    tick = type.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                    tickShort = tick != null;
                }
                if (reset == null)
                {
                    reset = type.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                    resetShort = reset != null;
                }
                property = type.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
                if (property != null)
                {
                    if (tick == null)
                    {
                        tick = property.GetGetMethod();
                        tickProperty = true;
                    }
                    if (reset == null)
                    {
                        reset = property.GetSetMethod();
                        resetProperty = true;
                    }
                }
                if (init != null)
                {
                    if (initShort)
                    {
                        SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
                    }
                    else
                    {
                        SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
                    }
                }
                if (tick != null)
                {
                    if (tickProperty)
                    {
                        SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
                    }
                    else if (tickShort)
                    {
                        SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
                    }
                    else
                    {
                        SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
                    }
                }
                if (reset != null)
                {
                    if (resetProperty)
                    {
                        SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
                    }
                    else if (resetShort)
                    {
                        SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
                    }
                    else
                    {
                        SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
                    }
                }
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;

                // Same lookup using the WaitAction names, registered under ID 5.
                init = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                tick = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                reset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                if (init == null)
                {
                    init = type.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                    initShort = init != null;
                }
                if (tick == null)
                {
                    tick = type.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                    tickShort = tick != null;
                }
                if (reset == null)
                {
                    reset = type.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                    resetShort = reset != null;
                }
                property = type.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
                if (property != null)
                {
                    if (tick == null)
                    {
                        tick = property.GetGetMethod();
                        tickProperty = true;
                    }
                    if (reset == null)
                    {
                        reset = property.GetSetMethod();
                        resetProperty = true;
                    }
                }
                if (init != null)
                {
                    if (initShort)
                    {
                        SetInitForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
                    }
                    else
                    {
                        SetInitForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
                    }
                }
                if (tick != null)
                {
                    if (tickProperty)
                    {
                        SetTickForward(5, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
                    }
                    else if (tickShort)
                    {
                        SetTickForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
                    }
                    else
                    {
                        SetTickForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
                    }
                }
                if (reset != null)
                {
                    if (resetProperty)
                    {
                        SetResetForward(5, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
                    }
                    else if (resetShort)
                    {
                        SetResetForward(5, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
                    }
                    else
                    {
                        SetResetForward(5, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
                    }
                }
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;

                // Same lookup using the WalkRandomDirAction names, registered under ID 11.
                init = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                tick = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                reset = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                if (init == null)
                {
                    init = type.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                    initShort = init != null;
                }
                if (tick == null)
                {
                    tick = type.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                    tickShort = tick != null;
                }
                if (reset == null)
                {
                    reset = type.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                    resetShort = reset != null;
                }
                property = type.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
                if (property != null)
                {
                    if (tick == null)
                    {
                        tick = property.GetGetMethod();
                        tickProperty = true;
                    }
                    if (reset == null)
                    {
                        reset = property.GetSetMethod();
                        resetProperty = true;
                    }
                }
                if (init != null)
                {
                    if (initShort)
                    {
                        SetInitForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
                    }
                    else
                    {
                        SetInitForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
                    }
                }
                if (tick != null)
                {
                    if (tickProperty)
                    {
                        SetTickForward(11, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
                    }
                    else if (tickShort)
                    {
                        SetTickForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
                    }
                    else
                    {
                        SetTickForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
                    }
                }
                if (reset != null)
                {
                    if (resetProperty)
                    {
                        SetResetForward(11, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
                    }
                    else if (resetShort)
                    {
                        SetResetForward(11, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
                    }
                    else
                    {
                        SetResetForward(11, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
                    }
                }
            initShort = false;
            tickShort = false;
            resetShort = false;
            tickProperty = false;
            resetProperty = false;

                // Decorator lookup. The names end in Decorator instead of Action, and the
                // resulting delegates go under ID 14.
                init = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                tick = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                reset = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
                if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                if (init == null)
                {
                    init = type.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (init == null || init.ReturnType != typeof(BehaveResult)) { init = null; }
                    initShort = init != null;
                }
                if (tick == null)
                {
                    tick = type.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (tick == null || tick.ReturnType != typeof(BehaveResult)) { tick = null; }
                    tickShort = tick != null;
                }
                if (reset == null)
                {
                    reset = type.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new [] { typeof(Tree) }, null);
                    if (reset == null || reset.ReturnType != typeof(void)) { reset = null; }
                    resetShort = reset != null;
                }
                property = type.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[]{}, null);
                if (property != null)
                {
                    if (tick == null)
                    {
                        tick = property.GetGetMethod();
                        tickProperty = true;
                    }
                    if (reset == null)
                    {
                        reset = property.GetSetMethod();
                        resetProperty = true;
                    }
                }
                if (init != null)
                {
                    if (initShort)
                    {
                        SetInitForward(14, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
                    }
                    else
                    {
                        SetInitForward(14, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, init));
                    }
                }
                if (tick != null)
                {
                    if (tickProperty)
                    {
                        SetTickForward(14, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
                    }
                    else if (tickShort)
                    {
                        SetTickForward(14, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
                    }
                    else
                    {
                        SetTickForward(14, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tick));
                    }
                }
                if (reset != null)
                {
                    if (resetProperty)
                    {
                        SetResetForward(14, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
                    }
                    else if (resetShort)
                    {
                        SetResetForward(14, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
                    }
                    else
                    {
                        SetResetForward(14, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, reset));
                    }
                }
        }
    }

    /// <summary>
    /// Resets internal forwards.
    /// </summary>
    public override void ResetForwards()
    {
        // Clears all 40 slots, eight per ID for the five IDs. Every later TickAgent and ResetAgent
        // call on this tree then uses agent.Tick and agent.Reset until forwards are set again.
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
        DIFDuration = null;
        DIFSDuration = null;
        DTFDuration = null;
        DTFSDuration = null;
        DTFPDuration = null;
        DRFDuration = null;
        DRFSDuration = null;
        DRFPDuration = null;
    }

    #endregion

    /// <summary>
    /// Index to keep track of repeated ticking for Unnamed.
    /// </summary>
    private int idx0;

    /// <summary>
    /// Method to tick internal sequence [0] Unnamed.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // This is a sequence of Tick1 then Tick2 that advances at most one child per call. A
        // child's Success moves idx0 forward but returns Running, so the next child first runs on
        // the following tick. Trace: Tick1 succeeds, giving idx0 1 and Running. Tick2 runs and
        // returns Running. Tick2 succeeds, giving idx0 2, a reset and Success.
        rst0 = true;
        switch (idx0)
        {
            case 0:
            {
                BehaveResult result = Tick1(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        ++idx0;
                        // idx0 reaching 2, the number of children, completes the sequence. Reset0
                        // sets idx0 back to 0 before Success is returned, so the next run starts
                        // at Tick1.
                        if (idx0 >= 2)
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                    }
                    // Reached when a child succeeded and more children remain. The next child
                    // waits for the next call.
                    return BehaveResult.Running;
                    case BehaveResult.Failure:
                    {
                        // Any child's Failure fails the whole sequence at once and rewinds it. The
                        // remaining children are not ticked.
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
            }
            // The child is still Running, so idx0 stays put and the same child is ticked again on
            // the next call.
            return BehaveResult.Running;
            case 1:
            {
                BehaveResult result = Tick2(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        ++idx0;
                        if (idx0 >= 2)
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                    }
                    return BehaveResult.Running;
                    case BehaveResult.Failure:
                    {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
            }
            return BehaveResult.Running;
        }
        // Reachable only if idx0 lies outside 0..1. The sequence then rewinds and counts as
        // complete.
        Reset0(agent, sender, data);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Reset method to allow repeated ticking of Unnamed.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        // The guard makes a parent reset a no-op when Tick0 already reset itself on finishing.
        if (!rst0) { return; }
        idx0 = 0;
        // Both children are asked to reset. Each returns at once unless its node was ticked since
        // its own last reset, so a sequence that failed at Tick1 never calls ResetAgent for the
        // decorator.
        Reset1(agent, sender, data);
        Reset2(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Method to tick Swim [1] Unnamed.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        // Marks the Swim leaf as needing a reset before the agent is called, so any outcome leaves
        // the reset path armed.
        rst1 = true;
        // Dispatch goes through sender rather than this, using ID 1, the string "swim" and float
        // 0. init1 is true on the first tick of each run of this leaf.
        BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "swim", 0f, data);
        // Recorded on the sender, whose LastTicked also becomes 1 through the setter.
        sender.LastTickedAction = 1;
        // init1 turns false only while the action is Running. The next tick therefore continues
        // the action without rerunning its init forward.
        init1 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            // A finished action is reset immediately. That calls ResetAgent for ID 1 and re-arms
            // init1 for the next run.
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

    /// <summary>
    /// Reset method to allow repeated ticking of Swim.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1) { return; }
        init1 = true;
        // ResetAgent receives the same ID and parameters as the tick call. This lets a
        // full-signature reset forward tell this use of ID 1, with "swim", apart from the "eat"
        // use in Tick8.
        sender.ResetAgent(agent, 1, sender, "swim", 0f, data);
        rst1 = false;
    }

    /// <summary>
    /// Method to tick Duration Decorator [14] Unnamed.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        // Decorator node: its own TickAgent result decides whether the single child Tick3 is
        // ticked and how this node ends.
        rst2 = true;
        // ID 14 is dispatched with an empty string and float 3. init2 stays false for as long as
        // this node keeps returning Running.
        BehaveResult result = sender.TickAgent(agent, 14, init2, sender, string.Empty, 3f, data);
        sender.LastTickedDecorator = 14;
        // Decorator Success ticks the child and ends the node with the child's result once the
        // child finishes. Decorator Failure ends the node with Success without ticking the child.
        // Any other result keeps the node Running while the child is still ticked. Trace:
        // decorator Running with child Success gives Running; decorator Success with child Running
        // gives Running; decorator Success with child Success gives Success.
        switch(result)
        {
            case BehaveResult.Success:
            {
                // The child is ticked in the same call as the decorator. If the child finishes,
                // Reset2 resets both the decorator and the child before its result is passed up.
                switch (Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset2(agent, sender, data);
                        return BehaveResult.Success;
                    case BehaveResult.Failure:
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;
                    default:
                        // The child is still running, so init2 is cleared and the decorator's init
                        // forward does not run again on the next tick.
                        init2 = false;
                        return BehaveResult.Running;
                }
            }
            case BehaveResult.Failure:
                // Decorator failure becomes Success for this node, so Tick0 counts it as a
                // completed step and, as the last child, finishes the sequence with Success.
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            default:
            {
                // While the decorator reports Running, the child keeps being ticked, and a
                // finished child does not end this node.
                switch (Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure:
                        // Tick3 has already reset itself on finishing, so this guarded call finds
                        // rst3 clear and returns. Either way, the child's next tick starts with
                        // init3 true.
                        Reset3(agent, sender, data);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
            }
        }
    }

    /// <summary>
    /// Reset method to allow repeated ticking of Duration Decorator.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        init2 = true;
        sender.ResetAgent(agent, 14, sender, string.Empty, 3f, data);
        // The child is reset together with the decorator. The rst3 guard skips it if it already
        // reset itself.
        Reset3(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Method to tick Random Heading [11] Unnamed.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        // Random Heading leaf: ID 11 with an empty string and float 1, dispatched through sender
        // like every leaf in this tree.
        BehaveResult result = sender.TickAgent(agent, 11, init3, sender, string.Empty, 1f, data);
        sender.LastTickedAction = 11;
        // As in Tick1, init3 stays false only while the action runs, so its init forward runs once
        // per run.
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

    /// <summary>
    /// Reset method to allow repeated ticking of Random Heading.
    /// </summary>
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        init3 = true;
        // The reset repeats the tick's ID and parameters so the reset forward for ID 11 receives
        // the same inputs.
        sender.ResetAgent(agent, 11, sender, string.Empty, 1f, data);
        rst3 = false;
    }

    /// <summary>
    /// Index to keep track of repeated ticking for Unnamed.
    /// </summary>
    private int idx4;

    /// <summary>
    /// Method to tick internal sequence [4] Unnamed.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        // Three-step sequence Tick5, Tick8, Tick6 that follows the same rules as Tick0. One child
        // advances per call, any Failure rewinds and fails, and idx4 reaching 3 rewinds and
        // succeeds.
        rst4 = true;
        switch (idx4)
        {
            case 0:
            {
                // Step 0 is the Stop leaf.
                BehaveResult result = Tick5(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        ++idx4;
                        // With three children this check is false at this step, since idx4 becomes
                        // only 1 after the first child succeeds.
                        if (idx4 >= 3)
                        {
                            Reset4(agent, sender, data);
                            return BehaveResult.Success;
                        }
                    }
                    return BehaveResult.Running;
                    case BehaveResult.Failure:
                    {
                        Reset4(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
            }
            return BehaveResult.Running;
            case 1:
            {
                // Step 1 is the Eat leaf, which reuses action ID 1 with a different string
                // parameter.
                BehaveResult result = Tick8(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        ++idx4;
                        if (idx4 >= 3)
                        {
                            Reset4(agent, sender, data);
                            return BehaveResult.Success;
                        }
                    }
                    return BehaveResult.Running;
                    case BehaveResult.Failure:
                    {
                        Reset4(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
            }
            return BehaveResult.Running;
            case 2:
            {
                // Step 2 is the Wait leaf, the last child.
                BehaveResult result = Tick6(agent, sender, data);
                switch (result)
                {
                    case BehaveResult.Success:
                    {
                        ++idx4;
                        // Trace: after Tick6 succeeds, idx4 goes from 2 to 3, which equals the
                        // child count. Reset4 rewinds to 0 and the sequence returns Success.
                        if (idx4 >= 3)
                        {
                            Reset4(agent, sender, data);
                            return BehaveResult.Success;
                        }
                    }
                    return BehaveResult.Running;
                    case BehaveResult.Failure:
                    {
                        Reset4(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                }
            }
            return BehaveResult.Running;
        }
        // Reachable only if idx4 lies outside 0..2; the sequence then rewinds and counts as
        // complete.
        Reset4(agent, sender, data);
        return BehaveResult.Success;
    }

    /// <summary>
    /// Reset method to allow repeated ticking of Unnamed.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        idx4 = 0;
        // Children are reset in tick order, and only those ticked since their last reset call
        // ResetAgent.
        Reset5(agent, sender, data);
        Reset8(agent, sender, data);
        Reset6(agent, sender, data);
        rst4 = false;
    }

    /// <summary>
    /// Method to tick Stop [3] Unnamed.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        // Stop leaf: ID 3 with an empty string and float 0, sharing the init and reset pattern of
        // the other leaves.
        BehaveResult result = sender.TickAgent(agent, 3, init5, sender, string.Empty, 0f, data);
        sender.LastTickedAction = 3;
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

    /// <summary>
    /// Reset method to allow repeated ticking of Stop.
    /// </summary>
    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5) { return; }
        init5 = true;
        // The reset uses the same ID 3 and parameters as the tick.
        sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
        rst5 = false;
    }

    /// <summary>
    /// Method to tick Wait [5] Unnamed.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        // Wait leaf: ID 5 with an empty string and float 3.
        BehaveResult result = sender.TickAgent(agent, 5, init6, sender, string.Empty, 3f, data);
        sender.LastTickedAction = 5;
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

    /// <summary>
    /// Reset method to allow repeated ticking of Wait.
    /// </summary>
    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6) { return; }
        init6 = true;
        // The reset passes the same float 3 as the tick call.
        sender.ResetAgent(agent, 5, sender, string.Empty, 3f, data);
        rst6 = false;
    }

    /// <summary>
    /// Method to tick CHANGE TO FISHWANDER [0] Priority.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        // Root priority selector. rst7 is set first, so even the early Failure below leaves Reset7
        // something to clear when the caller resets this tree.
        rst7 = true;
        // The agent chooses a branch only at the start of a run. While the chosen branch is
        // Running, init7 is false and the same branch is ticked without asking again.
        if (init7)
        {
            // The agent receives the sender and a two-entry array, and its integer answer is cast
            // to this library's PriorityType.
            switch((BLBehaviourLibraryWater.PriorityType)agent.SelectTopPriority(sender, new [] { 0  , 1  }))
            {
                // PriorityOutput1 selects the swim sequence Tick0, and PriorityOutput2 selects the
                // stop, eat and wait sequence Tick4. idx7 holds the matching method number, 0 or
                // 4.
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput1: idx7 = 0; break;
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput2: idx7 = 4; break;
                // Unknown, PriorityOutput3, Dance or any other value fails the selector without
                // ticking a branch. init7 stays true, so the next tick asks the agent again.
                case BLBehaviourLibraryWater.PriorityType.Unknown:
                    return BehaveResult.Failure;
                case BLBehaviourLibraryWater.PriorityType.PriorityOutput3:
                case BLBehaviourLibraryWater.PriorityType.Dance:
                default:
                    return BehaveResult.Failure;
            }
        }
        // Starts as Failure, so an idx7 other than 0 or 4 makes the selector fail.
        BehaveResult result = BehaveResult.Failure;
        switch (idx7)
        {
            case 0:
                result = Tick0(agent, sender, data);
                break;
            case 4:
                result = Tick4(agent, sender, data);
                break;
        }
        switch (result)
        {
            // A finished branch ends the selector with the same result and resets it, so the next
            // tick asks the agent for a new choice.
            case BehaveResult.Success:
                Reset7(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(agent, sender, data);
                return BehaveResult.Failure;
            case BehaveResult.Running:
                // A running branch keeps the choice: with init7 false, the selection step is
                // skipped on the next tick.
                init7 = false;
                return BehaveResult.Running;
        }
        // Any result other than the three handled above falls through to Failure without a reset.
        return BehaveResult.Failure;
    }

    /// <summary>
    /// Reset method to allow repeated ticking of CHANGE TO FISHWANDER.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        if (!rst7) { return; }
        init7 = true;
        // idx7 goes back to 0 and both sequences are asked to reset. Their rst guards mean only
        // the sequence that actually ran since its last reset does any work.
        idx7 = 0;
        Reset0(agent, sender, data);
        Reset4(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Method to tick Eat [1] Unnamed.
    /// </summary>
    private BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        rst8 = true;
        // Eat leaf: the same action ID 1 as the Swim leaf, distinguished only by the string "eat".
        // It has its own init8 and rst8, so the two uses share no node state in this tree, though
        // they share the forward slots for ID 1.
        BehaveResult result = sender.TickAgent(agent, 1, init8, sender, "eat", 0f, data);
        // LastTickedAction is 1 for both Eat and Swim, so the recorded value alone cannot tell
        // them apart.
        sender.LastTickedAction = 1;
        init8 = (result == BehaveResult.Running) ? false : true;
        if (result == BehaveResult.Success)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Success;
        }
        if (result == BehaveResult.Failure)
        {
            Reset8(agent, sender, data);
            return BehaveResult.Failure;
        }
        return BehaveResult.Running;
    }

    /// <summary>
    /// Reset method to allow repeated ticking of Eat.
    /// </summary>
    private void Reset8(IAgent agent, Tree sender, object data)
    {
        if (!rst8) { return; }
        init8 = true;
        // The reset passes "eat" again, matching the tick call, so a full-signature reset forward
        // for ID 1 can see which use is being reset.
        sender.ResetAgent(agent, 1, sender, "eat", 0f, data);
        rst8 = false;
    }
}
