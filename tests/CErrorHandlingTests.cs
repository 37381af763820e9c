/*
 * Tests CErrorHandling.CheckErrorCode on messages of the form "<decimal code>\t<text>": a listed
 * code built by HandleGeneralException gives true, a message with no tab or with an unlisted code
 * gives false, and a non-numeric code throws 0x44E, whose message starts "1102\t".
 */
using System;
using custom_exception;
using modelhandler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CErrorHandlingTests
{
    private readonly CErrorHandling errorHandling = new CErrorHandling();

    [Fact]
    public void ListedCodeIsKnown() {
        Assert.True(errorHandling.CheckErrorCode(CDeviceInfo.HandleGeneralException(0x402, "C", "M", "")));
    }

    [Fact]
    public void MessageWithoutTabOrWithUnlistedCodeIsNotKnown() {
        Assert.False(errorHandling.CheckErrorCode(new Exception("1026 no tab")));
        Assert.False(errorHandling.CheckErrorCode(new Exception("7\tunlisted")));
    }

    [Fact]
    public void CodeThatIsNotANumberThrows0x44E() {
        CCustomException ex = Assert.Throws<CCustomException>(() => errorHandling.CheckErrorCode(new Exception("x\ttext")));
        Assert.StartsWith("1102\t", ex.Message);
    }
}
