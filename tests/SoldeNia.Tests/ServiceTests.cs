using Xunit;

namespace SoldeNia.Tests;

[Collection("service")]
public class ServiceTests(Service service)
{
    [Fact]
    public void HelloWorldAnswers() => Assert.Equal("Hello World", service.Call("HelloWorld").Value);
}
