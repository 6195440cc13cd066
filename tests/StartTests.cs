using Xunit;

public class StartTests
{
    [Fact]
    public void GameAssemblyLoads()
    {
        Assert.NotNull(typeof(AppController).Assembly);
    }
}
