/*
 * Checks how a tree hands its nodes to an agent's own methods, called forwards. A ForwardAgent
 * offers methods whose names and signatures match nodes, and each call is logged in Seen.
 * Forwarded nodes never reach IAgent.Tick, so Play records no action for them. The tests then
 * replace a forward by hand, make an init fail, and drop every forward with ResetForwards.
 * Forwards for IDs a tree does not handle are refused, with a line written to Console.Error.
 */
using System.Collections.Generic;
using System.IO;
using Behave.Runtime;
using Xunit;
using TreeType = BLBehaviourLibraryWater.TreeType;
using ActionType = BLBehaviourLibraryWater.ActionType;

public class ForwardTests
{
    private class ForwardAgent : TestAgent
    {
        public readonly List<string> Seen = new List<string>();
        public BehaveResult SeekPlayerInit = BehaveResult.Success;

        /// <summary>
        /// Full tick signature; the log keeps the string and float parameters that the tree passes.
        /// </summary>
        public BehaveResult TickStartAnimationAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
        {
            Seen.Add("StartAnimation " + stringParameter + " " + floatParameter);
            return BehaveResult.Success;
        }

        /// <summary>
        /// Short signature, taking only the sender.
        /// </summary>
        public BehaveResult TickStopAction(Tree sender)
        {
            Seen.Add("Stop");
            return BehaveResult.Success;
        }

        /// <summary>
        /// An init forward; setting SeekPlayerInit to Failure lets a test fail this step.
        /// </summary>
        public BehaveResult InitSeekPlayerAction(Tree sender)
        {
            Seen.Add("init SeekPlayer");
            return SeekPlayerInit;
        }

        /// <summary>
        /// A property doubles as two forwards: the getter is Wait's tick and the setter its reset,
        /// which takes the result Wait ended with.
        /// </summary>
        public BehaveResult WaitAction
        {
            get { Seen.Add("Wait"); return BehaveResult.Success; }
            set { Seen.Add("reset Wait " + value); }
        }
    }

    // SharkBehaviour holds its forwards in named fields, MegalodonBehaviour in the arrays of the trees' base.
    [Theory]
    [InlineData(TreeType.WATER_SharkBehaviour, "SeekPlayer Attack EvadePlayer")]
    [InlineData(TreeType.WATER_MegalodonBehaviour, "SeekPlayer Attack")]
    public void ReflectedAndRegisteredForwardsAreCalled(TreeType type, string untilDeath)
    {
        ForwardAgent agent = new ForwardAgent();
        Tree shark = BLBehaviourLibraryWater.InstantiateTree(type, agent);
        List<string> actions;
        agent.Play(shark, 2, out actions);
        Assert.Empty(actions);
        // Two frames run the start of the wander branch, with each Wait followed by its reset with
        // Success.
        Assert.Equal(new[] { "Stop", "StartAnimation Turn Right 0", "Wait", "reset Wait Success", "StartAnimation Stop Turning Right 0", "Wait", "reset Wait Success" }, agent.Seen);

        int byHand = 0;
        // The cast chooses the property-style delegate; this hand-set forward replaces the
        // reflected TickStopAction.
        shark.SetTickForward((int)ActionType.Stop, (TickForwardProperty)(() => { byHand++; return BehaveResult.Success; }));
        agent.Seen.Clear();
        agent.Play(shark, 1, out actions);
        Assert.Equal(1, byHand);
        Assert.DoesNotContain("Stop", agent.Seen);

        agent.SeekPlayerInit = BehaveResult.Failure;
        agent.Distance = 10f;
        agent.Play(shark, 3, out actions);
        Assert.Empty(actions);
        // With a failing init, SeekPlayer's tick never reaches the agent; three frames call the
        // init twice.
        Assert.Equal(2, agent.Seen.FindAll(call => call == "init SeekPlayer").Count);

        // Without forwards every node, decorators too, reaches IAgent.Tick, which lets it succeed: the rest of the tree runs through.
        shark.ResetForwards();
        agent.Seen.Clear();
        // The shark needs nine frames and the megalodon eight.
        string[] expected = (untilDeath + " Stop DieEffect NotifyDeath AdjustExperience Wait Destroy").Split(' ');
        Assert.Equal(BehaveResult.Success, agent.Play(shark, expected.Length, out actions));
        Assert.Equal(expected, actions);
        Assert.Empty(agent.Seen);
        // Still one, so ResetForwards also removed the forward set by hand.
        Assert.Equal(1, byHand);
    }

    [Fact]
    public void ForwardsForAnIdTheTreeDoesNotHandleAreRefused()
    {
        // The refusals are written to Console.Error; the old writer is put back in finally so that
        // later tests are not captured.
        TextWriter error = System.Console.Error;
        StringWriter log = new StringWriter();
        System.Console.SetError(log);
        try
        {
            TestAgent agent = new TestAgent();
            Tree shark = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkBehaviour, agent);
            Tree chase = BLBehaviourLibraryWater.InstantiateTree(TreeType.WATER_SharkChase, agent);
            shark.SetTickForward(13, (TickForwardShort)(sender => BehaveResult.Failure));
            // 10 is an action but the chase tree does not handle it, so it is refused even though
            // IsAction is True.
            chase.SetInitForward(10, (TickForwardShort)(sender => BehaveResult.Failure));
            chase.SetResetForward(20, (ResetForwardProperty)(value => { }));
            Assert.Equal(
                "Unable to register tick forward for ID 13 - IsAction: False, IsDecorator: False.\n" +
                "Unable to register init forward for ID 10 - IsAction: True, IsDecorator: False.\n" +
                "Unable to register reset forward for ID 20 - IsAction: False, IsDecorator: False.\n",
                log.ToString().Replace("\r\n", "\n"));
            List<string> actions;
            // Refused forwards leave nothing installed, so chase still reaches the agent.
            Assert.Equal(BehaveResult.Success, agent.Play(chase, 2, out actions));
            Assert.Equal(new[] { "SeekPlayer", "Attack" }, actions);
        }
        finally
        {
            System.Console.SetError(error);
        }
    }
}
