/*
 * Checks each creature's behaviour tree by the actions it asks of a TestAgent over a set number of
 * frames, moving the agent between far and near and lowering its health. WanderThenNear runs the
 * far part first and checks it against the wander tree played alone, then returns what the near
 * frames asked. The near or dying part of a whole tree is then compared with the subtree played
 * alone on a fresh agent. Each agent keeps its distance and health across Play calls, so the order
 * of the steps in each test matters.
 */
using System.Collections.Generic;
using Behave.Runtime;
using Xunit;
using TreeType = BLBehaviourLibraryWater.TreeType;
using PriorityType = BLBehaviourLibraryWater.PriorityType;

public class CreatureTests
{
    private static readonly string[] Chase = { "SeekPlayer", "Attack", "SeekPlayer", "Attack" };
    /// <summary>
    /// Six actions; a whole tree takes seven frames to run through them and end in Success, while
    /// the death tree alone takes six.
    /// </summary>
    private static readonly string[] Death = { "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Wait", "Destroy" };

    // Far for four frames, then near for five: returns what was asked near, having checked the far part against the wander tree.
    private static List<string> WanderThenNear(TestAgent agent, Tree tree, TreeType wander)
    {
        List<string> actions;
        Assert.Equal(BehaveResult.Running, agent.Play(tree, 4, out actions));
        Assert.NotEmpty(actions);
        // A fresh agent keeps the default distance of 40, so the wander tree alone shows what the
        // far frames should ask.
        Assert.Equal(new TestAgent().Play(wander, 4), actions);
        // At 10 the tree's range decorators switch to the near branch, which the default 40 does
        // not trigger.
        agent.Distance = 10f;
        agent.Play(tree, 5, out actions);
        return actions;
    }

    // Picks SharkWander's first branch, then its Dance branch over Idle.
    private class DancingAgent : TestAgent
    {
        public override int SelectTopPriority(Tree sender, params int[] IDs)
        {
            // Action lists record only names and not string parameters, so this branch asks the
            // same names as Idle does.
            return IDs[0] == (int)PriorityType.Idle ? (int)PriorityType.Dance : IDs[0];
        }
    }

    [Fact]
    public void SharkWandersChasesEvadesAndDies()
    {
        TestAgent agent = new TestAgent();
        Tree shark = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkBehaviour, agent);
        List<string> actions;
        // Five near frames yield the four Chase actions.
        Assert.Equal(Chase, WanderThenNear(agent, shark, TreeType.WATER_SharkWander));
        agent.Health = 0.05f;
        // At 0.05 health the shark leaves the chase, and three frames give two EvadePlayer
        // actions.
        agent.Play(shark, 3, out actions);
        Assert.Equal(new[] { "EvadePlayer", "EvadePlayer" }, actions);
        agent.Health = 0f;
        Assert.Equal(BehaveResult.Success, agent.Play(shark, 7, out actions));
        Assert.Equal(Death, actions);

        Assert.Equal(new[] { "SeekPlayer", "Attack" }, new TestAgent().Play(TreeType.WATER_SharkChase, 2));
        Assert.Equal(Death, new TestAgent().Play(TreeType.WATER_SharkDeath, 6));
        Assert.Equal(new[] { "EvadePlayer" }, new TestAgent().Play(TreeType.WATER_SharkEvade, 1));

        // Dancing turns left as idling turns right, in as many frames.
        DancingAgent dancer = new DancingAgent();
        Assert.Equal(BehaveResult.Success, dancer.Play(BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkWander, dancer), 2, out actions));
        // Compared by name only, the Dance branch matches the default branch played on a plain
        // agent.
        Assert.Equal(new TestAgent().Play(TreeType.WATER_SharkWander, 2), actions);
    }

    /// <summary>
    /// The behaviour tree's five near frames must ask the same actions as four frames of the evade
    /// tree alone, and the evade tree's first two frames must match the evading list.
    /// </summary>
    private static void WandersFarAndEvadesNear(TreeType behaviour, TreeType wander, TreeType evade, string[] evading)
    {
        TestAgent agent = new TestAgent();
        Tree tree = BLBehaviourLibraryWater.InstantiateTree(behaviour, agent);
        List<string> near = WanderThenNear(agent, tree, wander);
        Assert.Equal(evading, new TestAgent().Play(evade, 2));
        Assert.Equal(new TestAgent().Play(evade, 4), near);
    }

    [Fact]
    public void DuckWandersFarAndEvadesNear()
    {
        WandersFarAndEvadesNear(TreeType.WATER_DuckBehaviour, TreeType.WATER_DuckWander, TreeType.WATER_DuckEvade, new[] { "StartAnimation", "EvadePlayer" });
    }

    [Fact]
    public void FishWandersFarAndEvadesNear()
    {
        WandersFarAndEvadesNear(TreeType.WATER_FishBehaviour, TreeType.WATER_FishWander, TreeType.WATER_FishEvade, new[] { "StartAnimation", "EvadePlayer" });
    }

    [Fact]
    public void NoAnimationWandersFarAndEvadesNearWithoutAnimation()
    {
        WandersFarAndEvadesNear(TreeType.WATER_NoAnimation, TreeType.WATER_NoAnimationWander, TreeType.WATER_NoAnimationEvade, new[] { "EvadePlayer", "EvadePlayer" });
        // Priority 0 and then 1 pick the first and the second offered branch; neither asks for an
        // animation in six frames.
        for (int priority = 0; priority < 2; priority++)
        {
            TestAgent agent = new TestAgent { Priority = priority };
            Assert.DoesNotContain("StartAnimation", agent.Play(TreeType.WATER_NoAnimationWander, 6));
        }
    }

    [Fact]
    public void MegalodonWandersChasesWhateverItsHealthAndDies()
    {
        TestAgent agent = new TestAgent();
        Tree megalodon = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_MegalodonBehaviour, agent);
        List<string> actions;
        Assert.Equal(Chase, WanderThenNear(agent, megalodon, TreeType.WATER_SharkWander));
        agent.Health = 0.05f;
        // Unlike the shark, the megalodon at 0.05 health keeps seeking and attacking.
        agent.Play(megalodon, 2, out actions);
        Assert.Equal(new[] { "SeekPlayer", "Attack" }, actions);
        agent.Health = 0f;
        Assert.Equal(BehaveResult.Success, agent.Play(megalodon, 7, out actions));
        Assert.Equal(Death, actions);
    }
}
