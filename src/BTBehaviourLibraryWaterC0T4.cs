using Behave.Runtime;

public partial class BTBehaviourLibraryWaterC0T4 : Behave.Runtime.Tree {
    internal BTBehaviourLibraryWaterC0T4(Behave.Runtime.IAgent agent, bool reflectAgent)
    {
        Behave.Runtime.Core.Init();
    	Init(agent);
        if (reflectAgent)
        {
            ReflectForwards(agent);
        }
    }
    internal BTBehaviourLibraryWaterC0T4(Behave.Runtime.IAgent agent) : this(agent, true)
    {
    }

    //*********************************************
    // Fields

    private int activeComponent = -1; 
    private int activeID = -1;
    private BLBehaviourLibraryWater.ActionType lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
    private BLBehaviourLibraryWater.DecoratorType lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
    private float lastTickTime;
    private int lastTicked;

    //Private fields
    private BLBehaviourLibraryWater.ContextType activeContext;

    //tick internal fields
    private bool m_Init;

    //TickForward fields
    private  Behave.Runtime.TickForward AIFStop;
    private  Behave.Runtime.TickForwardShort AIFSStop;
    private  Behave.Runtime.TickForward ATFStop;
    private  Behave.Runtime.TickForwardShort ATFSStop;
    private  Behave.Runtime.TickForwardProperty ATFPStop;
    private  Behave.Runtime.ResetForward ARFStop;
    private  Behave.Runtime.ResetForwardShort ARFSStop;
    private  Behave.Runtime.ResetForwardProperty ARFPStop;
    private  Behave.Runtime.TickForward AIFWait;
    private  Behave.Runtime.TickForwardShort AIFSWait;
    private  Behave.Runtime.TickForward ATFWait;
    private  Behave.Runtime.TickForwardShort ATFSWait;
    private  Behave.Runtime.TickForwardProperty ATFPWait;
    private  Behave.Runtime.ResetForward ARFWait;
    private  Behave.Runtime.ResetForwardShort ARFSWait;
    private  Behave.Runtime.ResetForwardProperty ARFPWait;
    private  Behave.Runtime.TickForward AIFDieEffect;
    private  Behave.Runtime.TickForwardShort AIFSDieEffect;
    private  Behave.Runtime.TickForward ATFDieEffect;
    private  Behave.Runtime.TickForwardShort ATFSDieEffect;
    private  Behave.Runtime.TickForwardProperty ATFPDieEffect;
    private  Behave.Runtime.ResetForward ARFDieEffect;
    private  Behave.Runtime.ResetForwardShort ARFSDieEffect;
    private  Behave.Runtime.ResetForwardProperty ARFPDieEffect;
    private  Behave.Runtime.TickForward AIFNotifyDeath;
    private  Behave.Runtime.TickForwardShort AIFSNotifyDeath;
    private  Behave.Runtime.TickForward ATFNotifyDeath;
    private  Behave.Runtime.TickForwardShort ATFSNotifyDeath;
    private  Behave.Runtime.TickForwardProperty ATFPNotifyDeath;
    private  Behave.Runtime.ResetForward ARFNotifyDeath;
    private  Behave.Runtime.ResetForwardShort ARFSNotifyDeath;
    private  Behave.Runtime.ResetForwardProperty ARFPNotifyDeath;
    private  Behave.Runtime.TickForward AIFAdjustExperience;
    private  Behave.Runtime.TickForwardShort AIFSAdjustExperience;
    private  Behave.Runtime.TickForward ATFAdjustExperience;
    private  Behave.Runtime.TickForwardShort ATFSAdjustExperience;
    private  Behave.Runtime.TickForwardProperty ATFPAdjustExperience;
    private  Behave.Runtime.ResetForward ARFAdjustExperience;
    private  Behave.Runtime.ResetForwardShort ARFSAdjustExperience;
    private  Behave.Runtime.ResetForwardProperty ARFPAdjustExperience;
    private  Behave.Runtime.TickForward AIFDestroy;
    private  Behave.Runtime.TickForwardShort AIFSDestroy;
    private  Behave.Runtime.TickForward ATFDestroy;
    private  Behave.Runtime.TickForwardShort ATFSDestroy;
    private  Behave.Runtime.TickForwardProperty ATFPDestroy;
    private  Behave.Runtime.ResetForward ARFDestroy;
    private  Behave.Runtime.ResetForwardShort ARFSDestroy;
    private  Behave.Runtime.ResetForwardProperty ARFPDestroy;
    private  Behave.Runtime.TickForward AIFStartAnimation;
    private  Behave.Runtime.TickForwardShort AIFSStartAnimation;
    private  Behave.Runtime.TickForward ATFStartAnimation;
    private  Behave.Runtime.TickForwardShort ATFSStartAnimation;
    private  Behave.Runtime.TickForwardProperty ATFPStartAnimation;
    private  Behave.Runtime.ResetForward ARFStartAnimation;
    private  Behave.Runtime.ResetForwardShort ARFSStartAnimation;
    private  Behave.Runtime.ResetForwardProperty ARFPStartAnimation;
    private  Behave.Runtime.TickForward AIFWalkRandomDir;
    private  Behave.Runtime.TickForwardShort AIFSWalkRandomDir;
    private  Behave.Runtime.TickForward ATFWalkRandomDir;
    private  Behave.Runtime.TickForwardShort ATFSWalkRandomDir;
    private  Behave.Runtime.TickForwardProperty ATFPWalkRandomDir;
    private  Behave.Runtime.ResetForward ARFWalkRandomDir;
    private  Behave.Runtime.ResetForwardShort ARFSWalkRandomDir;
    private  Behave.Runtime.ResetForwardProperty ARFPWalkRandomDir;
    private  Behave.Runtime.TickForward AIFRandomRotate;
    private  Behave.Runtime.TickForwardShort AIFSRandomRotate;
    private  Behave.Runtime.TickForward ATFRandomRotate;
    private  Behave.Runtime.TickForwardShort ATFSRandomRotate;
    private  Behave.Runtime.TickForwardProperty ATFPRandomRotate;
    private  Behave.Runtime.ResetForward ARFRandomRotate;
    private  Behave.Runtime.ResetForwardShort ARFSRandomRotate;
    private  Behave.Runtime.ResetForwardProperty ARFPRandomRotate;
    private  Behave.Runtime.TickForward AIFSeekPlayer;
    private  Behave.Runtime.TickForwardShort AIFSSeekPlayer;
    private  Behave.Runtime.TickForward ATFSeekPlayer;
    private  Behave.Runtime.TickForwardShort ATFSSeekPlayer;
    private  Behave.Runtime.TickForwardProperty ATFPSeekPlayer;
    private  Behave.Runtime.ResetForward ARFSeekPlayer;
    private  Behave.Runtime.ResetForwardShort ARFSSeekPlayer;
    private  Behave.Runtime.ResetForwardProperty ARFPSeekPlayer;
    private  Behave.Runtime.TickForward AIFAttack;
    private  Behave.Runtime.TickForwardShort AIFSAttack;
    private  Behave.Runtime.TickForward ATFAttack;
    private  Behave.Runtime.TickForwardShort ATFSAttack;
    private  Behave.Runtime.TickForwardProperty ATFPAttack;
    private  Behave.Runtime.ResetForward ARFAttack;
    private  Behave.Runtime.ResetForwardShort ARFSAttack;
    private  Behave.Runtime.ResetForwardProperty ARFPAttack;
    private  Behave.Runtime.TickForward AIFEvadePlayer;
    private  Behave.Runtime.TickForwardShort AIFSEvadePlayer;
    private  Behave.Runtime.TickForward ATFEvadePlayer;
    private  Behave.Runtime.TickForwardShort ATFSEvadePlayer;
    private  Behave.Runtime.TickForwardProperty ATFPEvadePlayer;
    private  Behave.Runtime.ResetForward ARFEvadePlayer;
    private  Behave.Runtime.ResetForwardShort ARFSEvadePlayer;
    private  Behave.Runtime.ResetForwardProperty ARFPEvadePlayer;

    //DecoratorTick forward fields
    private  Behave.Runtime.TickForward DIFDuration;
    private  Behave.Runtime.TickForwardShort DIFSDuration;
    private  Behave.Runtime.TickForward DTFDuration;
    private  Behave.Runtime.TickForwardShort DTFSDuration;
    private  Behave.Runtime.TickForwardProperty DTFPDuration;
    private  Behave.Runtime.ResetForward DRFDuration;
    private  Behave.Runtime.ResetForwardShort DRFSDuration;
    private  Behave.Runtime.ResetForwardProperty DRFPDuration;
    private  Behave.Runtime.TickForward DIFWhileAlive;
    private  Behave.Runtime.TickForwardShort DIFSWhileAlive;
    private  Behave.Runtime.TickForward DTFWhileAlive;
    private  Behave.Runtime.TickForwardShort DTFSWhileAlive;
    private  Behave.Runtime.TickForwardProperty DTFPWhileAlive;
    private  Behave.Runtime.ResetForward DRFWhileAlive;
    private  Behave.Runtime.ResetForwardShort DRFSWhileAlive;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileAlive;
    private  Behave.Runtime.TickForward DIFWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardShort DIFSWhilePlayerNotInRange;
    private  Behave.Runtime.TickForward DTFWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardShort DTFSWhilePlayerNotInRange;
    private  Behave.Runtime.TickForwardProperty DTFPWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForward DRFWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForwardShort DRFSWhilePlayerNotInRange;
    private  Behave.Runtime.ResetForwardProperty DRFPWhilePlayerNotInRange;
    private  Behave.Runtime.TickForward DIFWhilePlayerInRange;
    private  Behave.Runtime.TickForwardShort DIFSWhilePlayerInRange;
    private  Behave.Runtime.TickForward DTFWhilePlayerInRange;
    private  Behave.Runtime.TickForwardShort DTFSWhilePlayerInRange;
    private  Behave.Runtime.TickForwardProperty DTFPWhilePlayerInRange;
    private  Behave.Runtime.ResetForward DRFWhilePlayerInRange;
    private  Behave.Runtime.ResetForwardShort DRFSWhilePlayerInRange;
    private  Behave.Runtime.ResetForwardProperty DRFPWhilePlayerInRange;
    private  Behave.Runtime.TickForward DIFWhileHealth;
    private  Behave.Runtime.TickForwardShort DIFSWhileHealth;
    private  Behave.Runtime.TickForward DTFWhileHealth;
    private  Behave.Runtime.TickForwardShort DTFSWhileHealth;
    private  Behave.Runtime.TickForwardProperty DTFPWhileHealth;
    private  Behave.Runtime.ResetForward DRFWhileHealth;
    private  Behave.Runtime.ResetForwardShort DRFSWhileHealth;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileHealth;
    private  Behave.Runtime.TickForward DIFWhileNotHealth;
    private  Behave.Runtime.TickForwardShort DIFSWhileNotHealth;
    private  Behave.Runtime.TickForward DTFWhileNotHealth;
    private  Behave.Runtime.TickForwardShort DTFSWhileNotHealth;
    private  Behave.Runtime.TickForwardProperty DTFPWhileNotHealth;
    private  Behave.Runtime.ResetForward DRFWhileNotHealth;
    private  Behave.Runtime.ResetForwardShort DRFSWhileNotHealth;
    private  Behave.Runtime.ResetForwardProperty DRFPWhileNotHealth;

    private bool init1 = true;
    
    private Behave.Runtime.Tree ref8 = new BTBehaviourLibraryWaterC0T1();
    
    private bool init3 = true;
    
    private Behave.Runtime.Tree ref9 = new BTBehaviourLibraryWaterC0T3();
    
    private bool init4 = true;
    
    private Behave.Runtime.Tree ref10 = new BTBehaviourLibraryWaterC0T0();
    
    private bool init6 = true;
    
    private Behave.Runtime.Tree ref11 = new BTBehaviourLibraryWaterC0T2();
    
    private bool init7 = true;
    
    private int idx0;
    private bool rst0;
    private bool rst1;
    private int idx2;
    private bool rst2;
    private bool rst3;
    private bool rst4;
    private int idx5;
    private bool rst5;
    private bool rst6;
    private bool rst7;
    private bool rst8;
    private bool rst9;
    private bool rst10;
    private bool rst11;

    //*********************************************
    // Constructors and Initialization
    internal BTBehaviourLibraryWaterC0T4()
    {
        Behave.Runtime.Core.Init();
    }

    public override int ActiveContext
    {
        get { return(int)activeContext; }
    }
    
    // Tick frequency
    public override float Frequency
    {
        get { return 5f; }
    }

    //*********************************************
    // Accessors
    public override int ActiveID
    {
        get { return activeID; }
    }
    
    public override int LastTicked
    {
        get { return lastTicked; }
    }
    
    public override int LastTickedAction
    { 
    	get { return(int)lastTickedAction; } 
    	set 
		{ 
			lastTickedAction = (BLBehaviourLibraryWater.ActionType)value;
			lastTicked = (int)lastTickedAction;
		}
    }
    
    public override int LastTickedDecorator
    { 
    	get { return(int)lastTickedDecorator; } 
    	set 
		{ 
			lastTickedDecorator = (BLBehaviourLibraryWater.DecoratorType)value;
			lastTicked = (int)lastTickedDecorator;
		} 
    }
    
    public override float LastTickTime
    { 
    	get { return lastTickTime; }
    }

    // Name of the tree build
    public override string Name
    {
        get { return "WATER.SharkBehaviour"; }
    }

    public override string ToString()
    {
    	return Name;
    }

    public override int ActiveComponent
    { 
        get { return activeComponent; } 
    }

    public override bool TickInit
    { 
        
        get { return m_Init; }
    }
    
    // memory size hint
    public override int DataSize
    { 
        
        get { return 597; }
    }
    
    public override bool DebugAvailable
    {
        get { return false; }
    }

    public override object AssetData
    {
        get { return null; } 
    }

    public override object ActiveAssetComponent
    {
        get { return null; }
    }
    
    public override object ActiveReferenceTree
    {
        get { return null; }
    }

    //*********************************************
	// Ticking
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {   
        //-------------------------------------------
        //initialize contexts
        activeContext = (BLBehaviourLibraryWater.ContextType)sender.ActiveContext;
        lastTickTime = Behave.Runtime.Resources.Time;

        //-------------------------------------------
        //Call Tick0 ticking
        Behave.Runtime.BehaveResult tickResult = this.Tick0(agent, sender, data);
		if(tickResult != Behave.Runtime.BehaveResult.Running && sender == this)
			Reset(agent, sender, data);

        return tickResult;
    }

    //*********************************************
    // Reset
    public override void Reset(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        lastTickedAction = BLBehaviourLibraryWater.ActionType.Unknown;
        lastTickedDecorator = BLBehaviourLibraryWater.DecoratorType.Unknown;
        activeContext = BLBehaviourLibraryWater.ContextType.Unknown;

        this.Reset0(agent, sender, data);
    }
}
