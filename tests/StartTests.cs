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

    [Fact]
    public void StoredProfileGoesToTheMapOnTheNextStart()
    {
        using (var run = new GameRun())
        {
            run.Start();
            run.Until(() => GameRun.Find<UIPers>() != null);
            GameHost.Tap("UIPers.OnCreateButtonClick");
            run.Until(() => MapScreen.Get.IsActive);
            run.Start();
            run.Until(() => MapScreen.Get.IsActive);
            Assert.Null(GameRun.Find<UIPers>());
            Assert.Equal("Player", UserController.Get.CurrentUser.user.nick);
        }
    }
}
