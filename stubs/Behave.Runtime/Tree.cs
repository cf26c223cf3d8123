// Stand-in for Behave.Runtime.Tree, the base of every tree the Behave compiler emits:
// each member the generated trees override, and Init, which they call for their agent.
namespace Behave.Runtime
{
    public abstract class Tree
    {
        // The runtime's per-agent set-up; the trees themselves keep all state they need.
        protected void Init(IAgent agent)
        {
        }

        public abstract int ActiveContext { get; }
        public abstract float Frequency { get; }
        public abstract int ActiveID { get; }
        public abstract int LastTicked { get; }
        public abstract int LastTickedAction { get; set; }
        public abstract int LastTickedDecorator { get; set; }
        public abstract float LastTickTime { get; }
        public abstract string Name { get; }
        public abstract int ActiveComponent { get; }
        public abstract bool TickInit { get; }
        public abstract int DataSize { get; }
        public abstract bool DebugAvailable { get; }
        public abstract object AssetData { get; }
        public abstract object ActiveAssetComponent { get; }
        public abstract object ActiveReferenceTree { get; }

        public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
        public abstract void Reset(IAgent agent, Tree sender, object data);
        public abstract BehaveResult TickAgent(IAgent agent, int id, bool init, Tree sender, string stringParameter, float floatParameter, object data);
        public abstract void ResetAgent(IAgent agent, int id, Tree sender, string stringParameter, float floatParameter, object data);

        public abstract void SetInitForward(int id, TickForward init);
        public abstract void SetInitForward(int id, TickForwardShort init);
        public abstract void SetTickForward(int id, TickForward tick);
        public abstract void SetTickForward(int id, TickForwardShort tick);
        public abstract void SetTickForward(int id, TickForwardProperty tick);
        public abstract void SetResetForward(int id, ResetForward reset);
        public abstract void SetResetForward(int id, ResetForwardShort reset);
        public abstract void SetResetForward(int id, ResetForwardProperty reset);
        public abstract void ReflectForwards(object target);
        public abstract void ResetForwards();
    }
}
