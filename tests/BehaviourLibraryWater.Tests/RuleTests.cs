/*
 * Checks the tree rules the creatures rely on: how decorators, sequences and priority selectors
 * act on their children's results, and what a tree reports about the node being ticked. Results
 * are steered through TestAgent.Answers or a Priority the trees do not offer. The last test shows
 * that subtrees called from a root go through the root's forwards.
 */
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;
using TreeType = BLBehaviourLibraryWater.TreeType;
using ActionType = BLBehaviourLibraryWater.ActionType;
using DecoratorType = BLBehaviourLibraryWater.DecoratorType;

public class RuleTests
{
    [Fact]
    public void DecoratorsSkipRepeatOrPassOnTheirChild()
    {
        TestAgent agent = new TestAgent();
        Tree duck = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_DuckBehaviour, agent);
        List<string> actions;
        Assert.Equal(BehaveResult.Running, agent.Play(duck, 5, out actions));
        // In five frames StartAnimation and WalkRandomDir alternate while the range decorator
        // keeps answering Running.
        Assert.Equal(new[] { "StartAnimation", "WalkRandomDir", "StartAnimation", "WalkRandomDir", "StartAnimation" }, actions);

        agent.Answers[(int)DecoratorType.WhilePlayerNotInRange] = BehaveResult.Failure;
        // A failing range decorator ends the duck in Success without asking any action.
        Assert.Equal(BehaveResult.Success, agent.Play(duck, 2, out actions));
        Assert.Empty(actions);

        agent.Answers[(int)DecoratorType.WhilePlayerNotInRange] = BehaveResult.Success;
        agent.Answers[(int)ActionType.StartAnimation] = BehaveResult.Failure;
        // With the decorator back to Success, a failing StartAnimation fails the whole tree in its
        // first frame.
        Assert.Equal(BehaveResult.Failure, agent.Play(duck, 1, out actions));
        Assert.Equal(new[] { "StartAnimation" }, actions);
    }

    [Fact]
    public void SequenceStopsAtAFailingChildAndARootStartsAgainFromItsFirstNode()
    {
        TestAgent agent = new TestAgent();
        agent.Answers[(int)ActionType.DieEffect] = BehaveResult.Failure;
        Tree death = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkDeath, agent);
        List<string> actions;
        Assert.Equal(BehaveResult.Failure, agent.Play(death, 2, out actions));
        Assert.Equal(new[] { "Stop", "DieEffect" }, actions);
        // After the failure, the next frame starts again from Stop rather than retrying DieEffect.
        agent.Play(death, 1, out actions);
        Assert.Equal(new[] { "Stop" }, actions);
    }

    [Fact]
    public void PrioritySelectorFailsOnAnIdItDoesNotOffer()
    {
        foreach (TreeType wander in new[] { TreeType.WATER_SharkWander, TreeType.WATER_DuckWander, TreeType.WATER_FishWander, TreeType.WATER_NoAnimationWander })
        {
            // 7 is past the offered IDs, so SelectTopPriority returns 7 itself, an ID that no
            // selector offers.
            TestAgent agent = new TestAgent { Priority = 7 };
            List<string> actions;
            Assert.Equal(BehaveResult.Failure, agent.Play(BLBehaviourLibraryWater.InstantiateTree(wander, agent), 1, out actions));
            Assert.Empty(actions);
        }
    }

    private class WaitingAgent : TestAgent
    {
        public readonly List<string> Seen = new List<string>();

        public BehaveResult TickWaitAction(Tree sender)
        {
            Seen.Add(sender.ActiveID + " " + sender.TickInit);
            // Running on the first call and Success after that, so Wait takes two frames.
            return Seen.Count < 2 ? BehaveResult.Running : BehaveResult.Success;
        }
    }

    [Fact]
    public void TreeTellsTheNodeThatRunsAndTheLastOnesTicked()
    {
        WaitingAgent agent = new WaitingAgent();
        Tree death = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkDeath, agent);
        List<string> actions;
        agent.Play(death, 6, out actions);
        // TickInit is True on Wait's first tick and False on its Running follow-up; with the extra
        // frame, six frames end on Wait, before Destroy.
        Assert.Equal(new[] { "5 True", "5 False" }, agent.Seen);
        Assert.Equal((int)ActionType.Wait, death.LastTickedAction);
        // -1 once the frame is over and no node is active.
        Assert.Equal(-1, death.ActiveID);

        Tree shark = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkBehaviour, agent);
        // The same agent is reused; Seen now holds two entries, so any Wait here succeeds at once.
        agent.Play(shark, 1, out actions);
        Assert.Equal((int)DecoratorType.WhilePlayerNotInRange, shark.LastTickedDecorator);
        Assert.Equal((int)ActionType.Wait, shark.LastTickedAction);
    }

    [Fact]
    public void ReferencedTreesReachTheAgentThroughTheRootsForwards()
    {
        foreach (TreeType root in new[] { TreeType.WATER_SharkBehaviour, TreeType.WATER_DuckBehaviour })
        {
            TestAgent agent = new TestAgent();
            Tree tree = BLBehaviourLibraryWater.InstantiateTree(root, agent);
            List<Tree> senders = new List<Tree>();
            // A forward set on the root handles StartAnimation wherever it comes from in the
            // referenced trees.
            tree.SetTickForward((int)ActionType.StartAnimation, (TickForwardShort)(sender => { senders.Add(sender); return BehaveResult.Success; }));
            List<string> actions;
            agent.Play(tree, 2, out actions);
            Assert.NotEmpty(senders);
            // Every call, from a subtree too, has the root itself as its sender.
            Assert.All(senders, sender => Assert.Same(tree, sender));
            Assert.DoesNotContain("StartAnimation", actions);
        }
    }
}
