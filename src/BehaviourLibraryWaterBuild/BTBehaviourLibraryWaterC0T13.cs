using System;
using System.Reflection;
using Behave.Runtime;
using ActionTypes = BLBehaviourLibraryWater.ActionType;
using DecoratorTypes = BLBehaviourLibraryWater.DecoratorType;
using PriorityTypes = BLBehaviourLibraryWater.PriorityType;
using ContextTypes = BLBehaviourLibraryWater.ContextType;

/// <summary>
/// Behaviour library <b>WATER</b>:<para />
/// node types: Action Debug Duration Priority.
/// </summary> 
public partial class BLBehaviourLibraryWater
{
	/// <summary>
	/// Behaviour tree BehaviourTree for context WATER.NoAnimationWander
	/// </summary>
	public class BTBehaviourLibraryWaterC0T13 : Tree
	{
		# region Members
		
		private float lastTickTime;
		private int lastTicked;
		private ContextType activeContext;
		/// <summary>
		/// -1 means no node is currently inside TickAgent or ResetAgent; the ActiveID property
		/// reports this value.
		/// </summary>
		private Int32 activeComponent = -1;
		private Int32 activeID = -1;
		private ActionType lastTickedAction = ActionType.Unknown;
		private DecoratorType lastTickedDecorator = DecoratorType.Unknown;
		/// <summary>
		/// Each flag is passed as the init argument of the next TickAgent call for its node. It
		/// goes false after a Running result and back to true when the node finishes or is reset,
		/// so the init forward runs once per run of a node.
		/// </summary>
		private bool init0 = true;
		private bool init1 = true;
		private bool init3 = true;
		private bool init4 = true;
		private bool init5 = true;

		# endregion	// Members

		
		#region Reflection Members
		
		
		/// <summary>
		/// Holds the init flag of the latest TickAgent call. Unlike activeID it is not cleared when
		/// that call returns, so TickInit keeps reporting it afterwards.
		/// </summary>
		bool m_Init = false;
		
		#region Forwards

		// Ordered Forwards
		/// <summary>
		/// Interleaved Forward (out param) for <c>StopAction</c> action ID 3.
		/// </summary>
		private TickForward AIFStop;
		/// <summary>
		/// Simple Interleaved Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private TickForwardShort AIFSStop;
		/// <summary>
		/// Agent Tick Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private TickForward ATFStop;
		/// <summary>
		/// Simple Agent Tick Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private TickForwardShort ATFSStop;
		/// <summary>
		/// Property Agent Tick Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private TickForwardProperty ATFPStop;
		/// <summary>
		/// Agent Reset Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private ResetForward ARFStop;
		/// <summary>
		/// Simple Agent Reset Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private ResetForwardShort ARFSStop;
		/// <summary>
		/// Property Agent Reset Forward for <c>StopAction</c> action ID 3.
		/// </summary>
		private ResetForwardProperty ARFPStop;

		// Ordered Forwards
		/// <summary>
		/// Interleaved Forward (out param) for <c>WaitAction</c> action ID 5.
		/// </summary>
		private TickForward AIFWait;
		/// <summary>
		/// Simple Interleaved Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private TickForwardShort AIFSWait;
		/// <summary>
		/// Agent Tick Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private TickForward ATFWait;
		/// <summary>
		/// Simple Agent Tick Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private TickForwardShort ATFSWait;
		/// <summary>
		/// Property Agent Tick Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private TickForwardProperty ATFPWait;
		/// <summary>
		/// Agent Reset Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private ResetForward ARFWait;
		/// <summary>
		/// Simple Agent Reset Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private ResetForwardShort ARFSWait;
		/// <summary>
		/// Property Agent Reset Forward for <c>WaitAction</c> action ID 5.
		/// </summary>
		private ResetForwardProperty ARFPWait;

		// Ordered Forwards
		/// <summary>
		/// Interleaved Forward (out param) for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private TickForward AIFWalkRandomDir;
		/// <summary>
		/// Simple Interleaved Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private TickForwardShort AIFSWalkRandomDir;
		/// <summary>
		/// Agent Tick Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private TickForward ATFWalkRandomDir;
		/// <summary>
		/// Simple Agent Tick Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private TickForwardShort ATFSWalkRandomDir;
		/// <summary>
		/// Property Agent Tick Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private TickForwardProperty ATFPWalkRandomDir;
		/// <summary>
		/// Agent Reset Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private ResetForward ARFWalkRandomDir;
		/// <summary>
		/// Simple Agent Reset Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private ResetForwardShort ARFSWalkRandomDir;
		/// <summary>
		/// Property Agent Reset Forward for <c>WalkRandomDirAction</c> action ID 11.
		/// </summary>
		private ResetForwardProperty ARFPWalkRandomDir;

		// Ordered Forwards
		/// <summary>
		/// Interleaved Forward (out param) for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private TickForward DIFDuration;
		/// <summary>
		/// Simple Interleaved Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private TickForwardShort DIFSDuration;
		/// <summary>
		/// Agent Tick Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private TickForward DTFDuration;
		/// <summary>
		/// Simple Agent Tick Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private TickForwardShort DTFSDuration;
		/// <summary>
		/// Property Agent Tick Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private TickForwardProperty DTFPDuration;
		/// <summary>
		/// Agent Reset Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private ResetForward DRFDuration;
		/// <summary>
		/// Simple Agent Reset Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private ResetForwardShort DRFSDuration;
		/// <summary>
		/// Property Agent Reset Forward for <c>DurationDecorator</c> decorator ID 14.
		/// </summary>
		private ResetForwardProperty DRFPDuration;
		
		#endregion	// Forwards
		
		#endregion	// Reflection Members
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <c>BLBehaviourLibraryWater.BTBehaviourLibraryWaterC0T13</c> class.
		/// BehaviourTree for context WATER.NoAnimationWander
		/// </summary>
		internal BTBehaviourLibraryWaterC0T13(IAgent agent, bool reflectAgent) {
			// Core.Init runs in every constructor, before any agent is bound through Init(agent).
			Core.Init();
			Init(agent);

			// With reflectAgent false no forwards are bound, so every node falls through to
			// agent.Tick and agent.Reset until forwards are registered through the Set*Forward
			// methods or ReflectForwards.
			if (reflectAgent) {
				ReflectForwards(agent);
			}
		}
	
		/// <summary>
		/// Initializes a new instance of the <c>BLBehaviourLibraryWater.BTBehaviourLibraryWaterC0T13</c> class.
		/// BehaviourTree for context WATER.NoAnimationWander
		/// </summary>
		internal BTBehaviourLibraryWaterC0T13(IAgent agent) : this(agent, true) {}
	
		/// <summary>
		/// Initializes a new instance of the <c>BLBehaviourLibraryWater.BTBehaviourLibraryWaterC0T13</c> class without an agent.
		/// BehaviourTree for context WATER.NoAnimationWander
		/// </summary>
		internal BTBehaviourLibraryWaterC0T13() {
			Core.Init();
		}
		#endregion	// Constructors
		
		#region Properties
		/// <summary>
		/// Returns the ActiveContext
		/// </summary>
		public override int ActiveContext  {
			// Set from the sender in Tick, and back to Unknown after Reset.
			get { return (int) activeContext;} 	
		}
		/// <summary>
		/// Returns the Frequency
		/// </summary>
		public override float Frequency {
			get { return 0;}
		}
		
		public override Int32 ActiveID {
			get { return activeID; }
		}
		
		public override Int32 LastTicked {
			get { return lastTicked; }
		}
		
		public override Single LastTickTime {
			get { return lastTickTime; }
		}
		
		public override String Name {
			get { return "WATER.NoAnimationWander"; }
		}
		
		public override String ToString() {
			return Name;
		}
		
		public override Int32 ActiveComponent {
			get { return activeComponent; }
		}
		
		public override Boolean TickInit {
			get { return m_Init; }
		}
		
		public override Int32 DataSize {
			get { return 80; }
		}
		
		public override Boolean DebugAvailable {
			get { return false; }
		}
		
		public override Object AssetData {
			get { return null; }
		}
		
		public override Object ActiveAssetComponent {
			get { return null; }
		}
		
		public override Object ActiveReferenceTree {
			get { return null; }
		}
		
		#endregion	// Properties
		
		#region General
		
		/// <summary>
		/// Applies the forwards of the specified target. For each node type the public instance
		/// methods <c>Init{node_type}</c>, <c>Tick{node_type}</c> and <c>Reset{node_type}</c> are looked up,
		/// first with the full signature (<see cref="Behave.Runtime.Tree"/> sender, string stringParameter, float floatParameter, <see cref="Behave.Runtime.IAgent"/> agent, object data)
		/// and then with the short signature (<see cref="Behave.Runtime.Tree"/> sender); init and tick methods must return
		/// <see cref="Behave.Runtime.BehaveResult"/>, reset methods <c>void</c>. A <see cref="Behave.Runtime.BehaveResult"/> property named
		/// <c>{node_type}</c> supplies the tick (getter) and reset (setter) forwards not found as methods.
		/// </summary> 
		public override void ReflectForwards(Object target) {
			
		    // A null target leaves every registered forward as it was.
		    if (target == null)
		        return;
			
			Type targetType = target.GetType();

			// ^AIF
			MethodInfo ai = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ai != null && ai.ReturnType != typeof(BehaveResult))
				ai = null;
			// Becomes true only when the short lookup below succeeds; it selects the delegate type
			// passed to CreateDelegate.
			bool initShort = false;
			// ^ATF
			MethodInfo at = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (at != null && at.ReturnType != typeof(BehaveResult))
				at = null;
			bool tickShort = false;
			// ^ARF
			MethodInfo ar = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ar != null && ar.ReturnType != typeof(void))
				ar = null;
			bool resetShort = false;
			
			if (ai == null) {
				ai = targetType.GetMethod("InitStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ai != null && ai.ReturnType != typeof(BehaveResult))
					ai = null;
				initShort = ai != null;
			}
				
			
			if (at == null) {
				at = targetType.GetMethod("TickStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (at != null && at.ReturnType != typeof(BehaveResult))
					at = null;
				tickShort = at != null;
			}
			
			if (ar == null) {
				ar = targetType.GetMethod("ResetStopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ar != null && ar.ReturnType != typeof(void))
					ar = null;
				resetShort = ar != null;
			}
			
			PropertyInfo property;
			// The property must be of type BehaveResult and take no index parameters. Its getter
			// serves as the tick forward and its setter as the reset forward, but only for the
			// kinds that no method supplied.
			property = targetType.GetProperty("StopAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			bool isAtfProperty = false, isArfProperty = false;
			if (property != null) {
				if (at == null) {
					at = property.GetGetMethod();
					isAtfProperty = true;
				}
				
				if (ar == null) {
					// GetSetMethod yields null for a property without a public setter. ar then
					// stays null and no reset forward is registered, even though isArfProperty is
					// set.
					ar = property.GetSetMethod();
					isArfProperty = true;
				}
			}
			

			// Nodes for which nothing is found keep whatever forward they had before. Call
			// ResetForwards first to bind a new target from an empty state. Each Set*Forward call
			// with a non-null delegate clears the other variants of the same kind, so one form
			// remains per kind.
			if (ai != null) {
				if (initShort)
					SetInitForward((Int32) ActionTypes.Stop, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ai));
				else
					SetInitForward((Int32) ActionTypes.Stop, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ai));
			}
			if (at != null) {
				if (isAtfProperty)
					SetTickForward((Int32) ActionTypes.Stop, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, at));
				else if (tickShort)
					SetTickForward((Int32) ActionTypes.Stop, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, at));
				else
					SetTickForward((Int32) ActionTypes.Stop, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, at));
			} 
			if (ar != null) {
				if (isArfProperty)
					SetResetForward((Int32) ActionTypes.Stop, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ar));
				else if (resetShort)
					SetResetForward((Int32) ActionTypes.Stop, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ar));
				else
					SetResetForward((Int32) ActionTypes.Stop, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ar));
			}
			
			// ^AIF
			ai = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ai != null && ai.ReturnType != typeof(BehaveResult))
				ai = null;
			// The flags must be cleared for every node. Otherwise a short init found for Stop
			// would make Wait's full-signature method be bound as TickForwardShort, and
			// CreateDelegate would throw on the signature mismatch.
			initShort = false;
			// ^ATF
			at = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (at != null && at.ReturnType != typeof(BehaveResult))
				at = null;
			tickShort = false;
			// ^ARF
			ar = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ar != null && ar.ReturnType != typeof(void))
				ar = null;
			resetShort = false;
			
			if (ai == null) {
				ai = targetType.GetMethod("InitWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ai != null && ai.ReturnType != typeof(BehaveResult))
					ai = null;
				initShort = ai != null;
			}
				
			
			if (at == null) {
				at = targetType.GetMethod("TickWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (at != null && at.ReturnType != typeof(BehaveResult))
					at = null;
				tickShort = at != null;
			}
			
			if (ar == null) {
				ar = targetType.GetMethod("ResetWaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ar != null && ar.ReturnType != typeof(void))
					ar = null;
				resetShort = ar != null;
			}
			
			property = targetType.GetProperty("WaitAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			// Cleared for the same reason, so a property found for the previous node does not
			// change how this node's methods are bound.
			isAtfProperty = false; isArfProperty = false;
			if (property != null) {
				if (at == null) {
					at = property.GetGetMethod();
					isAtfProperty = true;
				}
				
				if (ar == null) {
					ar = property.GetSetMethod();
					isArfProperty = true;
				}
			}
			

			if (ai != null) {
				if (initShort)
					SetInitForward((Int32) ActionTypes.Wait, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ai));
				else
					SetInitForward((Int32) ActionTypes.Wait, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ai));
			}
			if (at != null) {
				if (isAtfProperty)
					SetTickForward((Int32) ActionTypes.Wait, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, at));
				else if (tickShort)
					SetTickForward((Int32) ActionTypes.Wait, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, at));
				else
					SetTickForward((Int32) ActionTypes.Wait, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, at));
			} 
			if (ar != null) {
				if (isArfProperty)
					SetResetForward((Int32) ActionTypes.Wait, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ar));
				else if (resetShort)
					SetResetForward((Int32) ActionTypes.Wait, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ar));
				else
					SetResetForward((Int32) ActionTypes.Wait, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ar));
			}
			
			// ^AIF
			ai = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ai != null && ai.ReturnType != typeof(BehaveResult))
				ai = null;
			initShort = false;
			// ^ATF
			at = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (at != null && at.ReturnType != typeof(BehaveResult))
				at = null;
			tickShort = false;
			// ^ARF
			ar = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ar != null && ar.ReturnType != typeof(void))
				ar = null;
			resetShort = false;
			
			if (ai == null) {
				ai = targetType.GetMethod("InitWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ai != null && ai.ReturnType != typeof(BehaveResult))
					ai = null;
				initShort = ai != null;
			}
				
			
			if (at == null) {
				at = targetType.GetMethod("TickWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (at != null && at.ReturnType != typeof(BehaveResult))
					at = null;
				tickShort = at != null;
			}
			
			if (ar == null) {
				ar = targetType.GetMethod("ResetWalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ar != null && ar.ReturnType != typeof(void))
					ar = null;
				resetShort = ar != null;
			}
			
			property = targetType.GetProperty("WalkRandomDirAction", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			isAtfProperty = false; isArfProperty = false;
			if (property != null) {
				if (at == null) {
					at = property.GetGetMethod();
					isAtfProperty = true;
				}
				
				if (ar == null) {
					ar = property.GetSetMethod();
					isArfProperty = true;
				}
			}
			

			if (ai != null) {
				if (initShort)
					SetInitForward((Int32) ActionTypes.WalkRandomDir, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ai));
				else
					SetInitForward((Int32) ActionTypes.WalkRandomDir, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ai));
			}
			if (at != null) {
				if (isAtfProperty)
					SetTickForward((Int32) ActionTypes.WalkRandomDir, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, at));
				else if (tickShort)
					SetTickForward((Int32) ActionTypes.WalkRandomDir, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, at));
				else
					SetTickForward((Int32) ActionTypes.WalkRandomDir, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, at));
			} 
			if (ar != null) {
				if (isArfProperty)
					SetResetForward((Int32) ActionTypes.WalkRandomDir, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ar));
				else if (resetShort)
					SetResetForward((Int32) ActionTypes.WalkRandomDir, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ar));
				else
					SetResetForward((Int32) ActionTypes.WalkRandomDir, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ar));
			}
			
			// ^AIF
			ai = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ai != null && ai.ReturnType != typeof(BehaveResult))
				ai = null;
			initShort = false;
			// ^ATF
			at = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (at != null && at.ReturnType != typeof(BehaveResult))
				at = null;
			tickShort = false;
			// ^ARF
			ar = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)}, null);
			if (ar != null && ar.ReturnType != typeof(void))
				ar = null;
			resetShort = false;
			
			if (ai == null) {
				ai = targetType.GetMethod("InitDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ai != null && ai.ReturnType != typeof(BehaveResult))
					ai = null;
				initShort = ai != null;
			}
				
			
			if (at == null) {
				at = targetType.GetMethod("TickDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (at != null && at.ReturnType != typeof(BehaveResult))
					at = null;
				tickShort = at != null;
			}
			
			if (ar == null) {
				ar = targetType.GetMethod("ResetDurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] {typeof(Tree)}, null);
				if (ar != null && ar.ReturnType != typeof(void))
					ar = null;
				resetShort = ar != null;
			}
			
			property = targetType.GetProperty("DurationDecorator", BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
			isAtfProperty = false; isArfProperty = false;
			if (property != null) {
				if (at == null) {
					at = property.GetGetMethod();
					isAtfProperty = true;
				}
				
				if (ar == null) {
					ar = property.GetSetMethod();
					isArfProperty = true;
				}
			}
			

			// The decorator shares the int ID space with the actions, and its forwards are
			// registered under DecoratorTypes.Duration.
			if (ai != null) {
				if (initShort)
					SetInitForward((Int32) DecoratorTypes.Duration, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, ai));
				else
					SetInitForward((Int32) DecoratorTypes.Duration, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, ai));
			}
			if (at != null) {
				if (isAtfProperty)
					SetTickForward((Int32) DecoratorTypes.Duration, (TickForwardProperty)Delegate.CreateDelegate(typeof(TickForwardProperty), target, at));
				else if (tickShort)
					SetTickForward((Int32) DecoratorTypes.Duration, (TickForwardShort)Delegate.CreateDelegate(typeof(TickForwardShort), target, at));
				else
					SetTickForward((Int32) DecoratorTypes.Duration, (TickForward)Delegate.CreateDelegate(typeof(TickForward), target, at));
			} 
			if (ar != null) {
				if (isArfProperty)
					SetResetForward((Int32) DecoratorTypes.Duration, (ResetForwardProperty)Delegate.CreateDelegate(typeof(ResetForwardProperty), target, ar));
				else if (resetShort)
					SetResetForward((Int32) DecoratorTypes.Duration, (ResetForwardShort)Delegate.CreateDelegate(typeof(ResetForwardShort), target, ar));
				else
					SetResetForward((Int32) DecoratorTypes.Duration, (ResetForward)Delegate.CreateDelegate(typeof(ResetForward), target, ar));
			}
			}
		
		/// <summary>
		/// Resets all available forwards, removing their references.
		/// </summary>
		public override void ResetForwards() {
			// Drops every delegate and with it the reference to the reflected target. Afterwards
			// TickAgent and ResetAgent fall back to agent.Tick and agent.Reset for all nodes.
			this.AIFStop = null;
			this.AIFSStop = null;
			this.ATFStop = null;
			this.ATFSStop = null;
			this.ATFPStop = null;
			this.ARFStop = null;
			this.ARFSStop = null;
			this.ARFPStop = null;
			this.AIFWait = null;
			this.AIFSWait = null;
			this.ATFWait = null;
			this.ATFSWait = null;
			this.ATFPWait = null;
			this.ARFWait = null;
			this.ARFSWait = null;
			this.ARFPWait = null;
			this.AIFWalkRandomDir = null;
			this.AIFSWalkRandomDir = null;
			this.ATFWalkRandomDir = null;
			this.ATFSWalkRandomDir = null;
			this.ATFPWalkRandomDir = null;
			this.ARFWalkRandomDir = null;
			this.ARFSWalkRandomDir = null;
			this.ARFPWalkRandomDir = null;
			this.DIFDuration = null;
			this.DIFSDuration = null;
			this.DTFDuration = null;
			this.DTFSDuration = null;
			this.DTFPDuration = null;
			this.DRFDuration = null;
			this.DRFSDuration = null;
			this.DRFPDuration = null;
		}
		#endregion	General
		

		#region Properties Sets

		/// <summary>
		/// Both setters write lastTicked, so LastTicked holds whichever action or decorator was set
		/// most recently. The enum cast accepts any int without checking it.
		/// </summary>
		public override Int32 LastTickedAction { 
			get { return (Int32) lastTickedAction; } 
			set {
				
				lastTickedAction = (ActionTypes) value;
				lastTicked = (Int32) lastTickedAction;
			}
		}

		public override Int32 LastTickedDecorator { 
			get { return (Int32) lastTickedDecorator; } 
			set {
				
				lastTickedDecorator = (DecoratorTypes) value;
				lastTicked = (Int32) lastTickedDecorator;
			}
		}
		#endregion

		#region Accessors 
		
		#region Interleaved General
		/// <summary>
		/// Ticks the tree with the specified data.
		/// </summary>
		public override BehaveResult Tick(IAgent agent, Tree sender, object data) {
			// The sender is this tree when it is ticked as the root, or the calling tree when it
			// runs inside another one.
			activeContext = (ContextType) sender.ActiveContext;
			lastTickTime = Resources.Time;
			
			BehaveResult tickResult = Tick5(agent, sender, data);
			// Only a tree ticked as its own sender resets itself after finishing. When another
			// tree is the sender, the reset is left to that tree.
			if (tickResult != BehaveResult.Running && sender == this)
				Reset(agent, sender, data);
			return tickResult;
		}
							
		/// <summary>
		/// Resets the tree with the specified data.
		/// </summary>
		public override void Reset(IAgent agent, Tree sender, object data) {
			// Tracking state is cleared before the node tree so it never reports a node from the
			// finished run.
			lastTickedAction = ActionTypes.Unknown;
			lastTickedDecorator = DecoratorTypes.Unknown;
			activeContext = ContextTypes.Unknown;
			
			Reset5(agent, sender, data);
		}
		#endregion	// Interleaved
		
		#region Forward Registers
		/// <summary>
		/// Ticks the agent at the specified node ID, ensuring pre-tick forwards are applied if necessary.
		/// </summary>
		/// <returns>The <see cref="Behave.Runtime.BehaveResult"/>.</returns>
		/// <param name="agent">The <see cref="Behave.Runtime.IAgent"/> instance to tick.</param>
		/// <param name="id">The node ID within this library used to identify the node type of the sender.</param>
		/// <param name="init">Determines whether to apply the initialization functionality of the agent.</param>
		/// <param name="sender">The <see cref="Tree"/> instance that tick this sender.</param>
		/// <param name="stringParameter">The string parameter to populate the forward, if it exists.</param>
		/// <param name="floatParameter">The float parameter to populate the forward, if it exists.</param>
		/// <param name="data">The data that may be used by the batched instance.</param>
		public override BehaveResult TickAgent(IAgent agent, Int32 id, bool init, Tree sender, string stringParameter, float floatParameter, object data) {
			// activeID and m_Init describe the node being ticked while its forward runs. activeID
			// returns to -1 on every exit path below, while m_Init keeps its value.
			activeID = id;
			m_Init = init;
			
			// Decorator IDs are cast into the action switch. The compiler rejects duplicate case
			// labels, so DecoratorType.Duration must keep a value distinct from every action
			// handled here.
			switch ((ActionType) id) {
				case ActionType.Stop:
					
			        // The full init forward wins over the short one. Only Failure from init aborts
			        // the tick; Success or Running from init is ignored, and the tick forward
			        // still runs in the same call.
			        if (init) {
			            if (AIFStop != null) {
			                if (AIFStop(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
								activeID = -1; // overwrite
			                    return BehaveResult.Failure;
			                }
			            } else if (AIFSStop != null && AIFSStop(sender) == BehaveResult.Failure) {
							activeID = -1; // overwrite
			                return BehaveResult.Failure;
			            }
			        }
			        
			        // Tick forwards are tried in the order full, short, property. The Set*Forward
			        // methods keep at most one of them non-null per node.
			        if (ATFStop != null) {
						BehaveResult result = ATFStop(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFSStop != null) {
						BehaveResult result = ATFSStop(sender);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFPStop != null) {
						BehaveResult result = ATFPStop();
						activeID = -1; // overwrite
						return result;
					}
						
					// With no tick forward registered, control reaches agent.Tick below, which
					// also receives the init flag.
					break;
				
				case ActionType.Wait:
					
			        if (init) {
			            if (AIFWait != null) {
			                if (AIFWait(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
								activeID = -1; // overwrite
			                    return BehaveResult.Failure;
			                }
			            } else if (AIFSWait != null && AIFSWait(sender) == BehaveResult.Failure) {
							activeID = -1; // overwrite
			                return BehaveResult.Failure;
			            }
			        }
			        
			        if (ATFWait != null) {
						BehaveResult result = ATFWait(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFSWait != null) {
						BehaveResult result = ATFSWait(sender);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFPWait != null) {
						BehaveResult result = ATFPWait();
						activeID = -1; // overwrite
						return result;
					}
						
					break;
				
				case ActionType.WalkRandomDir:
					
			        if (init) {
			            if (AIFWalkRandomDir != null) {
			                if (AIFWalkRandomDir(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
								activeID = -1; // overwrite
			                    return BehaveResult.Failure;
			                }
			            } else if (AIFSWalkRandomDir != null && AIFSWalkRandomDir(sender) == BehaveResult.Failure) {
							activeID = -1; // overwrite
			                return BehaveResult.Failure;
			            }
			        }
			        
			        if (ATFWalkRandomDir != null) {
						BehaveResult result = ATFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFSWalkRandomDir != null) {
						BehaveResult result = ATFSWalkRandomDir(sender);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (ATFPWalkRandomDir != null) {
						BehaveResult result = ATFPWalkRandomDir();
						activeID = -1; // overwrite
						return result;
					}
						
					break;
				
				case (ActionType) DecoratorType.Duration:
					
			        if (init) {
			            if (DIFDuration != null) {
			                if (DIFDuration(sender, stringParameter, floatParameter, agent, data) == BehaveResult.Failure) {
								activeID = -1; // overwrite
			                    return BehaveResult.Failure;
			                }
			            } else if (DIFSDuration != null && DIFSDuration(sender) == BehaveResult.Failure) {
							activeID = -1; // overwrite
			                return BehaveResult.Failure;
			            }
			        }
			        
			        if (DTFDuration != null) {
						BehaveResult result = DTFDuration(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (DTFSDuration != null) {
						BehaveResult result = DTFSDuration(sender);
						activeID = -1; // overwrite
						return result;
					}
						
			        if (DTFPDuration != null) {
						BehaveResult result = DTFPDuration();
						activeID = -1; // overwrite
						return result;
					}
						
					break;
					
				
			}

		    // Fallback for nodes without a tick forward and for IDs this tree does not handle.
		    BehaveResult res = agent.Tick(sender, init);
			activeID = -1;
			return res;
		}
		
		/// <summary>
		/// Resets the agent at the specified node ID, ensuring post-reset forwards are applied if necessary.
		/// </summary>
		/// <param name="agent">The <see cref="Behave.Runtime.IAgent"/> instance to reset.</param>
		/// <param name="id">The node ID within this library used to identify the node type of the sender.</param>
		/// <param name="sender">The <see cref="Tree"/> instance that tick this sender.</param>
		/// <param name="stringParameter">The string parameter to populate the forward, if it exists.</param>
		/// <param name="floatParameter">The float parameter to populate the forward, if it exists.</param>
		/// <param name="data">The data that may be used by the batched instance.</param>
		public override void ResetAgent(IAgent agent, Int32 id, Tree sender, string stringParameter, float floatParameter, object data) {
			// As in TickAgent, activeID marks the node only while its reset runs.
			activeID = id;
			
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					if (ARFStop != null) {
						ARFStop(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return;
					}
						
					if (ARFSStop != null) {
						ARFSStop(sender);
						activeID = -1; // overwrite
						return;
					}
						
					// A property reset forward is the property's setter, always called with
					// Success.
					if (ARFPStop != null) {
						ARFPStop(BehaveResult.Success);
						activeID = -1; // overwrite
						return;
					}
						
					break;
					
				case ActionType.Wait:
					
					if (ARFWait != null) {
						ARFWait(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return;
					}
						
					if (ARFSWait != null) {
						ARFSWait(sender);
						activeID = -1; // overwrite
						return;
					}
						
					if (ARFPWait != null) {
						ARFPWait(BehaveResult.Success);
						activeID = -1; // overwrite
						return;
					}
						
					break;
					
				case ActionType.WalkRandomDir:
					
					if (ARFWalkRandomDir != null) {
						ARFWalkRandomDir(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return;
					}
						
					if (ARFSWalkRandomDir != null) {
						ARFSWalkRandomDir(sender);
						activeID = -1; // overwrite
						return;
					}
						
					if (ARFPWalkRandomDir != null) {
						ARFPWalkRandomDir(BehaveResult.Success);
						activeID = -1; // overwrite
						return;
					}
						
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					if (DRFDuration != null) {
						DRFDuration(sender, stringParameter, floatParameter, agent, data);
						activeID = -1; // overwrite
						return;
					}
						
					if (DRFSDuration != null) {
						DRFSDuration(sender);
						activeID = -1; // overwrite
						return;
					}
						
					if (DRFPDuration != null) {
						DRFPDuration(BehaveResult.Success);
						activeID = -1; // overwrite
						return;
					}
						
					break;
					
				
			}
				
			// Fallback for nodes without a reset forward and for IDs this tree does not handle.
			agent.Reset(sender);
			activeID = -1;
		}


		/// <summary>
		/// Registers a specified initializing method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender, string stringParameter, float floatParameter, <see cref="Behave.Runtime.IAgent"/> agent, object data), <c>null</c> to unregister.
		/// </summary>
		public override void SetInitForward(Int32 id, TickForward init) {
			// Registering a non-null init clears the other init variant, so TickAgent never has
			// two to choose from. Passing null clears only this variant.
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					AIFStop = init;
					if (init != null)
						AIFSStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					AIFWait = init;
					if (init != null)
						AIFSWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					AIFWalkRandomDir = init;
					if (init != null)
						AIFSWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DIFDuration = init;
					if (init != null)
						DIFSDuration = null; // Ensure singular implementation
					break;
					
				
				// IDs outside this tree are logged and ignored, not thrown.
				default:
					Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		/// <summary>
		/// Registers a specified ticking method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender, string stringParameter, float floatParameter, <see cref="Behave.Runtime.IAgent"/> agent, object data), <c>null</c> to unregister.
		/// </summary>
		public override void SetTickForward(Int32 id, TickForward tick) {
			// A non-null tick clears both the short and the property variant. Null unregisters
			// only the full form.
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ATFStop = tick;
					if (tick != null)
						ATFSStop = null; // Ensure singular implementation
					if (tick != null)
						ATFPStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ATFWait = tick;
					if (tick != null)
						ATFSWait = null; // Ensure singular implementation
					if (tick != null)
						ATFPWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ATFWalkRandomDir = tick;
					if (tick != null)
						ATFSWalkRandomDir = null; // Ensure singular implementation
					if (tick != null)
						ATFPWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DTFDuration = tick;
					if (tick != null)
						DTFSDuration = null; // Ensure singular implementation
					if (tick != null)
						DTFPDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		/// <summary>
		/// Registers a specified finishing method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender, string stringParameter, float floatParameter, <see cref="Behave.Runtime.IAgent"/> agent, object data), <c>null</c> to unregister.
		/// </summary>
		public override void SetResetForward(Int32 id, ResetForward reset) {
			// The same exclusivity rule applies to reset forwards: a non-null value clears the
			// short and property variants.
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ARFStop = reset;
					if (reset != null)
						ARFSStop = null; // Ensure singular implementation
					if (reset != null)
						ARFPStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ARFWait = reset;
					if (reset != null)
						ARFSWait = null; // Ensure singular implementation
					if (reset != null)
						ARFPWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ARFWalkRandomDir = reset;
					if (reset != null)
						ARFSWalkRandomDir = null; // Ensure singular implementation
					if (reset != null)
						ARFPWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DRFDuration = reset;
					if (reset != null)
						DRFSDuration = null; // Ensure singular implementation
					if (reset != null)
						DRFPDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}


		/// <summary>
		/// Registers a specified short initializing method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender), <c>null</c> to unregister.
		/// </summary>
		public override void SetInitForward(Int32 id, TickForwardShort init) {
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					AIFSStop = init;
					if (init != null)
						AIFStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					AIFSWait = init;
					if (init != null)
						AIFWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					AIFSWalkRandomDir = init;
					if (init != null)
						AIFWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DIFSDuration = init;
					if (init != null)
						DIFDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register init forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		/// <summary>
		/// Registers a specified short ticking method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender), <c>null</c> to unregister.
		/// </summary>
		public override void SetTickForward(Int32 id, TickForwardShort tick) {
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ATFSStop = tick;
					if (tick != null)
						ATFStop = null; // Ensure singular implementation
					if (tick != null)
						ATFPStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ATFSWait = tick;
					if (tick != null)
						ATFWait = null; // Ensure singular implementation
					if (tick != null)
						ATFPWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ATFSWalkRandomDir = tick;
					if (tick != null)
						ATFWalkRandomDir = null; // Ensure singular implementation
					if (tick != null)
						ATFPWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DTFSDuration = tick;
					if (tick != null)
						DTFDuration = null; // Ensure singular implementation
					if (tick != null)
						DTFPDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		/// <summary>
		/// Registers a specified finishing method to the specified node ID; the forward expects signature (<see cref="Behave.Runtime.Tree"/> sender), <c>null</c> to unregister.
		/// </summary>
		public override void SetResetForward(Int32 id, ResetForwardShort reset) {
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ARFSStop = reset;
					if (reset != null)
						ARFStop = null; // Ensure singular implementation
					if (reset != null)
						ARFPStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ARFSWait = reset;
					if (reset != null)
						ARFWait = null; // Ensure singular implementation
					if (reset != null)
						ARFPWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ARFSWalkRandomDir = reset;
					if (reset != null)
						ARFWalkRandomDir = null; // Ensure singular implementation
					if (reset != null)
						ARFPWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DRFSDuration = reset;
					if (reset != null)
						DRFDuration = null; // Ensure singular implementation
					if (reset != null)
						DRFPDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}


		/// <summary>
		/// Registers a specified ticking method to the specified node ID; the forward expects signature (), <c>null</c> to unregister.
		/// </summary>
		public override void SetTickForward(Int32 id, TickForwardProperty tick) {
			// Property tick forwards take no arguments, so sender, parameters and data are not
			// passed to them.
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ATFPStop = tick;
					if (tick != null)
						ATFStop = null; // Ensure singular implementation
					if (tick != null)
						ATFSStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ATFPWait = tick;
					if (tick != null)
						ATFWait = null; // Ensure singular implementation
					if (tick != null)
						ATFSWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ATFPWalkRandomDir = tick;
					if (tick != null)
						ATFWalkRandomDir = null; // Ensure singular implementation
					if (tick != null)
						ATFSWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DTFPDuration = tick;
					if (tick != null)
						DTFDuration = null; // Ensure singular implementation
					if (tick != null)
						DTFSDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register tick forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		/// <summary>
		/// Registers a specified finishing method to the specified node ID; the forward expects signature (), <c>null</c> to unregister.
		/// </summary>
		public override void SetResetForward(Int32 id, ResetForwardProperty reset) {
			switch ((ActionType) id) {
				case ActionType.Stop:
					
					ARFPStop = reset;
					if (reset != null)
						ARFStop = null; // Ensure singular implementation
					if (reset != null)
						ARFSStop = null; // Ensure singular implementation
					break;
					
				case ActionType.Wait:
					
					ARFPWait = reset;
					if (reset != null)
						ARFWait = null; // Ensure singular implementation
					if (reset != null)
						ARFSWait = null; // Ensure singular implementation
					break;
					
				case ActionType.WalkRandomDir:
					
					ARFPWalkRandomDir = reset;
					if (reset != null)
						ARFWalkRandomDir = null; // Ensure singular implementation
					if (reset != null)
						ARFSWalkRandomDir = null; // Ensure singular implementation
					break;
					
				case (ActionType) DecoratorType.Duration:
					
					DRFPDuration = reset;
					if (reset != null)
						DRFDuration = null; // Ensure singular implementation
					if (reset != null)
						DRFSDuration = null; // Ensure singular implementation
					break;
					
				
				default:
					Resources.LogError("Unable to register reset forward for ID " + id + " - IsAction: " + IsAction(id) + ", IsDecorator: " + IsDecorator(id) + ".");
					break;
			}
		}

		#endregion	// Forward Registers
		
		#endregion	Accessors
		
		#region Node Methods

		#region Action StopAction type
		#endregion Action StopAction type
		
		#region Action Wait type
		#endregion Action Wait type
		
		#region Action DanceAction type
		#endregion Action DanceAction type
		
		#region Decorator Duration type
		#endregion Decorator Duration type
		#endregion		// Node Methods

		#region Interleaving Nodes
		#region Decorator Duration interleaving
		#endregion	// Decorator Duration
		#region Action StopAction interleaving
		#endregion	// Action StopAction
		#region Priority PriorityOutput1 interleaving

		/// <summary>
		/// True once the node has been ticked since its last reset. The early return in Reset0
		/// forwards ResetAgent only for nodes that actually started, and repeated resets along the
		/// path become no-ops.
		/// </summary>
		private bool rst0 = false;

		#region Interleaved Methods
		private BehaveResult Tick0(IAgent agent, Tree sender, object data)
		{
			rst0 = true;


		    // 3F reaches the Duration forward as floatParameter. Reset0 passes the same value, so
		    // the reset forward sees the same parameters as the tick.
		    BehaveResult decoratorResult = sender.TickAgent(agent, (Int32) DecoratorTypes.Duration, init0, sender, String.Empty, 3F, data);
			// Recorded after TickAgent returns, so while the forward runs LastTickedDecorator
			// still names the previous node.
			sender.LastTickedDecorator = (Int32) DecoratorTypes.Duration;
			// On decorator Success the child is ticked once more, and its result decides the node.
			switch (decoratorResult) {
				case BehaveResult.Success:
					switch (Tick1(agent, sender, data)) {
						case BehaveResult.Success:
							Reset0(agent, sender, data);
							return BehaveResult.Success;
						case BehaveResult.Failure:
							Reset0(agent, sender, data);
							return BehaveResult.Failure;
						default:
							// Child still running, so the decorator is ticked without init on the
							// next call.
							init0 = false;
							return BehaveResult.Running;
					}
				// Decorator Failure ends the node with Success, and Reset0 resets the child as
				// well.
				case BehaveResult.Failure:
					Reset0(agent, sender, data);
					return BehaveResult.Success;
			}
				
			// While the decorator is Running the child is still ticked. If the child finishes
			// first, only the child is reset and the decorator keeps running, so the walk restarts
			// with init. Example: the walk succeeds on tick 1 while the decorator is Running, so
			// Running is returned; on tick 2 WalkRandomDir is called with init true.
			switch (Tick1(agent, sender, data)) {
				case BehaveResult.Success:
				case BehaveResult.Failure:
					Reset1(agent, sender, data);
					break;
			}			
			init0 = false;
			return BehaveResult.Running;
		}
			
		private void Reset0(IAgent agent, Tree sender, object data)
		{
			if (!rst0)
				return;

			// Back to true so the next run calls the decorator's init forward again.
			init0 = true;
			


			sender.ResetAgent(agent, (Int32) DecoratorTypes.Duration, sender, String.Empty, 3F, data);
			// The child is reset after the decorator, and rst1 skips it if it never ran.
			Reset1(agent, sender, data);
			rst0 = false;
		}
		#endregion	// Priority.PriorityOutput1 Element 1: Decorator Duration
		#region Priority.PriorityOutput1 Element 0

		private bool rst1 = false;

		#region Interleaved Methods
		private BehaveResult Tick1(IAgent agent, Tree sender, object data)
		{
			rst1 = true;


		    // 1F is passed as floatParameter, and Reset1 passes the same value.
		    BehaveResult result = sender.TickAgent(agent, (Int32) ActionTypes.WalkRandomDir, init1, sender, String.Empty, 1F, data);
			sender.LastTickedAction = (Int32) ActionTypes.WalkRandomDir;
			// Any finished result makes the next call re-initialize; Reset1 sets the flag true as
			// well.
			init1 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset1(agent, sender, data);
				return BehaveResult.Success;
			} 
					
			if (result == BehaveResult.Failure) {
				Reset1(agent, sender, data);
				return BehaveResult.Failure;
			}
				

			return BehaveResult.Running;
		}
			
		private void Reset1(IAgent agent, Tree sender, object data)
		{
			if (!rst1)
				return;

			init1 = true;
			

			sender.ResetAgent(agent, (Int32) ActionTypes.WalkRandomDir, sender, String.Empty, 1F, data);
			rst1 = false;
		}
		#endregion	// Interleaved Methods
		#endregion	// Priority.PriorityOutput1 Element 0
		#endregion	// Priority
		#region Sequence Wander interleaving

		/// <summary>
		/// Position in the Wander sequence: 0 is Stop, 1 is Wait.
		/// </summary>
		private int idx2 = 0;
		private bool rst2 = false;

		#region Interleaved Methods
		private BehaveResult Tick2(IAgent agent, Tree sender, object data)
		{
			rst2 = true;


			BehaveResult childResult = BehaveResult.Failure;
			switch (idx2) {
				case 0:
					childResult = Tick3(agent, sender, data);
					break;					
				case 1:
					childResult = Tick4(agent, sender, data);
					break;					
				// An index past the last child counts as a completed sequence.
				default:
					Reset2(agent, sender, data);
					return BehaveResult.Success;
			}				
			switch (childResult) {
				case BehaveResult.Success:
					// A child's Success does not tick the next child in the same call; Running is
					// returned instead. Example: Stop succeeds on tick 1, so idx2 becomes 1 and
					// Running is returned; Wait is first ticked on tick 2 with init4 true. The
					// sequence can succeed on tick 2 at the earliest.
					idx2++;
					if (idx2 >= 2) {
						Reset2(agent, sender, data);
						return BehaveResult.Success;
					}
					break;
				// Any child failure fails the whole sequence, and both children are reset.
				case BehaveResult.Failure:
					Reset2(agent, sender, data);
					return BehaveResult.Failure;
			}			
			return BehaveResult.Running;
		}
			
		private void Reset2(IAgent agent, Tree sender, object data)
		{
			if (!rst2)
				return;

			idx2 = 0;
			

			// Both children are reset; the rst guards skip a child that was never ticked.
			Reset3(agent, sender, data);
				
			Reset4(agent, sender, data);
				
			rst2 = false;
		}
		#endregion
		#region Action StopAction
		private bool rst3 = false;

		#region Interleaved Methods
		private BehaveResult Tick3(IAgent agent, Tree sender, object data)
		{
			rst3 = true;


		    // 0F is passed as floatParameter, and Reset3 passes the same value.
		    BehaveResult result = sender.TickAgent(agent, (Int32) ActionTypes.Stop, init3, sender, String.Empty, 0F, data);
			sender.LastTickedAction = (Int32) ActionTypes.Stop;
			init3 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset3(agent, sender, data);
				return BehaveResult.Success;
			} 
					
			if (result == BehaveResult.Failure) {
				Reset3(agent, sender, data);
				return BehaveResult.Failure;
			}
				

			return BehaveResult.Running;
		}
			
		private void Reset3(IAgent agent, Tree sender, object data)
		{
			if (!rst3)
				return;

			init3 = true;
			

			sender.ResetAgent(agent, (Int32) ActionTypes.Stop, sender, String.Empty, 0F, data);
			rst3 = false;
		}
		#endregion Tick Methods
						
		#endregion	// Action StopAction
		#region Action Wait

		private bool rst4 = false;

		#region Interleaved Methods
		private BehaveResult Tick4(IAgent agent, Tree sender, object data)
		{
			rst4 = true;


		    // 2F is passed as floatParameter, and Reset4 passes the same value.
		    BehaveResult result = sender.TickAgent(agent, (Int32) ActionTypes.Wait, init4, sender, String.Empty, 2F, data);
			sender.LastTickedAction = (Int32) ActionTypes.Wait;
			init4 = result != BehaveResult.Running;
			if (result == BehaveResult.Success) {
				Reset4(agent, sender, data);
				return BehaveResult.Success;
			} 
					
			if (result == BehaveResult.Failure) {
				Reset4(agent, sender, data);
				return BehaveResult.Failure;
			}
				

			return BehaveResult.Running;
		}
			
		private void Reset4(IAgent agent, Tree sender, object data)
		{
			if (!rst4)
				return;

			init4 = true;
			

			sender.ResetAgent(agent, (Int32) ActionTypes.Wait, sender, String.Empty, 2F, data);
			rst4 = false;
		}
		#endregion Tick Methods
						
		#endregion	// Action Wait
		#endregion	// Sequence Wander
		#region Priority Global_Priority interleaving
		/// <summary>
		/// Holds the number of the child tick method, 0 for Tick0 and 2 for Tick2, not a list
		/// position.
		/// </summary>
		private int idx5 = 0;
		private bool rst5 = false;

		#region Interleaved Methods
		private BehaveResult Tick5(IAgent agent, Tree sender, object data)
		{
			rst5 = true;


			// The priority is chosen only on the first tick of a run. While the chosen child is
			// Running, init5 stays false and that branch keeps being ticked, whatever
			// SelectTopPriority would return now.
			if (init5) {
				switch ((PriorityTypes) agent.SelectTopPriority(sender, 0, 1)) {
					case PriorityTypes.PriorityOutput1:
						idx5 = 0;
						break;
					case PriorityTypes.PriorityOutput2:
						idx5 = 2;
						break;
					// Only PriorityOutput1 and PriorityOutput2 have branches in this tree. Any
					// other answer fails the tick without ticking a child and leaves init5 true,
					// so the selection is repeated on the next tick.
					case PriorityTypes.Unknown:
						return BehaveResult.Failure;
					case PriorityTypes.PriorityOutput3:
					case PriorityTypes.Dance:
					default:
						return BehaveResult.Failure;
				}
			}	

			// Starts as Failure, so an idx5 other than 0 or 2 fails the tree and resets it.
			BehaveResult childResult = BehaveResult.Failure;
			switch (idx5) {
				case 0:
					childResult = Tick0(agent, sender, data);
					break;
				case 2:
					childResult = Tick2(agent, sender, data);
					break;
			}				
			switch (childResult) {
				case BehaveResult.Success:
					Reset5(agent, sender, data);
					return BehaveResult.Success;
					
				case BehaveResult.Failure:
					Reset5(agent, sender, data);
					return BehaveResult.Failure;
						
				case BehaveResult.Running:
					init5 = false;
					break;
					
				default:
					return BehaveResult.Failure;
			}	
			return BehaveResult.Running;
		}
			
		private void Reset5(IAgent agent, Tree sender, object data)
		{
			if (!rst5)
				return;
			// The next tick selects the priority again from scratch.
			init5 = true;
			idx5 = 0;
			
			// Both branches are reset; the rst flags limit the ResetAgent calls to the branch that
			// ran.
			Reset0(agent, sender, data);
				
			Reset2(agent, sender, data);
			rst5 = false;
		}
		#endregion
		#endregion	// Priority
		#endregion	// Interleaving Nodes
	}
}
