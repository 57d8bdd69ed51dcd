// Plays CANalyzer's part for the Data window plug-in, as an example: it creates the component,
// hands it a stand-in data control proxy, shows its control over a stand-in for the native
// data window, and saves and restores the component to and from a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Vector.CANalyzer.Data.Example
{
    /// <summary>
    /// The host's application object.
    /// </summary>
    [Serializable]
    class HostApplication : IApplication
    {
    }

    /// <summary>
    /// Stand-in for the host's data control proxy: it prints the invoked commands and keeps
    /// the paused and logging states.
    /// </summary>
    class HostDataControlProxy : IDataControlProxy
    {
        IList<CommandInfo> mCommands;
        bool mPaused;
        bool mLogging;

        /// <summary>
        /// Each command's ID is set to its position in the list, so InvokeCommand can look the
        /// command up by ID. This must run before InvokeCommand, which reads mCommands.
        /// </summary>
        public void InitializeCommandIDs(IList<CommandInfo> commandInfoList)
        {
            mCommands = commandInfoList;
            for (int i = 0; i < commandInfoList.Count; i++)
            {
                commandInfoList[i].CommandID = i;
            }
        }

        public void InvokeCommand(int commandId)
        {
            // Only IDs from 0 to Count-1, as given out above, find a command here.
            string name = mCommands[commandId].FullName;
            Console.WriteLine("{0} {1}", commandId, name);
            if (name == "PauseResume")
            {
                mPaused = !mPaused;
            }
            else if (name == "Logging")
            {
                mLogging = !mLogging;
            }
        }

        public void IdleUpdateCommandState(IList<CommandInfo> commandInfoList)
        {
            foreach (CommandInfo ci in commandInfoList)
            {
                ci.Enabled = true;
                // Every command is enabled. Only PauseResume and Logging can show as checked,
                // following the states that InvokeCommand toggles.
                ci.Checked = (ci.FullName == "PauseResume" && mPaused) || (ci.FullName == "Logging" && mLogging);
            }
        }
    }

    static class Program
    {
        /// <summary>
        /// Starts the component, restored from the file when it exists, and saves it there on close.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Without a file argument, the component is neither loaded nor saved.
            string file = args.Length > 0 ? args[0] : null;
            BinaryFormatter formatter = new BinaryFormatter();
            ComponentWrapper component;
            if (file != null && File.Exists(file))
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    // The file must hold a ComponentWrapper saved by this program's Serialize call
                    // below.
                    component = (ComponentWrapper)formatter.Deserialize(stream);
                }
            }
            else
            {
                component = new ComponentWrapper(new HostApplication());
            }

            ((IDataControl)component).DataControlProxy = new HostDataControlProxy();
            // The proxy is set before Control is first read, because creating the view initializes
            // the command IDs through the proxy.
            Control control = ((IControlProvider)component).Control;
            control.Dock = DockStyle.Fill;
            Form form = new Form();
            form.Text = "Data";
            form.Controls.Add(control);

            ListBox nested = new ListBox();
            nested.Items.Add("Native data window");
            ((INestedControlHost)component).AdviseNestedControl(nested);

            // Blocks until the form is closed, so what gets saved is the state at close.
            Application.Run(form);

            // The component is saved here, before it is disposed below. File.Create overwrites the
            // earlier file.
            if (file != null)
            {
                using (FileStream stream = File.Create(file))
                {
                    formatter.Serialize(stream, component);
                }
            }
            ((IControlProvider)component).Dispose();
        }
    }
}
