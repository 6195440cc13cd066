using Xunit;

public class StartTests
{
    [Fact]
    public void NewUserReachesCharacterCreationAfterLoadingEveryTable()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            Assert.True(PersScreen.Get.IsActive);
            Assert.NotEmpty(LocalizationStorageData.Get.GetValues());
            Assert.NotNull(ArtikulController.Get.GetCubeData());
        }
    }
}
