/*
 * Checks that the started service answers HelloWorld and that both the bank list and a lookup by
 * BankId return the stored rows.
 */
using Xunit;

namespace SoldeNia.Tests;

[Collection("service")]
public class ServiceTests(Service service)
{
    [Fact]
    public void HelloWorldAnswers() => Assert.Equal("Hello World", service.Call("HelloWorld").Value);

    [Fact]
    public void BanksAreListedAndFoundById()
    {
        Assert.Equal(new[] { "1|Melli", "2|Saderat" }, service.Call("FindAllBanks").Rows("BankId", "BankName"));
        Assert.Equal("2|Saderat", service.Call("GetBanksById", ("BankId", 2)).Row("BankId", "BankName"));
    }
}
