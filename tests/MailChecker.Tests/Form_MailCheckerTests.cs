using Xunit;

namespace Galvetix.MailChecker.WinUI.Tests
{
    public class Form_MailCheckerTests
    {
        [Fact]
        public void SubString_CutsToShiftJisWidthAndPads()
        {
            // 0:右補正 1:左補正 2:左右補正
            Assert.Equal("abc  ", Form_MailChecker.SubString("abc", 5, 0));
            Assert.Equal("  abc", Form_MailChecker.SubString("abc", 5, 1));
            Assert.Equal(" abc  ", Form_MailChecker.SubString("abc", 6, 2));
            // 全角は2バイト: 幅に収まらない文字は切り捨て、残りを空白で埋める
            Assert.Equal("あい", Form_MailChecker.SubString("あいう", 4, 0));
            Assert.Equal("あ ", Form_MailChecker.SubString("あいう", 3, 0));
            Assert.Equal("abcd", Form_MailChecker.SubString("abcdef", 4, 2));
        }
    }
}
