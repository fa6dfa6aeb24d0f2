/*
 * Checks BasicCommands. The check delegate is asked on every CanExecute, so flipping the captured
 * flag changes the answer, and Execute hands its parameter to the action. The typed form converts
 * the text "2" into the int 2 before calling its action.
 */
using Talrarel.Wpf.Utilities;
using Xunit;

namespace Talrarel.KorDss.Wpf.Tests
{
    public class BasicCommandsTests
    {
        [Fact]
        public void ExecuteRunsTheActionAndCanExecuteAsksTheCheckEachTime()
        {
            var enabled = false;
            object received = null;
            var command = new BasicCommands(parameter => received = parameter, () => enabled);

            Assert.False(command.CanExecute(null));
            enabled = true;
            Assert.True(command.CanExecute(null));
            command.Execute("site");

            Assert.Equal("site", received);
        }

        [Fact]
        public void TypedCommandConvertsAParameterGivenAsText()
        {
            var received = 0;
            var command = new BasicCommands<int>(index => received = index, () => true);

            command.Execute("2");

            Assert.Equal(2, received);
        }
    }
}
