using Xunit;

public class SmokeTests
{
	[Fact]
	public void MenuOpens()
	{
		Play p = Play.Menu();
		Assert.True(p.Obj("MainMenuButtonsPanel").activeInHierarchy);
		Assert.Empty(UnityEngine.Engine.Errors);
	}
}
