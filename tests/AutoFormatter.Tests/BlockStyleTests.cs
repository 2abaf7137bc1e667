/*
 * Checks that the style of the DIV around converted text follows the saved AFSettings: the default
 * style, StartAsFlag 1 adding Display:none, StartAsFlag 4 dropping the height, and Showblock off
 * with a custom style appended.
 */
using Xunit;

namespace AutoFormatter.Tests {
    public class BlockStyleTests {
        [Fact]
        public void BlockStyleFollowsTheSettings() {
            const string rtf = "{\\rtf1 x}";
            AFSettings settings = AFSettings.Default;
            try {
                Assert.Contains(" Style=\" BackGround-Color:#dcdcdc; overflow:auto; Height:125pt;\">x</DIV>", new AFParser().GetHTML(rtf));
                settings.StartAsFlag = 1;
                settings.Save();
                Assert.Contains(" Style=\" Display:none; BackGround-Color:#dcdcdc; overflow:auto;\">x</DIV>", new AFParser().GetHTML(rtf));
                settings.StartAsFlag = 4;
                settings.Save();
                Assert.Contains(" Style=\" BackGround-Color:#dcdcdc; overflow:auto;\">x</DIV>", new AFParser().GetHTML(rtf));
                settings.Showblock = false;
                settings.CustomBlockStyle = "color:red;";
                settings.Save();
                Assert.Equal("<DIV Style=\" overflow:auto;color:red;\">x</DIV>", new AFParser().GetHTML(rtf));
            } finally {
                // Saved settings outlast this test, so they are reset even when an assertion
                // fails.
                settings.Reset();
            }
        }
    }
}
