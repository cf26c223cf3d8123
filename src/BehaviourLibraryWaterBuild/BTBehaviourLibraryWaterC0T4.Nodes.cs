/*
 * Runs a fixed behaviour tree as hand-written tick and reset methods. Tick0 is a two-step
 * sequence: first the decorator chain under Tick1, then the referenced tree ref8. The decorator
 * nodes Tick1, Tick3, Tick4, Tick6 and Tick7 ask sender.TickAgent whether decorators 15 to 19 let
 * their single child run, and Tick2 and Tick5 are nested two-step sequences, so control flows
 * 0→1→2→(3→9, 4→5→(6→10, 7→11)). Tick8 to Tick11 delegate to other trees and copy their active
 * context into activeContext. Each node keeps an rstN flag that its TickN sets and its ResetN
 * clears, plus an idxN cursor (sequences) or an initN flag (decorators).
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryWaterC0T4 : Tree
{
    /// <summary>
    /// Sets each listed A- and D-prefixed field back to null. None of the tick or reset methods
    /// below read these fields, so this does not touch the idx, init or rst state they keep.
    /// </summary>
    public override void ResetForwards()
    {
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
        AIFDieEffect = null;
        AIFSDieEffect = null;
        ATFDieEffect = null;
        ATFSDieEffect = null;
        ATFPDieEffect = null;
        ARFDieEffect = null;
        ARFSDieEffect = null;
        ARFPDieEffect = null;
        AIFNotifyDeath = null;
        AIFSNotifyDeath = null;
        ATFNotifyDeath = null;
        ATFSNotifyDeath = null;
        ATFPNotifyDeath = null;
        ARFNotifyDeath = null;
        ARFSNotifyDeath = null;
        ARFPNotifyDeath = null;
        AIFAdjustExperience = null;
        AIFSAdjustExperience = null;
        ATFAdjustExperience = null;
        ATFSAdjustExperience = null;
        ATFPAdjustExperience = null;
        ARFAdjustExperience = null;
        ARFSAdjustExperience = null;
        ARFPAdjustExperience = null;
        AIFDestroy = null;
        AIFSDestroy = null;
        ATFDestroy = null;
        ATFSDestroy = null;
        ATFPDestroy = null;
        ARFDestroy = null;
        ARFSDestroy = null;
        ARFPDestroy = null;
        AIFStartAnimation = null;
        AIFSStartAnimation = null;
        ATFStartAnimation = null;
        ATFSStartAnimation = null;
        ATFPStartAnimation = null;
        ARFStartAnimation = null;
        ARFSStartAnimation = null;
        ARFPStartAnimation = null;
        AIFWalkRandomDir = null;
        AIFSWalkRandomDir = null;
        ATFWalkRandomDir = null;
        ATFSWalkRandomDir = null;
        ATFPWalkRandomDir = null;
        ARFWalkRandomDir = null;
        ARFSWalkRandomDir = null;
        ARFPWalkRandomDir = null;
        AIFRandomRotate = null;
        AIFSRandomRotate = null;
        ATFRandomRotate = null;
        ATFSRandomRotate = null;
        ATFPRandomRotate = null;
        ARFRandomRotate = null;
        ARFSRandomRotate = null;
        ARFPRandomRotate = null;
        AIFSeekPlayer = null;
        AIFSSeekPlayer = null;
        ATFSeekPlayer = null;
        ATFSSeekPlayer = null;
        ATFPSeekPlayer = null;
        ARFSeekPlayer = null;
        ARFSSeekPlayer = null;
        ARFPSeekPlayer = null;
        AIFAttack = null;
        AIFSAttack = null;
        ATFAttack = null;
        ATFSAttack = null;
        ATFPAttack = null;
        ARFAttack = null;
        ARFSAttack = null;
        ARFPAttack = null;
        AIFEvadePlayer = null;
        AIFSEvadePlayer = null;
        ATFEvadePlayer = null;
        ATFSEvadePlayer = null;
        ATFPEvadePlayer = null;
        ARFEvadePlayer = null;
        ARFSEvadePlayer = null;
        ARFPEvadePlayer = null;
        DIFDuration = null;
        DIFSDuration = null;
        DTFDuration = null;
        DTFSDuration = null;
        DTFPDuration = null;
        DRFDuration = null;
        DRFSDuration = null;
        DRFPDuration = null;
        DIFWhileAlive = null;
        DIFSWhileAlive = null;
        DTFWhileAlive = null;
        DTFSWhileAlive = null;
        DTFPWhileAlive = null;
        DRFWhileAlive = null;
        DRFSWhileAlive = null;
        DRFPWhileAlive = null;
        DIFWhilePlayerNotInRange = null;
        DIFSWhilePlayerNotInRange = null;
        DTFWhilePlayerNotInRange = null;
        DTFSWhilePlayerNotInRange = null;
        DTFPWhilePlayerNotInRange = null;
        DRFWhilePlayerNotInRange = null;
        DRFSWhilePlayerNotInRange = null;
        DRFPWhilePlayerNotInRange = null;
        DIFWhilePlayerInRange = null;
        DIFSWhilePlayerInRange = null;
        DTFWhilePlayerInRange = null;
        DTFSWhilePlayerInRange = null;
        DTFPWhilePlayerInRange = null;
        DRFWhilePlayerInRange = null;
        DRFSWhilePlayerInRange = null;
        DRFPWhilePlayerInRange = null;
        DIFWhileHealth = null;
        DIFSWhileHealth = null;
        DTFWhileHealth = null;
        DTFSWhileHealth = null;
        DTFPWhileHealth = null;
        DRFWhileHealth = null;
        DRFSWhileHealth = null;
        DRFPWhileHealth = null;
        DIFWhileNotHealth = null;
        DIFSWhileNotHealth = null;
        DTFWhileNotHealth = null;
        DTFSWhileNotHealth = null;
        DTFPWhileNotHealth = null;
        DRFWhileNotHealth = null;
        DRFSWhileNotHealth = null;
        DRFPWhileNotHealth = null;
    }

    /// <summary>
    /// Sequence over Tick1 then Tick8, tracked by the cursor idx0. Only one child is ticked per
    /// call. When Tick1 succeeds, the cursor advances and the call returns Running, so Tick8 first
    /// runs on the next call. Trace: call one has idx0=0; Tick1 returns Success, so idx0=1 and the
    /// result is Running. Call two ticks Tick8, which returns Success, so idx0=2, Reset0 runs and
    /// the result is Success. A Failure from either child resets the whole sequence and fails at
    /// once.
    /// </summary>
    private BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marks the node as ticked so that Reset0 does real work; without this, Reset0 returns
        // early and leaves idx0 and the children's state as they are.
        rst0 = true;
        BehaveResult childResult;
        switch (this.idx0)
        {
        case 0:
            childResult = Tick1(agent, sender, data);
            break;
        case 1:
            childResult = Tick8(agent, sender, data);
            break;
        // A cursor of 2 or more means the sequence has already finished, so it is rewound and
        // reported as Success.
        default:
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            this.idx0++;
            // There are two children, so reaching 2 means both have succeeded in order.
            if (this.idx0 >= 2)
            {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
        // A Running child leaves idx0 unchanged, so the same child is ticked again on the next
        // call.
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds the cursor and resets both children, but only if Tick0 ran since the last reset.
    /// Children use the same guard, so repeated resets after the first do nothing.
    /// </summary>
    private void Reset0(IAgent agent, Tree sender, object data)
    {
        if (!rst0) { return; }
        this.idx0 = 0;
        Reset1(agent, sender, data);
        Reset8(agent, sender, data);
        // Cleared after the children are reset, so later Reset0 calls are no-ops until Tick0 runs
        // again.
        rst0 = false;
    }

    /// <summary>
    /// Decorator node. sender.TickAgent evaluates decorator 15 with parameter 0f, passing init1,
    /// which is true only on the first call after a reset. Success lets Tick2 run and passes its
    /// result through. Failure skips the child and reports Success. Running still ticks Tick2 but
    /// always reports Running, resetting Tick2 if it finished so it can start over on the next
    /// call.
    /// </summary>
    private BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult decoratorResult = sender.TickAgent(agent, 15, init1, sender, string.Empty, 0f, data);
        // Set on sender after every evaluation. After a full tick, sender therefore holds the last
        // decorator evaluated in call order, for example 16 when Tick2 then ticks Tick3.
        sender.LastTickedDecorator = 15;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick2(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset1(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset1(agent, sender, data);
                return BehaveResult.Failure;
            default:
                // The decorator has now been evaluated once, so later calls pass false until
                // Reset1 sets init1 back to true.
                init1 = false;
                return BehaveResult.Running;
            }
        // A failing decorator counts as Success, not Failure, so a blocked branch lets the parent
        // sequence move on instead of aborting it.
        case BehaveResult.Failure:
            Reset1(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick2(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
                break;
            }
            // Only Tick2 is reset in this branch, not Reset1. Decorator 15 keeps its non-init
            // state and is not sent ResetAgent while it keeps reporting Running.
            init1 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Puts init1 back to true, then calls ResetAgent for decorator 15 with the same 0f parameter
    /// used when ticking. Finally it resets the child sequence Tick2.
    /// </summary>
    private void Reset1(IAgent agent, Tree sender, object data)
    {
        if (!rst1) { return; }
        init1 = true;
        sender.ResetAgent(agent, 15, sender, string.Empty, 0f, data);
        Reset2(agent, sender, data);
        rst1 = false;
    }

    /// <summary>
    /// Same two-step sequence pattern as Tick0, over Tick3 and Tick4 with cursor idx2. Success of
    /// Tick2 needs at least two calls.
    /// </summary>
    private BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        BehaveResult childResult;
        switch (this.idx2)
        {
        case 0:
            childResult = Tick3(agent, sender, data);
            break;
        case 1:
            childResult = Tick4(agent, sender, data);
            break;
        default:
            Reset2(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            this.idx2++;
            if (this.idx2 >= 2)
            {
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx2 and resets both decorator children, guarded by rst2.
    /// </summary>
    private void Reset2(IAgent agent, Tree sender, object data)
    {
        if (!rst2) { return; }
        this.idx2 = 0;
        Reset3(agent, sender, data);
        Reset4(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Decorator 16 guarding the referenced tree in Tick9. Branch handling is identical to Tick1: a
    /// decorator Failure becomes Success, and while the decorator is Running the child still runs
    /// but Running is returned.
    /// </summary>
    private BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        // Reset3 passes the same 15f, so decorator 16 is ticked and reset with one parameter
        // value.
        BehaveResult decoratorResult = sender.TickAgent(agent, 16, init3, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 16;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick9(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset3(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset3(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init3 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset3(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick9(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset9(agent, sender, data);
                break;
            }
            init3 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init3 and resets decorator 16 and its referenced child ref9, only if Tick3 ran
    /// since the last reset.
    /// </summary>
    private void Reset3(IAgent agent, Tree sender, object data)
    {
        if (!rst3) { return; }
        init3 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 15f, data);
        Reset9(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Decorator 17, also with parameter 15f, guarding the inner sequence Tick5. Tick2 reaches this
    /// node one call after Tick3 reports Success, and Tick3 reports Success even when decorator 16
    /// fails. So this branch still runs when the first branch was skipped.
    /// </summary>
    private BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        BehaveResult decoratorResult = sender.TickAgent(agent, 17, init4, sender, string.Empty, 15f, data);
        sender.LastTickedDecorator = 17;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick5(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset4(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init4 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset4(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick5(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset5(agent, sender, data);
                break;
            }
            init4 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init4, resets decorator 17 with 15f and rewinds the Tick5 sequence beneath it.
    /// </summary>
    private void Reset4(IAgent agent, Tree sender, object data)
    {
        if (!rst4) { return; }
        init4 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 15f, data);
        Reset5(agent, sender, data);
        rst4 = false;
    }

    /// <summary>
    /// Sequence over Tick6 then Tick7 with cursor idx5. As with Tick0, its Success takes at least
    /// two calls, and a Failure from either child fails it at once.
    /// </summary>
    private BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        BehaveResult childResult;
        switch (this.idx5)
        {
        case 0:
            childResult = Tick6(agent, sender, data);
            break;
        case 1:
            childResult = Tick7(agent, sender, data);
            break;
        default:
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        }

        switch (childResult)
        {
        case BehaveResult.Success:
            this.idx5++;
            if (this.idx5 >= 2)
            {
                Reset5(agent, sender, data);
                return BehaveResult.Success;
            }
            return BehaveResult.Running;
        case BehaveResult.Failure:
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Rewinds idx5 and resets both decorator children, guarded by rst5.
    /// </summary>
    private void Reset5(IAgent agent, Tree sender, object data)
    {
        if (!rst5) { return; }
        this.idx5 = 0;
        Reset6(agent, sender, data);
        Reset7(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Decorator 18 with parameter 0.1f, wrapping the referenced tree ref10 through Tick10. Same
    /// branch handling as Tick1.
    /// </summary>
    private BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        BehaveResult decoratorResult = sender.TickAgent(agent, 18, init6, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 18;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick10(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset6(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset6(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init6 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset6(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick10(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset10(agent, sender, data);
                break;
            }
            init6 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init6, resets decorator 18 with 0.1f, then resets ref10 through Reset10.
    /// </summary>
    private void Reset6(IAgent agent, Tree sender, object data)
    {
        if (!rst6) { return; }
        init6 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 0.1f, data);
        Reset10(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Decorator 19 with parameter 0.1f, wrapping ref11 through Tick11. Its Success is what lets
    /// Tick5, and so Tick4, complete.
    /// </summary>
    private BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        BehaveResult decoratorResult = sender.TickAgent(agent, 19, init7, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 19;
        switch (decoratorResult)
        {
        case BehaveResult.Success:
            switch (Tick11(agent, sender, data))
            {
            case BehaveResult.Success:
                Reset7(agent, sender, data);
                return BehaveResult.Success;
            case BehaveResult.Failure:
                Reset7(agent, sender, data);
                return BehaveResult.Failure;
            default:
                init7 = false;
                return BehaveResult.Running;
            }
        case BehaveResult.Failure:
            Reset7(agent, sender, data);
            return BehaveResult.Success;
        default:
            switch (Tick11(agent, sender, data))
            {
            case BehaveResult.Success:
            case BehaveResult.Failure:
                Reset11(agent, sender, data);
                break;
            }
            init7 = false;
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Restores init7, resets decorator 19 with 0.1f, then resets ref11 through Reset11.
    /// </summary>
    private void Reset7(IAgent agent, Tree sender, object data)
    {
        if (!rst7) { return; }
        init7 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 0.1f, data);
        Reset11(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Reference node. Delegates the tick to ref8 and passes its result through, resetting ref8
    /// once it succeeds or fails so it starts fresh if Tick0 runs this step again.
    /// </summary>
    private BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        rst8 = true;
        BehaveResult childResult = this.ref8.Tick(agent, sender, data);
        // activeContext is overwritten by whichever reference node ticked last. After a call, it
        // holds the context of the most recently ticked referenced tree, cast to
        // BLBehaviourLibraryWater.ContextType.
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref8.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset8(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset8(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Forwards the reset to ref8 only if Tick8 ran since the last reset, so Reset0 does not reset
    /// a tree that was never entered.
    /// </summary>
    private void Reset8(IAgent agent, Tree sender, object data)
    {
        if (!rst8) { return; }
        this.ref8.Reset(agent, sender, data);
        rst8 = false;
    }

    /// <summary>
    /// Same reference pattern as Tick8, for ref9 under decorator 16. It also overwrites
    /// activeContext on every call.
    /// </summary>
    private BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        rst9 = true;
        BehaveResult childResult = this.ref9.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref9.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset9(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset9(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref9; called from Reset3 and from Tick3's Running branch, with rst9 preventing a
    /// second reset in the same pass.
    /// </summary>
    private void Reset9(IAgent agent, Tree sender, object data)
    {
        if (!rst9) { return; }
        this.ref9.Reset(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// Same reference pattern for ref10 under decorator 18.
    /// </summary>
    private BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        rst10 = true;
        BehaveResult childResult = this.ref10.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref10.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset10(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset10(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref10 only if Tick10 ran since the last reset.
    /// </summary>
    private void Reset10(IAgent agent, Tree sender, object data)
    {
        if (!rst10) { return; }
        this.ref10.Reset(agent, sender, data);
        rst10 = false;
    }

    /// <summary>
    /// Same reference pattern for ref11 under decorator 19. This is the deepest node on the second
    /// branch of Tick5.
    /// </summary>
    private BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        rst11 = true;
        BehaveResult childResult = this.ref11.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryWater.ContextType)this.ref11.ActiveContext;
        switch (childResult)
        {
        case BehaveResult.Success:
            Reset11(agent, sender, data);
            return BehaveResult.Success;
        case BehaveResult.Failure:
            Reset11(agent, sender, data);
            return BehaveResult.Failure;
        default:
            return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Called from Reset7 and from Tick7's Running branch. The rst11 guard keeps a second call in
    /// the same pass from resetting ref11 twice.
    /// </summary>
    private void Reset11(IAgent agent, Tree sender, object data)
    {
        if (!rst11) { return; }
        this.ref11.Reset(agent, sender, data);
        rst11 = false;
    }
}
