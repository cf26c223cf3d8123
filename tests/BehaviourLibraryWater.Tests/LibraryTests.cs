/*
 * Walks every TreeType and checks that InstantiateTree and Type map to each other and that a
 * tree's Name is its enum name with "WATER_" turned into "WATER.". Unknown instantiates to null.
 * It also checks the ID ranges: actions 1 to 12, decorators 14 to 19.
 */
using System;
using Behave.Runtime;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void InstantiateTreeMakesEachTreeTypeAndTypeNamesItBack()
    {
        // The generic Enum.GetValues needs .NET 5 or later.
        foreach (BLBehaviourLibraryWater.TreeType type in Enum.GetValues<BLBehaviourLibraryWater.TreeType>())
        {
            Tree tree = BLBehaviourLibraryWater.InstantiateTree(type, new TestAgent());
            if (type == BLBehaviourLibraryWater.TreeType.Unknown)
            {
                Assert.Null(tree);
                continue;
            }
            Assert.Equal(type, BLBehaviourLibraryWater.Type(tree));
            Assert.Equal(type.ToString().Replace("WATER_", "WATER."), tree.Name);
        }
        // 13 and 20 are the Unknown action and decorator types: neither.
        Assert.True(BLBehaviourLibraryWater.IsAction(1) && BLBehaviourLibraryWater.IsAction(12));
        Assert.False(BLBehaviourLibraryWater.IsAction(0) || BLBehaviourLibraryWater.IsAction(13) || BLBehaviourLibraryWater.IsAction(14));
        Assert.True(BLBehaviourLibraryWater.IsDecorator(14) && BLBehaviourLibraryWater.IsDecorator(19));
        Assert.False(BLBehaviourLibraryWater.IsDecorator(13) || BLBehaviourLibraryWater.IsDecorator(20));
    }
}
