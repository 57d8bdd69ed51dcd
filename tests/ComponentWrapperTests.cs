/*
 * Tests drive a ComponentWrapper through its host-facing interfaces, with a RecordingProxy
 * standing in for the data control. xUnit builds a new ComponentWrapperTests per test, so each
 * test gets its own proxy and component: the constructor fixes the command IDs and sets the proxy,
 * and Dispose disposes the component. The tests reach the view via the Control property, its
 * single ToolStrip, and the button whose Tag carries a given command name. They check command
 * setup, clicks, idle updates, the logging tooltip, control nesting and saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vector.CANalyzer.Data.Tests
{
    /// <summary>
    /// BinaryFormatter needs this attribute to save the component together with its application.
    /// </summary>
    [Serializable]
    public class TestApplication : IApplication
    {
        /// <summary>
        /// The last test checks that this value comes back after a save and restore.
        /// </summary>
        public string Name;
    }

    /// <summary>
    /// Records what the view asks of the data control; the IDs it gives are set by the test.
    /// </summary>
    class RecordingProxy : IDataControlProxy
    {
        /// <summary>
        /// Maps command names to the IDs this proxy hands out. A name missing from it keeps
        /// whatever CommandID it already had.
        /// </summary>
        public readonly Dictionary<string, int> Ids = new Dictionary<string, int>();
        public readonly List<string> Initialized = new List<string>();
        public readonly List<int> Invoked = new List<int>();
        public bool IdleEnabled;
        public bool IdleChecked;

        public void InitializeCommandIDs(IList<CommandInfo> commandInfoList)
        {
            foreach (CommandInfo ci in commandInfoList)
            {
                Initialized.Add(ci.FullName);
                int id;
                // Only names found in Ids get an ID. With the constructor's map, TextColor is the
                // one command left without one.
                if (Ids.TryGetValue(ci.FullName, out id))
                {
                    ci.CommandID = id;
                }
            }
        }

        public void InvokeCommand(int commandId)
        {
            Invoked.Add(commandId);
        }

        public void IdleUpdateCommandState(IList<CommandInfo> commandInfoList)
        {
            foreach (CommandInfo ci in commandInfoList)
            {
                // The same two flags go to every command in the list, so a test sets them before
                // raising Idle.
                ci.Enabled = IdleEnabled;
                ci.Checked = IdleChecked;
            }
        }
    }

    public class ComponentWrapperTests : IDisposable
    {
        readonly RecordingProxy mProxy = new RecordingProxy();
        readonly ComponentWrapper mComponent = new ComponentWrapper(new TestApplication());

        public ComponentWrapperTests()
        {
            // No entry is made for TextColor, so the tests expect that command to count as having
            // no ID.
            mProxy.Ids["PauseResume"] = 10;
            mProxy.Ids["Reset"] = 11;
            mProxy.Ids["LoggingConfiguration"] = 13;
            mProxy.Ids["Logging"] = 14;
            ((IDataControl)mComponent).DataControlProxy = mProxy;
        }

        public void Dispose()
        {
            mComponent.Dispose();
        }

        /// <summary>
        /// This reads the Control property on each call. The first test expects the same instance
        /// each time.
        /// </summary>
        Control View
        {
            get
            {
                return ((IControlProvider)mComponent).Control;
            }
        }

        ToolStrip Strip
        {
            get
            {
                return View.Controls.OfType<ToolStrip>().Single();
            }
        }

        ToolStripButton Button(string command)
        {
            // Single throws unless exactly one button's Tag is a CommandInfo with this name.
            return Strip.Items.OfType<ToolStripButton>().Single(b => ((CommandInfo)b.Tag).FullName == command);
        }

        [Fact]
        public void ControlCreatesTheViewAndInitializesTheCommands()
        {
            Control view = View;

            Assert.IsType<DataView>(view);
            Assert.Same(view, View);
            Assert.Equal(new[] { "PauseResume", "Reset", "TextColor", "LoggingConfiguration", "Logging" }, mProxy.Initialized);
            Assert.Equal("Pause/Resume", Button("PauseResume").ToolTipText);
        }

        [Fact]
        public void ClickingAButtonInvokesItsCommandUnlessItHasNoID()
        {
            // OnItemClicked is protected, so reflection calls it to raise ItemClicked the way a
            // real click would.
            MethodInfo onItemClicked = typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic);

            foreach (string command in new[] { "Reset", "TextColor", "Logging" })
            {
                onItemClicked.Invoke(Strip, new object[] { new ToolStripItemClickedEventArgs(Button(command)) });
            }

            // Reset gives 11, TextColor is skipped for lacking an ID, and Logging gives 14.
            Assert.Equal(new[] { 11, 14 }, mProxy.Invoked);
        }

        [Fact]
        public void IdleTakesTheCommandStatesButLeavesCommandsWithoutID()
        {
            View.CreateControl();
            mProxy.IdleChecked = true;
            mProxy.IdleEnabled = false;

            // RaiseIdle raises the Application.Idle event on this thread before it returns.
            Application.RaiseIdle(EventArgs.Empty);

            Assert.True(Button("PauseResume").Checked);
            Assert.False(Button("PauseResume").Enabled);
            // TextColor has no ID, so it keeps its default state: unchecked and enabled.
            Assert.False(Button("TextColor").Checked);
            Assert.True(Button("TextColor").Enabled);
        }

        [Fact]
        public void LoggingTooltipFollowsTheCheckedState()
        {
            // The base name and assembly match the ones the Resources class uses, so both read the
            // same strings.
            ResourceManager resources = new ResourceManager("Vector.CANalyzer.Data.Properties.Resources", typeof(DataView).Assembly);
            ToolStripButton logging = Button("Logging");

            logging.Checked = true;
            Assert.Equal(resources.GetString("StopLogging"), logging.ToolTipText);
            logging.Checked = false;
            Assert.Equal(resources.GetString("StartLogging"), logging.ToolTipText);
        }

        [Fact]
        public void NestedControlIsDockedInTheViewUntilItsHandleIsDestroyed()
        {
            ListBox nested = new ListBox();
            ListBox second = new ListBox();

            mComponent.AdviseNestedControl(nested);
            // Before the view exists, advising a control does not give it a parent.
            Assert.Null(nested.Parent);

            Control view = View;
            view.CreateControl();
            mComponent.AdviseNestedControl(nested);
            mComponent.AdviseNestedControl(second);
            // A second control and a null one are both advised after the first, and neither
            // replaces it.
            mComponent.AdviseNestedControl(null);
            Assert.Same(view, nested.Parent);
            Assert.Equal(DockStyle.Fill, nested.Dock);
            Assert.Null(second.Parent);

            // Disposing the component disposes the view, but the nested control is only detached
            // and stays alive.
            mComponent.Dispose();
            Assert.True(view.IsDisposed);
            Assert.Null(nested.Parent);
            Assert.False(nested.IsDisposed);
        }

        [Fact]
        public void ComponentSurvivesSavingWithItsApplication()
        {
            ComponentWrapper component = new ComponentWrapper(new TestApplication { Name = "CANalyzer" });
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, component);
            stream.Position = 0;
            ComponentWrapper restored = (ComponentWrapper)formatter.Deserialize(stream);

            // GetObjectData fills a fresh SerializationInfo, so the restored component's saved
            // Application value can be read back.
            SerializationInfo info = new SerializationInfo(typeof(ComponentWrapper), new FormatterConverter());
            restored.GetObjectData(info, new StreamingContext());
            Assert.Equal("CANalyzer", ((TestApplication)info.GetValue("Application", typeof(IApplication))).Name);
        }
    }
}
