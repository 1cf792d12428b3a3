/*
 * Expects ShowQuestion to return true and ShowYesNoCancelQuestion to return Yes for these prompts.
 */
using UiPath.Shared;
using Xunit;

namespace Shared.Tests
{
    public class NativeMessageBoxTests
    {
        [Fact]
        public void QuestionsPressTheirDefaultYes()
        {
            Assert.True(NativeMessageBox.ShowQuestion("Save changes?", "Editor"));
            Assert.Equal(NativeMessageBox.MessageBoxResult.Yes, NativeMessageBox.ShowYesNoCancelQuestion("Save before closing?", "Editor"));
        }
    }
}
