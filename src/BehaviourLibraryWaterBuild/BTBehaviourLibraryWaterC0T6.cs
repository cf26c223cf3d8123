/*
 * Runs one fixed behaviour tree named "WATER.DuckWander". The root priority selector asks the
 * agent which of two sequences to run. One sequence starts the "swim" animation, then walks in a
 * random direction under a duration decorator ticked with 3. The other stops, then waits with 2.
 * Each node has a TickN method that advances it and a ResetN method that rewinds it and its
 * children. The rstN flags mark nodes ticked since their last reset, and the initN flags tell a
 * leaf it is starting fresh. Leaves call sender.TickAgent and sender.ResetAgent with their node
 * IDs. Those calls use the per-ID delegate fields set by the Set*Forward methods or
 * ReflectForwards, or else the agent's own Tick and Reset.
 */
using System;
using System.Reflection;

using Behave.Runtime;

public class BTBehaviourLibraryWaterC0T6 : Tree
{
	private float lastTickTime;
	private int lastTicked;
	private BLBehaviourLibraryWater.ContextType activeContext;
	private bool m_Init;

	/// <summary>
	/// Each node kind has eight slots: init full and short; tick full, short and property; reset
	/// full, short and property. Actions use the A prefix and the Duration decorator uses D.
	/// Through the setters, at most one slot per role is non-null.
	/// </summary>
	private TickForward AIFStartAnimation;
	private TickForwardShort AIFSStartAnimation;
	private TickForward ATFStartAnimation;
	private TickForwardShort ATFSStartAnimation;
	private TickForwardProperty ATFPStartAnimation;
	private ResetForward ARFStartAnimation;
	private ResetForwardShort ARFSStartAnimation;
	private ResetForwardProperty ARFPStartAnimation;
	private TickForward AIFStop;
	private TickForwardShort AIFSStop;
	private TickForward ATFStop;
	private TickForwardShort ATFSStop;
	private TickForwardProperty ATFPStop;
	private ResetForward ARFStop;
	private ResetForwardShort ARFSStop;
	private ResetForwardProperty ARFPStop;
	private TickForward AIFWait;
	private TickForwardShort AIFSWait;
	private TickForward ATFWait;
	private TickForwardShort ATFSWait;
	private TickForwardProperty ATFPWait;
	private ResetForward ARFWait;
	private ResetForwardShort ARFSWait;
	private ResetForwardProperty ARFPWait;
	private TickForward AIFWalkRandomDir;
	private TickForwardShort AIFSWalkRandomDir;
	private TickForward ATFWalkRandomDir;
	private TickForwardShort ATFSWalkRandomDir;
	private TickForwardProperty ATFPWalkRandomDir;
	private ResetForward ARFWalkRandomDir;
	private ResetForwardShort ARFSWalkRandomDir;
	private ResetForwardProperty ARFPWalkRandomDir;
	private TickForward DIFDuration;
	private TickForwardShort DIFSDuration;
	private TickForward DTFDuration;
	private TickForwardShort DTFSDuration;
	private TickForwardProperty DTFPDuration;
	private ResetForward DRFDuration;
	private ResetForwardShort DRFSDuration;
	private ResetForwardProperty DRFPDuration;

	/// <summary>
	/// idx0 and idx4 hold the current step of the two sequences, and idx7 holds the branch the root
	/// chose. Each rstN turns true when TickN runs and false when ResetN finishes, so a reset
	/// reaches only nodes that were ticked.
	/// </summary>
	private int idx0;
	private bool rst0;
	private bool rst1;
	private bool rst2;
	private bool rst3;
	private int idx4;
	private bool rst4;
	private bool rst5;
	private bool rst6;
	private int idx7;
	private bool rst7;

	/// <summary>
	/// Sets every init flag so each leaf, the decorator and the root start fresh, then calls
	/// Core.Init and Init(agent). With reflectAgent set, the agent's own public Init/Tick/Reset
	/// methods and node properties are bound as forwards.
	/// </summary>
	internal BTBehaviourLibraryWaterC0T6(IAgent agent, bool reflectAgent)
	{
		activeComponent = -1;
		activeID = -1;
		lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
		init1 = init2 = init3 = init5 = init6 = init7 = true;

		Core.Init();
		Init(agent);

		if (reflectAgent)
		{
			ReflectForwards(agent);
		}
	}

	/// <summary>
	/// Binds the agent's forwards by default.
	/// </summary>
	internal BTBehaviourLibraryWaterC0T6(IAgent agent) : this(agent, true)
	{
	}

	private int activeComponent = -1;
	private int activeID = -1;
	private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
	private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
	/// <summary>
	/// Init flags exist only for the leaves (1, 2, 5, 6), the decorator (3) and the root (7). The
	/// sequences 0 and 4 track their progress through idx0 and idx4 instead.
	/// </summary>
	private bool init1 = true, init2 = true, init3 = true, init5 = true, init6 = true, init7 = true;

	// Minimal tree.
	internal BTBehaviourLibraryWaterC0T6()
	{
		Core.Init();
	}

	#region Tree
	public override int ActiveContext
	{
		get
		{
			return (int) activeContext;
		}
	}

	public override float Frequency
	{
		get
		{
			return 0.0f;
		}
	}

	public override int ActiveID
	{
		get
		{
			return activeID;
		}
	}

	public override int LastTicked
	{
		get
		{
			return lastTicked;
		}
	}

	public override int LastTickedAction
	{
		get
		{
			return (int) lastTickedAction;
		}
		// Writes both the action marker and lastTicked, which LastTicked then reports.
		set
		{
			lastTickedAction = (BLBehaviourLibraryWater.ActionType) value;
			lastTicked = (int) lastTickedAction;
		}
	}

	public override int LastTickedDecorator
	{
		get
		{
			return (int) lastTickedDecorator;
		}
		// Writes both the decorator marker and lastTicked, so lastTicked follows whichever setter
		// ran last.
		set
		{
			lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType) value;
			lastTicked = (int) lastTickedDecorator;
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
			return "WATER.DuckWander";
		}
	}

	public override string ToString()
	{
		return Name;
	}

	public override int ActiveComponent
	{
		get
		{
			return activeComponent;
		}
	}

	public override bool TickInit
	{
		get
		{
			return m_Init;
		}
	}

	public override int DataSize
	{
		get
		{
			return 95;
		}
	}
	#endregion

	#region Debug
	public override bool DebugAvailable
	{
		get
		{
			return false;
		}
	}

	public override object AssetData
	{
		get
		{
			return null;
		}
	}

	public override object ActiveAssetComponent
	{
		get
		{
			return null;
		}
	}

	public override object ActiveReferenceTree
	{
		get
		{
			return null;
		}
	}
	#endregion

	public override BehaveResult Tick(IAgent agent, Tree sender, object data)
	{
		// The context comes from the sender, which is this tree when the tree ticks itself.
		activeContext = (BLBehaviourLibraryWater.ContextType) sender.ActiveContext;
		lastTickTime = Resources.Time;

		// Only a finished result rewinds the tree here, and only when this tree ticked itself.
		// When the sender is another tree, no reset happens here, and node state stays as it was.
		BehaveResult result = Tick7(agent, sender, data);
		if (result != BehaveResult.Running)
		{
			if (sender == this)
			{
				Reset(agent, sender, data);
			}
		}
		return result;
	}

	public override void Reset(IAgent agent, Tree sender, object data)
	{
		// Clears the last-ticked markers and the context, then rewinds from the root. Nodes whose
		// rst flag is already false are skipped by their own reset.
		lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryWater.ContextType.Unknown;
		Reset7(agent, sender, data);
	}

	/// <summary>
	/// Sends node IDs 1, 3, 5, 11 and 14 to their forward fields. Any other ID, or a known ID with
	/// no tick forward set, falls through to agent.Tick. Example: id 3, init true, AIFStop null,
	/// AIFSStop returning Running, ATFPStop returning Success: the short init runs, and the
	/// property tick then returns Success.
	/// </summary>
	public override BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		m_Init = init;

		BehaveResult result;
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				if (init)
				{
					if (AIFStartAnimation != null) // StartAnimationAction (Tree, string, float, IAgent, object)
					{
						if (AIFStartAnimation(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStartAnimation != null) // StartAnimationAction (Tree)
					{
						if (AIFSStartAnimation(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}

				// Tick forms are tried in the order full, short, property. If none is set, break
				// leaves the switch with activeID still set, and agent.Tick handles the node.
				if (ATFStartAnimation != null) // StartAnimationAction (Tree, string, float, IAgent, object)
				{
					result = ATFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ATFSStartAnimation != null) // StartAnimationAction (Tree)
				{
					result = ATFSStartAnimation(sender);
				}
				else if (ATFPStartAnimation != null) // StartAnimationAction value
				{
					result = ATFPStartAnimation();
				}
				else
				{
					break;
				}

				activeID = -1;
				return result;
			}
			// Reached from Tick5 with an empty string and float 0. The same init-then-tick order
			// applies.
			case 3:
			{
				// StopAction
				if (init)
				{
					if (AIFStop != null) // StopAction (Tree, string, float, IAgent, object)
					{
						if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSStop != null) // StopAction (Tree)
					{
						if (AIFSStop(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}

				if (ATFStop != null) // StopAction (Tree, string, float, IAgent, object)
				{
					result = ATFStop(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ATFSStop != null) // StopAction (Tree)
				{
					result = ATFSStop(sender);
				}
				else if (ATFPStop != null) // StopAction value
				{
					result = ATFPStop();
				}
				else
				{
					break;
				}

				activeID = -1;
				return result;
			}
			// Reached from Tick6 with float 2, so forwards in the full form receive that value.
			case 5:
			{
				// WaitAction
				if (init)
				{
					if (AIFWait != null) // WaitAction (Tree, string, float, IAgent, object)
					{
						if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWait != null) // WaitAction (Tree)
					{
						if (AIFSWait(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}

				if (ATFWait != null) // WaitAction (Tree, string, float, IAgent, object)
				{
					result = ATFWait(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ATFSWait != null) // WaitAction (Tree)
				{
					result = ATFSWait(sender);
				}
				else if (ATFPWait != null) // WaitAction value
				{
					result = ATFPWait();
				}
				else
				{
					break;
				}

				activeID = -1;
				return result;
			}
			// Reached from Tick2 with float 1. That leaf sits under the duration decorator, so it
			// may be restarted several times while the decorator runs.
			case 11:
			{
				// WalkRandomDirAction
				if (init)
				{
					if (AIFWalkRandomDir != null) // WalkRandomDirAction (Tree, string, float, IAgent, object)
					{
						if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (AIFSWalkRandomDir != null) // WalkRandomDirAction (Tree)
					{
						if (AIFSWalkRandomDir(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}

				if (ATFWalkRandomDir != null) // WalkRandomDirAction (Tree, string, float, IAgent, object)
				{
					result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ATFSWalkRandomDir != null) // WalkRandomDirAction (Tree)
				{
					result = ATFSWalkRandomDir(sender);
				}
				else if (ATFPWalkRandomDir != null) // WalkRandomDirAction value
				{
					result = ATFPWalkRandomDir();
				}
				else
				{
					break;
				}

				activeID = -1;
				return result;
			}
			// Reached from Tick3 with float 3. A Failure returned here ends the decorator node as
			// Success in Tick3.
			case 14:
			{
				// DurationDecorator
				if (init)
				{
					if (DIFDuration != null) // DurationDecorator (Tree, string, float, IAgent, object)
					{
						if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
					else if (DIFSDuration != null) // DurationDecorator (Tree)
					{
						if (DIFSDuration(sender) == BehaveResult.Failure)
						{
							activeID = -1;
							return BehaveResult.Failure;
						}
					}
				}

				if (DTFDuration != null) // DurationDecorator (Tree, string, float, IAgent, object)
				{
					result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
				}
				else if (DTFSDuration != null) // DurationDecorator (Tree)
				{
					result = DTFSDuration(sender);
				}
				else if (DTFPDuration != null) // DurationDecorator value
				{
					result = DTFPDuration();
				}
				else
				{
					break;
				}

				activeID = -1;
				return result;
			}
		}

		// Fallback for unknown IDs and for IDs without a tick forward. An init forward may already
		// have run in the same call.
		result = agent.Tick(sender, init);
		activeID = -1;
		return result;
	}

	/// <summary>
	/// Uses the same per-ID order for resets: full, short, then property. The property setter is
	/// given BehaveResult.Success, and IDs with no reset forward go to agent.Reset.
	/// </summary>
	public override void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data)
	{
		activeID = id;
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				if (ARFStartAnimation != null) // StartAnimationAction (Tree, string, float, IAgent, object)
				{
					ARFStartAnimation(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ARFSStartAnimation != null) // StartAnimationAction (Tree)
				{
					ARFSStartAnimation(sender);
				}
				else if (ARFPStartAnimation != null) // StartAnimationAction value
				{
					ARFPStartAnimation(BehaveResult.Success);
				}
				else
				{
					break;
				}

				activeID = -1;
				return;
			}
			case 3:
			{
				// StopAction
				if (ARFStop != null) // StopAction (Tree, string, float, IAgent, object)
				{
					ARFStop(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ARFSStop != null) // StopAction (Tree)
				{
					ARFSStop(sender);
				}
				else if (ARFPStop != null) // StopAction value
				{
					ARFPStop(BehaveResult.Success);
				}
				else
				{
					break;
				}

				activeID = -1;
				return;
			}
			case 5:
			{
				// WaitAction
				if (ARFWait != null) // WaitAction (Tree, string, float, IAgent, object)
				{
					ARFWait(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ARFSWait != null) // WaitAction (Tree)
				{
					ARFSWait(sender);
				}
				else if (ARFPWait != null) // WaitAction value
				{
					ARFPWait(BehaveResult.Success);
				}
				else
				{
					break;
				}

				activeID = -1;
				return;
			}
			case 11:
			{
				// WalkRandomDirAction
				if (ARFWalkRandomDir != null) // WalkRandomDirAction (Tree, string, float, IAgent, object)
				{
					ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
				}
				else if (ARFSWalkRandomDir != null) // WalkRandomDirAction (Tree)
				{
					ARFSWalkRandomDir(sender);
				}
				else if (ARFPWalkRandomDir != null) // WalkRandomDirAction value
				{
					ARFPWalkRandomDir(BehaveResult.Success);
				}
				else
				{
					break;
				}

				activeID = -1;
				return;
			}
			case 14:
			{
				// DurationDecorator
				if (DRFDuration != null) // DurationDecorator (Tree, string, float, IAgent, object)
				{
					DRFDuration(sender, stringParameter, floatParameter, agent, data);
				}
				else if (DRFSDuration != null) // DurationDecorator (Tree)
				{
					DRFSDuration(sender);
				}
				else if (DRFPDuration != null) // DurationDecorator value
				{
					DRFPDuration(BehaveResult.Success);
				}
				else
				{
					break;
				}

				activeID = -1;
				return;
			}
		}

		agent.Reset(sender);
		activeID = -1;
	}

	// Initialisation Forwards
	public override void SetInitForward(int id, TickForward init)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				AIFStartAnimation = init;
				if (init != null)
				{
					AIFSStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				AIFStop = init;
				if (init != null)
				{
					AIFSStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				AIFWait = init;
				if (init != null)
				{
					AIFSWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				AIFWalkRandomDir = init;
				if (init != null)
				{
					AIFSWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DIFDuration = init;
				if (init != null)
				{
					DIFSDuration = null;
				}
				break;
			}
			default:
			{
				// IDs outside the tree are reported rather than stored. There is nowhere to store
				// them, since each node has dedicated fields.
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Tick Forwards
	public override void SetTickForward(int id, TickForward tick)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ATFStartAnimation = tick;
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ATFStop = tick;
				if (tick != null)
				{
					ATFSStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ATFWait = tick;
				if (tick != null)
				{
					ATFSWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ATFWalkRandomDir = tick;
				if (tick != null)
				{
					ATFSWalkRandomDir = null;
				}
				if (tick != null)
				{
					ATFPWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DTFDuration = tick;
				if (tick != null)
				{
					DTFSDuration = null;
				}
				if (tick != null)
				{
					DTFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Reset Forwards
	public override void SetResetForward(int id, ResetForward reset)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ARFStartAnimation = reset;
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ARFStop = reset;
				if (reset != null)
				{
					ARFSStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ARFWait = reset;
				if (reset != null)
				{
					ARFSWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ARFWalkRandomDir = reset;
				if (reset != null)
				{
					ARFSWalkRandomDir = null;
				}
				if (reset != null)
				{
					ARFPWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DRFDuration = reset;
				if (reset != null)
				{
					DRFSDuration = null;
				}
				if (reset != null)
				{
					DRFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Initialisation Forwards
	public override void SetInitForward(int id, TickForwardShort init)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				AIFSStartAnimation = init;
				if (init != null)
				{
					AIFStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				AIFSStop = init;
				if (init != null)
				{
					AIFStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				AIFSWait = init;
				if (init != null)
				{
					AIFWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				AIFSWalkRandomDir = init;
				if (init != null)
				{
					AIFWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DIFSDuration = init;
				if (init != null)
				{
					DIFDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Tick Forwards
	public override void SetTickForward(int id, TickForwardShort tick)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ATFSStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFPStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ATFSStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFPStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ATFSWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFPWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ATFSWalkRandomDir = tick;
				if (tick != null)
				{
					ATFWalkRandomDir = null;
				}
				if (tick != null)
				{
					ATFPWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DTFSDuration = tick;
				if (tick != null)
				{
					DTFDuration = null;
				}
				if (tick != null)
				{
					DTFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Reset Forwards
	public override void SetResetForward(int id, ResetForwardShort reset)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ARFSStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFPStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ARFSStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFPStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ARFSWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFPWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ARFSWalkRandomDir = reset;
				if (reset != null)
				{
					ARFWalkRandomDir = null;
				}
				if (reset != null)
				{
					ARFPWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DRFSDuration = reset;
				if (reset != null)
				{
					DRFDuration = null;
				}
				if (reset != null)
				{
					DRFPDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Tick Forwards
	public override void SetTickForward(int id, TickForwardProperty tick)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ATFPStartAnimation = tick;
				if (tick != null)
				{
					ATFStartAnimation = null;
				}
				if (tick != null)
				{
					ATFSStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ATFPStop = tick;
				if (tick != null)
				{
					ATFStop = null;
				}
				if (tick != null)
				{
					ATFSStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ATFPWait = tick;
				if (tick != null)
				{
					ATFWait = null;
				}
				if (tick != null)
				{
					ATFSWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ATFPWalkRandomDir = tick;
				if (tick != null)
				{
					ATFWalkRandomDir = null;
				}
				if (tick != null)
				{
					ATFSWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DTFPDuration = tick;
				if (tick != null)
				{
					DTFDuration = null;
				}
				if (tick != null)
				{
					DTFSDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	// Reset Forwards
	public override void SetResetForward(int id, ResetForwardProperty reset)
	{
		switch (id)
		{
			case 1:
			{
				// StartAnimationAction
				ARFPStartAnimation = reset;
				if (reset != null)
				{
					ARFStartAnimation = null;
				}
				if (reset != null)
				{
					ARFSStartAnimation = null;
				}
				break;
			}
			case 3:
			{
				// StopAction
				ARFPStop = reset;
				if (reset != null)
				{
					ARFStop = null;
				}
				if (reset != null)
				{
					ARFSStop = null;
				}
				break;
			}
			case 5:
			{
				// WaitAction
				ARFPWait = reset;
				if (reset != null)
				{
					ARFWait = null;
				}
				if (reset != null)
				{
					ARFSWait = null;
				}
				break;
			}
			case 11:
			{
				// WalkRandomDirAction
				ARFPWalkRandomDir = reset;
				if (reset != null)
				{
					ARFWalkRandomDir = null;
				}
				if (reset != null)
				{
					ARFSWalkRandomDir = null;
				}
				break;
			}
			case 14:
			{
				// DurationDecorator
				DRFPDuration = reset;
				if (reset != null)
				{
					DRFDuration = null;
				}
				if (reset != null)
				{
					DRFSDuration = null;
				}
				break;
			}
			default:
			{
				Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + BLBehaviourLibraryWater.IsAction(id) + ", IsDecorator: " + BLBehaviourLibraryWater.IsDecorator(id) + ".");
				break;
			}
		}
	}

	/// <summary>
	/// For each of the five node kinds, looks up public instance methods on the target's runtime
	/// type named Init, Tick or Reset plus the node name. The full five-parameter signature is
	/// tried first, then a single Tree parameter, then a public BehaveResult property named after
	/// the node. The flags record which form was found, so the matching delegate type is built for
	/// that node ID. Example: a target with only a public BehaveResult StopAction property with get
	/// and set gets its getter as the ID 3 tick and its setter as the ID 3 reset.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		// A null target binds nothing and keeps any existing forwards.
		if (target == null)
		{
			return;
		}

		Type targetType = target.GetType();
		MethodInfo init, tick, reset;
		PropertyInfo property;
		bool initS = false, tickS = false, resetS = false, tickP = false, resetP = false;

		// StartAnimationAction
		init = targetType.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// A method with the right name and parameters but a different return type is treated
			// as absent. Init and tick must return BehaveResult, and reset must return void.
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
		tick = targetType.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
		reset = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;

		// The Tree-only signature is tried only when no full one was found, so a full method
		// always wins over a short one of the same name.
		if (init == null)
		{
			init = targetType.GetMethod("InitStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
			initS = (init != null);
		}
		if (tick == null)
		{
			tick = targetType.GetMethod("TickStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
			tickS = (tick != null);
		}
		if (reset == null)
		{
			reset = targetType.GetMethod("ResetStartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;
			resetS = (reset != null);
		}

		// The property fills only roles still empty: its getter becomes the tick and its setter
		// the reset. If the property has no setter, reset stays null and is not registered.
		property = targetType.GetProperty("StartAnimationAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
		if (property != null)
		{
			if (tick == null)
			{
				tick = property.GetGetMethod();
				tickP = true;
			}
			if (reset == null)
			{
				reset = property.GetSetMethod();
				resetP = true;
			}
		}

		if (init != null)
		{
			if (initS)
			{
				// Delegate.CreateDelegate binds the found method to target. The S flag picks the
				// Tree-only delegate type that matches the signature that was found.
				SetInitForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			}
			else
			{
				SetInitForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
		}
		if (tick != null)
		{
			// The forms are checked in the order property, short, full, following how tick was
			// found above.
			if (tickP)
			{
				SetTickForward(1, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
			}
			else if (tickS)
			{
				SetTickForward(1, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			}
			else
			{
				SetTickForward(1, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
		}
		if (reset != null)
		{
			if (resetP)
			{
				SetResetForward(1, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
			}
			else if (resetS)
			{
				SetResetForward(1, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			}
			else
			{
				SetResetForward(1, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}

		// The flags are cleared before the next node, so a form found for StartAnimationAction
		// does not carry over to StopAction.
		initS = false;
		tickS = false;
		resetS = false;
		tickP = false;
		resetP = false;

		// StopAction
		init = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
		tick = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
		reset = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;

		if (init == null)
		{
			init = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
			initS = (init != null);
		}
		if (tick == null)
		{
			tick = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
			tickS = (tick != null);
		}
		if (reset == null)
		{
			reset = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;
			resetS = (reset != null);
		}

		// The StopAction property can supply tick and reset for ID 3 only when no Init/Tick/Reset
		// method filled those roles.
		property = targetType.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
		if (property != null)
		{
			if (tick == null)
			{
				tick = property.GetGetMethod();
				tickP = true;
			}
			if (reset == null)
			{
				reset = property.GetSetMethod();
				resetP = true;
			}
		}

		if (init != null)
		{
			if (initS)
			{
				SetInitForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			}
			else
			{
				SetInitForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
		}
		if (tick != null)
		{
			if (tickP)
			{
				SetTickForward(3, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
			}
			else if (tickS)
			{
				SetTickForward(3, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			}
			else
			{
				SetTickForward(3, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
		}
		if (reset != null)
		{
			if (resetP)
			{
				SetResetForward(3, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
			}
			else if (resetS)
			{
				SetResetForward(3, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			}
			else
			{
				SetResetForward(3, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}

		// Clears the flags before WaitAction is looked up.
		initS = false;
		tickS = false;
		resetS = false;
		tickP = false;
		resetP = false;

		// WaitAction
		init = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
		tick = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
		reset = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;

		if (init == null)
		{
			init = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
			initS = (init != null);
		}
		if (tick == null)
		{
			tick = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
			tickS = (tick != null);
		}
		if (reset == null)
		{
			reset = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;
			resetS = (reset != null);
		}

		// WaitAction is bound to ID 5, the node ID used by Tick6.
		property = targetType.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
		if (property != null)
		{
			if (tick == null)
			{
				tick = property.GetGetMethod();
				tickP = true;
			}
			if (reset == null)
			{
				reset = property.GetSetMethod();
				resetP = true;
			}
		}

		if (init != null)
		{
			if (initS)
			{
				SetInitForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			}
			else
			{
				SetInitForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
		}
		if (tick != null)
		{
			if (tickP)
			{
				SetTickForward(5, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
			}
			else if (tickS)
			{
				SetTickForward(5, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			}
			else
			{
				SetTickForward(5, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
		}
		if (reset != null)
		{
			if (resetP)
			{
				SetResetForward(5, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
			}
			else if (resetS)
			{
				SetResetForward(5, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			}
			else
			{
				SetResetForward(5, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}

		initS = false;
		tickS = false;
		resetS = false;
		tickP = false;
		resetP = false;

		// WalkRandomDirAction
		init = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
		tick = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
		reset = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;

		if (init == null)
		{
			init = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
			initS = (init != null);
		}
		if (tick == null)
		{
			tick = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
			tickS = (tick != null);
		}
		if (reset == null)
		{
			reset = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;
			resetS = (reset != null);
		}

		// WalkRandomDirAction is bound to ID 11, the leaf under the duration decorator.
		property = targetType.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
		if (property != null)
		{
			if (tick == null)
			{
				tick = property.GetGetMethod();
				tickP = true;
			}
			if (reset == null)
			{
				reset = property.GetSetMethod();
				resetP = true;
			}
		}

		if (init != null)
		{
			if (initS)
			{
				SetInitForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			}
			else
			{
				SetInitForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
		}
		if (tick != null)
		{
			if (tickP)
			{
				SetTickForward(11, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
			}
			else if (tickS)
			{
				SetTickForward(11, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			}
			else
			{
				SetTickForward(11, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
		}
		if (reset != null)
		{
			if (resetP)
			{
				SetResetForward(11, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
			}
			else if (resetS)
			{
				SetResetForward(11, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			}
			else
			{
				SetResetForward(11, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}

		initS = false;
		tickS = false;
		resetS = false;
		tickP = false;
		resetP = false;

		// DurationDecorator
		init = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
		tick = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
		reset = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;

		if (init == null)
		{
			init = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (init != null && init.ReturnType != typeof(BehaveResult))
				init = null;
			initS = (init != null);
		}
		if (tick == null)
		{
			tick = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (tick != null && tick.ReturnType != typeof(BehaveResult))
				tick = null;
			tickS = (tick != null);
		}
		if (reset == null)
		{
			reset = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Tree) }, null);
			if (reset != null && reset.ReturnType != typeof(void))
				reset = null;
			resetS = (reset != null);
		}

		// DurationDecorator is bound to ID 14, the decorator node used by Tick3.
		property = targetType.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), new Type[0], null);
		if (property != null)
		{
			if (tick == null)
			{
				tick = property.GetGetMethod();
				tickP = true;
			}
			if (reset == null)
			{
				reset = property.GetSetMethod();
				resetP = true;
			}
		}

		if (init != null)
		{
			if (initS)
			{
				SetInitForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			}
			else
			{
				SetInitForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, init));
			}
		}
		if (tick != null)
		{
			if (tickP)
			{
				SetTickForward(14, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, tick));
			}
			else if (tickS)
			{
				SetTickForward(14, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			}
			else
			{
				SetTickForward(14, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, tick));
			}
		}
		if (reset != null)
		{
			if (resetP)
			{
				SetResetForward(14, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, reset));
			}
			else if (resetS)
			{
				SetResetForward(14, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			}
			else
			{
				SetResetForward(14, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, reset));
			}
		}

	}

	/// <summary>
	/// Clears all forty delegate slots, so every node falls back to agent.Tick and agent.Reset
	/// until forwards are bound again.
	/// </summary>
	public override void ResetForwards()
	{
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

	//	[Sequence]
	//  ID: 0
	private BehaveResult Tick0(IAgent agent, Tree sender, object data)
	{
		// Sequence 0 runs its steps in order, with idx0 holding the step between ticks. Step 0
		// ticks StartAnimation with "swim"; step 1 ticks the duration decorator node. A step's
		// Success advances idx0 but returns Running, so each step takes at least one tick.
		// Example: StartAnimation succeeds, so idx0 becomes 1 and Running is returned. Tick3
		// returns Running, then Success, so idx0 becomes 2 and the sequence resets and returns
		// Success.
		rst0 = true;
		switch (idx0)
		{
			// [Step(Action.StartAnimation("swim"))]
			// ID: 1
			case 0:
			{
				BehaveResult res = Tick1(agent, sender, data);

				switch (res)
				{
					case BehaveResult.Success:
						idx0++;
						// 2 is the step count. Reaching it means the last step finished, so the
						// sequence rewinds and reports Success.
						if (idx0 >= 2)
						{
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						// Any step failing rewinds the whole sequence, so the next tick starts
						// again from step 0.
						Reset0(agent, sender, data);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			}
			// [Step([Duration(3.0)] Action.WalkRandomDir())]
			// ID: 14
			case 1:
			{
				BehaveResult res = Tick3(agent, sender, data);

				switch (res)
				{
					case BehaveResult.Success:
						idx0++;
						if (idx0 >= 2)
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
		}
		// Reached only if idx0 is outside 0..1. The sequence is then treated as finished.
		Reset0(agent, sender, data);
		return BehaveResult.Success;
	}

	private void Reset0(IAgent agent, Tree sender, object data)
	{
		// Repeat resets do nothing until the sequence is ticked again. The children's own rst
		// flags skip any child not ticked.
		if (!rst0)
		{
			return;
		}
		idx0 = 0;
		Reset1(agent, sender, data);
		Reset3(agent, sender, data);
		rst0 = false;
	}

	//		[Step(Action.StartAnimation("swim"))]
	//    ID: 1
	private BehaveResult Tick1(IAgent agent, Tree sender, object data)
	{
		// Asks the sender to tick action ID 1 with "swim" and float 0. init1 is passed along, so
		// the first call after a reset runs the init forward.
		rst1 = true;
		BehaveResult result = sender.TickAgent(agent, 1, init1, sender, "swim", 0f, data);
		sender.LastTickedAction = 1;
		// Running clears init1 so later ticks skip init. A finished result sets it back, and
		// Reset1 does the same.
		init1 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
		}

		return result;
	}

	private void Reset1(IAgent agent, Tree sender, object data)
	{
		if (!rst1)
		{
			return;
		}
		init1 = true;
		// The reset passes the same string and float as the tick, so the forwards get matching
		// arguments.
		sender.ResetAgent(agent, 1, sender, "swim", 0f, data);
		rst1 = false;
	}

	//        [Step(Action.WalkRandomDir())]
	//    ID: 11
	private BehaveResult Tick2(IAgent agent, Tree sender, object data)
	{
		// Leaf for action ID 11, ticked with an empty string and float 1. It runs only as the
		// child of the duration decorator in Tick3.
		rst2 = true;
		BehaveResult result = sender.TickAgent(agent, 11, init2, sender, string.Empty, 1f, data);
		sender.LastTickedAction = 11;
		init2 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
				Reset2(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset2(agent, sender, data);
				return BehaveResult.Failure;
		}

		return result;
	}

	private void Reset2(IAgent agent, Tree sender, object data)
	{
		if (!rst2)
		{
			return;
		}
		init2 = true;
		// Rewinds the leaf through the sender with the same parameters used when ticking.
		sender.ResetAgent(agent, 11, sender, string.Empty, 1f, data);
		rst2 = false;
	}

	//        [Duration(3.0)]
	//            Action.WalkRandomDir()
	//    ID: 14
	private BehaveResult Tick3(IAgent agent, Tree sender, object data)
	{
		// The sender ticks the decorator (ID 14, float 3) first, and its result decides what
		// happens to the child. Success ticks the child and passes on a finished child result.
		// Failure ends the node with Success. Running ticks the child and rewinds it if it
		// finished. Example: decorator Running for three ticks while WalkRandomDir finishes each
		// time: the child restarts each tick and the node reports Running. Then the decorator
		// fails: Reset3 runs and Success is returned.
		rst3 = true;
		BehaveResult result = sender.TickAgent(agent, 14, init3, sender, string.Empty, 3f, data);
		sender.LastTickedDecorator = 14;
		switch (result)
		{
			case BehaveResult.Success:
				{
					BehaveResult children = Tick2(agent, sender, data);
					switch (children)
					{
						case BehaveResult.Success:
							Reset3(agent, sender, data);
							return BehaveResult.Success;
						case BehaveResult.Failure:
							Reset3(agent, sender, data);
							return BehaveResult.Failure;
					}

					// A Running child keeps the decorator past its first tick, so init3 is
					// cleared.
					init3 = false;
					return BehaveResult.Running;
				}
			case BehaveResult.Failure:
				Reset3(agent, sender, data);
				// The decorator's Failure is turned into Success for the parent sequence, after
				// rewinding the decorator and its child.
				return BehaveResult.Success;

			default:
			{
				BehaveResult children = Tick2(agent, sender, data);
				switch (children)
				{
					case BehaveResult.Success:
					case BehaveResult.Failure:
						// A finished child is rewound while the decorator keeps running, so its
						// next tick starts it again with init.
						Reset2(agent, sender, data);
						break;
				}

				init3 = false;
				return BehaveResult.Running;
			}
		}
	}

	private void Reset3(IAgent agent, Tree sender, object data)
	{
		if (!rst3)
		{
			return;
		}
		// Restores init3, resets the decorator through the sender, then rewinds the child. Reset2
		// does nothing if the child was never ticked.
		init3 = true;
		sender.ResetAgent(agent, 14, sender, string.Empty, 3f, data);
		Reset2(agent, sender, data);
		rst3 = false;
	}

	//	[Sequence]
	//  ID: 4
	private BehaveResult Tick4(IAgent agent, Tree sender, object data)
	{
		// Sequence 4 follows the same stepping rules as Tick0. Step 0 runs Stop (ID 3 through
		// Tick5), and step 1 runs Wait with float 2 (ID 5 through Tick6).
		rst4 = true;
		switch (idx4)
		{
			// [Step(Action.Stop())]
			// ID: 3
			case 0:
			{
				BehaveResult res = Tick5(agent, sender, data);

				switch (res)
				{
					case BehaveResult.Success:
						idx4++;
						// 2 steps; the Wait step finishing completes the sequence.
						if (idx4 >= 2)
						{
							Reset4(agent, sender, data);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(agent, sender, data);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			}
			// [Step(Action.Wait(2.0))]
			case 1:
			{
				BehaveResult res = Tick6(agent, sender, data);

				switch (res)
				{
					case BehaveResult.Success:
						idx4++;
						if (idx4 >= 2)
						{
							Reset4(agent, sender, data);
							return BehaveResult.Success;
						}
						return BehaveResult.Running;
					case BehaveResult.Failure:
						Reset4(agent, sender, data);
						return BehaveResult.Failure;
					default:
						return BehaveResult.Running;
				}
			}
		}
		// Reached only if idx4 is outside 0..1.
		Reset4(agent, sender, data);
		return BehaveResult.Success;
	}

	private void Reset4(IAgent agent, Tree sender, object data)
	{
		if (!rst4)
		{
			return;
		}
		// Puts the sequence back at Stop, then rewinds both leaves.
		idx4 = 0;
		Reset5(agent, sender, data);
		Reset6(agent, sender, data);
		rst4 = false;
	}

	//		[Step(Action.Stop())]
	//    ID: 3
	private BehaveResult Tick5(IAgent agent, Tree sender, object data)
	{
		// Leaf for action ID 3, ticked with an empty string and float 0.
		rst5 = true;
		BehaveResult result = sender.TickAgent(agent, 3, init5, sender, string.Empty, 0f, data);
		sender.LastTickedAction = 3;
		// Running clears init5. A finished result sets it back, so the next Stop starts with init.
		init5 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
				Reset5(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset5(agent, sender, data);
				return BehaveResult.Failure;
		}

		return result;
	}

	private void Reset5(IAgent agent, Tree sender, object data)
	{
		if (!rst5)
		{
			return;
		}
		init5 = true;
		// Rewinds the Stop leaf through the sender with the tick's parameters.
		sender.ResetAgent(agent, 3, sender, string.Empty, 0f, data);
		rst5 = false;
	}

	//        [Step(Action.Wait(2.0))]
	//    ID: 5
	private BehaveResult Tick6(IAgent agent, Tree sender, object data)
	{
		// Leaf for action ID 5, ticked with float 2.
		rst6 = true;
		BehaveResult result = sender.TickAgent(agent, 5, init6, sender, string.Empty, 2f, data);
		sender.LastTickedAction = 5;
		// Running clears init6 so Wait is not re-initialised while it runs.
		init6 = result == BehaveResult.Running ? false : true;
		switch (result)
		{
			case BehaveResult.Success:
				Reset6(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset6(agent, sender, data);
				return BehaveResult.Failure;
		}

		return result;
	}

	private void Reset6(IAgent agent, Tree sender, object data)
	{
		if (!rst6)
		{
			return;
		}
		init6 = true;
		// Rewinds the Wait leaf through the sender with float 2.
		sender.ResetAgent(agent, 5, sender, string.Empty, 2f, data);
		rst6 = false;
	}

	//    [PrioritySelector]
	private BehaveResult Tick7(IAgent agent, Tree sender, object data)
	{
		// Root priority selector. Only on a fresh start does agent.SelectTopPriority(sender, 0, 1)
		// pick the branch: PriorityOutput1 selects sequence 0, PriorityOutput2 selects sequence 4,
		// and anything else fails without ticking a child. While the branch is Running, init7
		// stays false and the choice is kept. A finished branch rewinds the selector, so the next
		// tick chooses again.
		rst7 = true;
		if (init7)
		{
			switch (agent.SelectTopPriority(sender, 0, 1))
			{
				case (int) BLBehaviourLibraryWater.PriorityType.PriorityOutput1:
					idx7 = 0;
					break;
				case (int) BLBehaviourLibraryWater.PriorityType.PriorityOutput2:
					// idx7 stores the node ID of the chosen sequence, not a position.
					idx7 = 4;
					break;
				case (int) BLBehaviourLibraryWater.PriorityType.Unknown:
					return BehaveResult.Failure;
				default:
					return BehaveResult.Failure;
			}
		}
		// An idx7 other than 0 or 4 leaves the result at Failure.
		BehaveResult result = BehaveResult.Failure;
		switch (idx7)
		{
			// [Sequence]
			// ID: 0
			case 0:
				result = Tick0(agent, sender, data);
				break;
			// [Sequence]
			// ID: 4
			case 4:
				result = Tick4(agent, sender, data);
				break;
		}

		switch (result)
		{
			case BehaveResult.Success:
				Reset7(agent, sender, data);
				return BehaveResult.Success;
			case BehaveResult.Failure:
				Reset7(agent, sender, data);
				return BehaveResult.Failure;
			case BehaveResult.Running:
				// Keeps the current branch for the next tick instead of asking the agent again.
				init7 = false;
				return BehaveResult.Running;
		}
		// Reached only for a result other than Success, Failure or Running.
		return BehaveResult.Failure;
	}

	private void Reset7(IAgent agent, Tree sender, object data)
	{
		if (!rst7)
		{
			return;
		}
		// Restores init7 so the next tick asks the agent for a branch, then rewinds both
		// sequences. The one not ticked is skipped by its own rst flag.
		init7 = true;
		idx7 = 0;
		Reset0(agent, sender, data);
		Reset4(agent, sender, data);
		rst7 = false;
	}
}
