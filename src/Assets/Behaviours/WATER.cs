/*
 * Maps the water behaviour library's tree kinds to their tree classes and back, and sorts numeric
 * ids into actions or decorators. InstantiateTree builds a new tree for an agent from a TreeType.
 * Type recovers the TreeType from an existing tree, so both methods must be kept in step when a
 * tree kind is added. Action and decorator ids share one numbered space, which IsAction and
 * IsDecorator split by fixed bounds.
 */
using Behave.Runtime;

//<content name="BehaviourLibraryWater">
public partial class BLBehaviourLibraryWater
{
	/// <summary>
	/// Action ids run from 1 to 13 and decorator ids continue from 14, so one int identifies either
	/// kind without overlap.
	/// </summary>
	public enum ActionType
	{
		StartAnimation  = 1,
		SeekPlayer      = 2,
		Stop            = 3,
		Attack          = 4,
		Wait            = 5,
		DieEffect       = 6,
		NotifyDeath     = 7,
		AdjustExperience = 8,
		Destroy         = 9,
		EvadePlayer     = 10,
		WalkRandomDir   = 11,
		RandomRotate    = 12,
		Unknown         = 13
	};
	
	/// <summary>
	/// Numbered to follow ActionType; changing these values means changing the bounds checked in
	/// IsDecorator.
	/// </summary>
	public enum DecoratorType
	{
		Duration             = 14,
		WhileAlive           = 15,
		WhilePlayerNotInRange = 16,
		WhilePlayerInRange   = 17,
		WhileHealth          = 18,
		WhileNotHealth       = 19,
		Unknown              = 20,
	}
	
	/// <summary>
	/// Holds only Unknown, so this library defines no contexts.
	/// </summary>
	public enum ContextType
	{
		Unknown			= 0
	};
	
	public enum PriorityType
	{
		PriorityOutput1	= 0,
		PriorityOutput2	= 1,
		PriorityOutput3	= 2,
		Idle			= 3,
		Dance			= 4,
		Unknown			= 5
	};
	
	/// <summary>
	/// Each value matches the t(n) index in the tree class name that InstantiateTree creates and
	/// Type tests for.
	/// </summary>
	public enum TreeType
	{
		WATER_SharkChase	= 0,
		WATER_SharkDeath	= 1,
		WATER_SharkEvade	= 2,
		WATER_SharkWander	= 3,
		WATER_SharkBehaviour	= 4,
		WATER_DuckBehaviour	= 5,
		WATER_DuckWander	= 6,
		WATER_DuckEvade	= 7,
		WATER_FishEvade	= 8,
		WATER_FishBehaviour	= 9,
		WATER_FishWander	= 10,
		WATER_NoAnimation	= 11,
		WATER_NoAnimationEvade	= 12,
		WATER_NoAnimationWander	= 13,
		WATER_MegalodonBehaviour	= 14,
		Unknown	= 15
	};


	public static Behave.Runtime.Tree InstantiateTree(TreeType treeType, IAgent agent)
	{
		// Each call builds a fresh tree bound to the given agent, so two calls with the same type
		// give separate instances.
		switch (treeType)
		{
			case TreeType.WATER_SharkChase:	// [c(0)t(0)]
				return new BTBehaviourLibraryWaterC0T0(agent);
			case TreeType.WATER_SharkDeath:	// [c(0)t(1)]
				return new BTBehaviourLibraryWaterC0T1(agent);
			case TreeType.WATER_SharkEvade:	// [c(0)t(2)]
				return new BTBehaviourLibraryWaterC0T2(agent);
			case TreeType.WATER_SharkWander:	// [c(0)t(3)]
				return new BTBehaviourLibraryWaterC0T3(agent);
			case TreeType.WATER_SharkBehaviour:	// [c(0)t(4)]
				return new BTBehaviourLibraryWaterC0T4(agent);
			case TreeType.WATER_DuckBehaviour:	// [c(0)t(5)]
				return new BTBehaviourLibraryWaterC0T5(agent);
			case TreeType.WATER_DuckWander:	// [c(0)t(6)]
				return new BTBehaviourLibraryWaterC0T6(agent);
			case TreeType.WATER_DuckEvade:	// [c(0)t(7)]
				return new BTBehaviourLibraryWaterC0T7(agent);
			case TreeType.WATER_FishEvade:	// [c(0)t(8)]
				return new BTBehaviourLibraryWaterC0T8(agent);
			case TreeType.WATER_FishBehaviour:	// [c(0)t(9)]
				return new BTBehaviourLibraryWaterC0T9(agent);
			case TreeType.WATER_FishWander:	// [c(0)t(10)]
				return new BTBehaviourLibraryWaterC0T10(agent);
			case TreeType.WATER_NoAnimation:	// [c(0)t(11)]
				return new BTBehaviourLibraryWaterC0T11(agent);
			case TreeType.WATER_NoAnimationEvade:	// [c(0)t(12)]
				return new BTBehaviourLibraryWaterC0T12(agent);
			case TreeType.WATER_NoAnimationWander:	// [c(0)t(13)]
				return new BTBehaviourLibraryWaterC0T13(agent);
			case TreeType.WATER_MegalodonBehaviour:	// [c(0)t(14)]
				return new BTBehaviourLibraryWaterC0T14(agent);
			// TreeType.Unknown, and any int cast to TreeType outside 0 to 14, yields null, so
			// callers must check the result before using it.
			default:
				return null;
		}
	}

	public static TreeType Type(Behave.Runtime.Tree tree)
	{
		// A null tree fails every is test and falls through to TreeType.Unknown, as does any tree
		// class not listed here.
		if (tree is BTBehaviourLibraryWaterC0T0)
			return TreeType.WATER_SharkChase;	// [c(0)t(0)]
		if (tree is BTBehaviourLibraryWaterC0T1)
			return TreeType.WATER_SharkDeath;	// [c(0)t(1)]
		if (tree is BTBehaviourLibraryWaterC0T2)
			return TreeType.WATER_SharkEvade;	// [c(0)t(2)]
		if (tree is BTBehaviourLibraryWaterC0T3)
			return TreeType.WATER_SharkWander;	// [c(0)t(3)]
		if (tree is BTBehaviourLibraryWaterC0T4)
			return TreeType.WATER_SharkBehaviour;	// [c(0)t(4)]
		if (tree is BTBehaviourLibraryWaterC0T5)
			return TreeType.WATER_DuckBehaviour;	// [c(0)t(5)]
		if (tree is BTBehaviourLibraryWaterC0T6)
			return TreeType.WATER_DuckWander;	// [c(0)t(6)]
		if (tree is BTBehaviourLibraryWaterC0T7)
			return TreeType.WATER_DuckEvade;	// [c(0)t(7)]
		if (tree is BTBehaviourLibraryWaterC0T8)
			return TreeType.WATER_FishEvade;	// [c(0)t(8)]
		if (tree is BTBehaviourLibraryWaterC0T9)
			return TreeType.WATER_FishBehaviour;	// [c(0)t(9)]
		if (tree is BTBehaviourLibraryWaterC0T10)
			return TreeType.WATER_FishWander;	// [c(0)t(10)]
		if (tree is BTBehaviourLibraryWaterC0T11)
			return TreeType.WATER_NoAnimation;	// [c(0)t(11)]
		if (tree is BTBehaviourLibraryWaterC0T12)
			return TreeType.WATER_NoAnimationEvade;	// [c(0)t(12)]
		if (tree is BTBehaviourLibraryWaterC0T13)
			return TreeType.WATER_NoAnimationWander;	// [c(0)t(13)]
		if (tree is BTBehaviourLibraryWaterC0T14)
			return TreeType.WATER_MegalodonBehaviour;	// [c(0)t(14)]
		return TreeType.Unknown;
	}

	public static bool IsAction(int id)
	{
		// Accepts 1 through 12, so ActionType.Unknown (13) does not count as an action. For
		// example, id 12 (RandomRotate) gives true and 13 gives false.
		return id >= 1 && id < 13;
	}

	public static bool IsDecorator(int id)
	{
		// Accepts 14 through 19, leaving out DecoratorType.Unknown (20). For example, 19
		// (WhileNotHealth) gives true, while 13 and 20 give false.
		return id >= 14 && id < 20;
	}
}
//</content>
