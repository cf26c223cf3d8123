using System;
using System.Reflection;
using Behave.Runtime;

public partial class BLBehaviourLibraryWater {

	/// <summary>
	/// Parameter order matches the call TickAgent makes on a full forward: sender, stringParameter,
	/// floatParameter, agent, data. The lookup only matches this exact order.
	/// </summary>
	private static readonly System.Type[] FullSignature = { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) };
	private static readonly System.Type[] ShortSignature = { typeof(Tree) };

	/// <summary>
	/// Registers on the tree the forwards the target offers for one node type ID: the public instance methods
	/// <c>Init{Name}</c>, <c>Tick{Name}</c> and <c>Reset{Name}</c>, where Name is the node type's name plus
	/// <c>Action</c> or <c>Decorator</c>, full signature first, then (Tree); a <see cref="BehaveResult"/> property
	/// <c>{Name}</c> gives the tick (getter) and reset (setter) forwards not found as methods.
	/// </summary>
	internal static void ReflectForwards(Tree tree, object target, int id) {
		
		// An ID with no named enum member formats as its number, so no method or property name can
		// match it.
		string name = IsAction(id) ? ((ActionType) id) + "Action" : ((DecoratorType) id) + "Decorator";
		System.Type targetType = target.GetType();
		bool initShort, tickShort, resetShort;
		MethodInfo init = FindForward(targetType, "Init" + name, typeof(BehaveResult), out initShort);
		MethodInfo tick = FindForward(targetType, "Tick" + name, typeof(BehaveResult), out tickShort);
		MethodInfo reset = FindForward(targetType, "Reset" + name, typeof(void), out resetShort);
		PropertyInfo property = targetType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance, null, typeof(BehaveResult), System.Type.EmptyTypes, null);
		
		// Init has no property fallback, unlike tick and reset.
		if (init != null) {
			if (initShort)
				tree.SetInitForward(id, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, init));
			else
				tree.SetInitForward(id, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, init));
		}
		if (tick != null) {
			if (tickShort)
				tree.SetTickForward(id, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, tick));
			else
				tree.SetTickForward(id, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, tick));
		} else if (property != null && property.GetGetMethod() != null) {
			// Only reached when no tick method matched, so a method always wins over the property
			// getter.
			tree.SetTickForward(id, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, property.GetGetMethod()));
		}
		if (reset != null) {
			if (resetShort)
				tree.SetResetForward(id, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, reset));
			else
				tree.SetResetForward(id, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, reset));
		} else if (property != null && property.GetSetMethod() != null) {
			// The setter takes a BehaveResult, and ResetAgent always passes it Success.
			tree.SetResetForward(id, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, property.GetSetMethod()));
		}
	}
	
	/// <summary>
	/// Returns the public instance method of that name and return type, full signature first, then (Tree).
	/// </summary>
	private static MethodInfo FindForward(System.Type targetType, string name, System.Type returnType, out bool isShort) {
		
		isShort = false;
		MethodInfo method = targetType.GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, FullSignature, null);
		// GetMethod matches parameters but not the return type, so the return type is checked
		// here.
		if (method != null && method.ReturnType == returnType)
			return method;
		method = targetType.GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, ShortSignature, null);
		// A full-signature method with the wrong return type does not block this short lookup.
		isShort = method != null && method.ReturnType == returnType;
		return isShort ? method : null;
	}
}
