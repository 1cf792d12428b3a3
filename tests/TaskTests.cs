/*
 * Checks that EmptyIfNull completes a null task with default and passes a real result through.
 */
using System.Threading.Tasks;
using Xunit;

namespace Shared.Tests
{
    public class TaskTests
    {
        [Fact]
        public async Task EmptyIfNullCompletesANullTaskWithDefaultAndPassesARealResult()
        {
            Assert.Null(await ((Task<string>)null).EmptyIfNull());
            Assert.Equal(5, await Task.FromResult(5).EmptyIfNull());
        }
    }
}
