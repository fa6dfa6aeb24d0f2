using System;
using System.Windows.Input;
using System.Windows.Threading;
using KorDss.TestSupport;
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

        [WpfFact]
        public void CanExecuteChangedIsRaisedWhenWpfRequeriesCommands()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                var raised = 0;
                EventHandler handler = (sender, args) => raised++;
                var command = new BasicCommands(() => { }, () => true);
                command.CanExecuteChanged += handler;

                CommandManager.InvalidateRequerySuggested();
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);

                Assert.Equal(1, raised);
                GC.KeepAlive(handler);
            });
        }
    }
}
