using System;
using System.Collections.Generic;
using Vector.CANalyzer.Data.Properties;
using System.Windows.Forms;

namespace Vector.CANalyzer.Data
{
    /// <summary>
    /// The DataView displays the hosted control and provides buttons to control the data control.
    /// </summary>
    public partial class DataView : UserControl
    {
        readonly IDataControlProxy mDataProxy;
        List<CommandInfo> mCommandInfoList;
        Control mNestedControl;

        public DataView(IDataControlProxy dataProxy)
        {
            mDataProxy = dataProxy;
            // InitializeComponent has to run first because it creates the buttons. Otherwise
            // CommandInfo would get null buttons and no button would carry a Tag.
            InitializeComponent();
            InitializeCommandInfoList();
        }

        public void AttachNestedNativeControl(Control nestedControl)
        {
            // Only the first non-null control is attached. Later ones are ignored until a
            // destroyed handle detaches it.
            if(nestedControl == null || mNestedControl != null)
            {
                return;
            }

            mNestedControl = nestedControl;
            // Controls dock in reverse z-order, so the toolstrip takes the top and this control
            // fills what is left.
            mNestedControl.Dock = DockStyle.Fill;
            Controls.Add(mNestedControl);
            // bring nested control to front if you want to view the toolstrip and nested control blended
            Controls.SetChildIndex(mNestedControl, 0);

        }

        void DetachNestedControl()
        {
            if (mNestedControl == null)
            {
                return;
            }
            // Clearing Parent takes it out of Controls without disposing it, so the caller still
            // owns it.
            mNestedControl.Parent = null;
            mNestedControl = null;
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DetachNestedControl();
            // Application.Idle is static and would otherwise keep this view alive and keep calling
            // the proxy.
            Application.Idle -= OnIdle;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // This pairs with the unsubscribe in OnHandleDestroyed, so a recreated handle never
            // registers the handler twice.
            Application.Idle += OnIdle;
        }

        void OnIdle(object sender, EventArgs e)
        {
            // This runs on every idle pass. The proxy fills Enabled and Checked for each entry.
            mDataProxy.IdleUpdateCommandState(mCommandInfoList);

            // update UI controls
            foreach (CommandInfo ci in mCommandInfoList)
            {
                // -1 means the proxy gave this entry no command, so its button keeps its designed
                // state.
                if (ci.Button == null || ci.CommandID == -1)
                {
                    continue;
                }
                ci.Button.Checked = ci.Checked;
                ci.Button.Enabled = ci.Enabled;
            }
        }

        void InitializeCommandInfoList()
        {
            // the button's Tag identifies the ToolStripButton by its CommandInfo object
            mCommandInfoList = new List<CommandInfo>(4);

            mCommandInfoList.Add(new CommandInfo("PauseResume", mButtonPauseResume));
            mCommandInfoList.Add(new CommandInfo("Reset", mButtonReset));
            mCommandInfoList.Add(new CommandInfo("TextColor", mButtonTextColor));
            mCommandInfoList.Add(new CommandInfo("LoggingConfiguration", mButtonLoggingConfiguration));
            mCommandInfoList.Add(new CommandInfo("Logging", mButtonLogging));

            // The proxy sets CommandID. Entries left at -1 are skipped on click and on idle.
            mDataProxy.InitializeCommandIDs(mCommandInfoList);
        }

        private void mToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items that have no CommandInfo in their Tag, such as the separator, are ignored.
            CommandInfo ci = e.ClickedItem.Tag as CommandInfo;
            if (ci == null || ci.CommandID == -1)
            {
                return;
            }
            mDataProxy.InvokeCommand(ci.CommandID);
        }

        /// <summary>
        /// To reflect the underlying button's state provide a convenient ToolStrip tooltip text
        /// </summary>
        private void mButtonLogging_CheckedChanged(object sender, EventArgs e)
        {
            // This also fires when OnIdle sets Checked, so the tooltip follows the proxy state.
            if (mButtonLogging.Checked)
            {
                mButtonLogging.ToolTipText = Resources.StopLogging;
            }
            else
            {
                mButtonLogging.ToolTipText = Resources.StartLogging;
            }
        }
    }

    /// <summary>
    /// Identifies a ToolStripButton and allows customizing the visual appearance.
    /// The data control proxy initializes the CommandInfo objects with its commands in
    /// <c>InitializeCommandIDs</c>; the ItemClicked event handler then calls <c>InvokeCommand</c> with the CommandID.
    /// 
    /// This CommandInfo class represents a user defined command wrapping CommandID, Checked-, Enabled- and additionally 
    /// a reference to the Button property.
    /// </summary>
    public class CommandInfo
    {
        private string mFullName;
        private bool mEnabled;
        private bool mChecked;
        private System.Windows.Forms.ToolStripButton mButton;
        /// <summary>
        /// -1 means no command is assigned until the proxy sets one.
        /// </summary>
        int mCommandID = -1;

        internal CommandInfo(string fullName, System.Windows.Forms.ToolStripButton button)
        {
            mFullName = fullName;
            mButton = button;
            if(mButton != null)
            {
                // A click finds its CommandInfo through this back-reference.
                mButton.Tag = this;
            }
        }

        internal System.Windows.Forms.ToolStripButton Button
        {
            get
            {
                return mButton;
            }
        }

        public string FullName
        {
            get
            {
                return mFullName;
            }
        }

        public int CommandID
        {
            get
            {
                return mCommandID;
            }
            set
            {
                mCommandID = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                mEnabled = value;
            }
        }

        public bool Checked
        {
            get
            {
                return mChecked;
            }
            set
            {
                mChecked = value;
            }
        }
    }
}
