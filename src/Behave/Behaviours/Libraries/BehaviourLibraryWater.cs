using Behave.Runtime;

public partial class BLBehaviourLibraryWater {

	/// <summary>
	/// Behaviour Library action type ID list.
	/// </summary>
	public enum ActionType {
		
		Unknown				= 0,
		Wait				= 5,
		StopAction			= 3,
		DanceAction			= 11,
	}
	
	/// <summary>
	/// Behaviour Library decorator type ID list.
	/// </summary>
	public enum DecoratorType {
		
		Unknown				= 0,
		Duration			= 14,
		Debug				= 15,
	}
	
	/// <summary>
	/// Behaviour Library priority type ID list.
	/// </summary>
	public enum PriorityType {
		
		Unknown				= -1,
		PriorityOutput1		= 0,
		PriorityOutput2		= 1,
		PriorityOutput3		= 2,
		Dance				= 3,
	}
	
	/// <summary>
	/// Behaviour Library context type ID list.
	/// </summary>
	public enum ContextType {
		
		Unknown				= 0,
		ActionIdle			= 1,
		ActionWander		= 2,
		ActionDance			= 3,
	    ActionPartyDance    = 4
	}
	
	
	/// <summary>
	/// Returns a value indicating if the specified value represents an action ID. 
	/// </summary>
	public static bool IsAction(int id) {
		
		switch ((ActionType) id) {
			case ActionType.Wait:
			case ActionType.StopAction:
			case ActionType.DanceAction:
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns a value indicating if the specified value represents a decorator ID. 
	/// </summary>
	public static bool IsDecorator(int id) {
		
		switch ((DecoratorType) id) {
			case DecoratorType.Duration:
			case DecoratorType.Debug:
				return true;
		}
		
		return false;
	}
}
