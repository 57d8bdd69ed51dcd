namespace Vector.CANalyzer.Data
{
    /// <summary>
    /// Declares a property to access the data control proxy of the hosted user control.
    /// </summary>
    public interface IDataControl
    {
        /// <summary>
        /// Must be set before the wrapper's view is created, because the view keeps it.
        /// </summary>
        IDataControlProxy DataControlProxy
        {
            get;set;
        }
    }
}
