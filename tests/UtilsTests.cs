/*
 * Checks the IP and MAC checks at their edges; the assembly attribute makes xUnit run every test
 * in this assembly one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UtilsTests
{
    [Fact]
    public void IsIPAndIsMACAcceptWellFormedAddressesOnly()
    {
        Assert.True(PxUtilsWrapper.IsIP("10.1.2.3"));
        Assert.False(PxUtilsWrapper.IsIP("10.1.2.256"));
        Assert.True(PxUtilsWrapper.IsMAC("00-1A-2B-3C-4D-5E"));
        Assert.False(PxUtilsWrapper.IsMAC("00-1A-2B:3C-4D-5E"));
    }
}
