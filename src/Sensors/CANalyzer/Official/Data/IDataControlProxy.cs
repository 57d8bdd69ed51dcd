using System.Collections.Generic;

namespace Vector.CANalyzer.Data
{
    /// <summary>
    /// Proxy interface that abstracts the data control: it initializes the command IDs,
    /// updates the command states and invokes commands.
    /// </summary>
    public interface IDataControlProxy
    {
        void InvokeCommand(int commandId);
        /// <summary>
        /// Called once per view, from its constructor. Leave CommandID at -1 for unsupported
        /// commands.
        /// </summary>
        void InitializeCommandIDs(IList<CommandInfo> commandInfoList);
        /// <summary>
        /// Called on every application idle.
        /// </summary>
        void IdleUpdateCommandState(IList<CommandInfo> commandInfoList);
    }
}
