using Xunit;

public class LoginSceneTests
{
    [Fact]
    public void SceneZeroLoadsAndTheEmailCheckColoursTheField()
    {
        var lines = Start.Run("type emailField not-an-address; Login.EmailCheck; type emailField a@b.com; Login.EmailCheck");

        Assert.Equal("Scene 0 loaded", lines[0]);
        Assert.Contains("Image LEmail_btn colour: red", lines.After("type emailField not-an-address"));
        Assert.Contains("Image LEmail_btn colour: green", lines.After("type emailField a@b.com"));
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }
}
