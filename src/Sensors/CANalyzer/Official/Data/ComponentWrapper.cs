/*
 * Hosts a DataView toolbar view for the application and passes it the data control proxy. The view
 * is built lazily from whichever proxy is set when Control is first read, and nested controls can
 * only be attached after that. Serialization keeps only the application reference.
 */
using System;
using System.Windows.Forms;
using Vector.CANalyzer.Serialization;
using System.Runtime.Serialization;


namespace Vector.CANalyzer.Data
{
#pragma warning disable 1591 // disabling warning about missing xml-comment for public elements

    [Serializable()]
    [RequiredApplicationVersion(85)]
    [Versionable(1, 0, 0)]
    public class ComponentWrapper : IControlProvider, INestedControlHost, ISerializable, IDataControl
    {
        readonly IApplication mApp;
        IDataControlProxy mDataControlProxy;
        DataView mDataView;

        public ComponentWrapper(IApplication app)
        {
            mApp = app;
        }

        /// <summary>
        /// Reads back only the "Application" entry written by GetObjectData, so the proxy and view
        /// start unset.
        /// </summary>
        public ComponentWrapper(SerializationInfo info, StreamingContext context)
        {
            mApp = (IApplication)info.GetValue("Application", typeof(IApplication));
        }

        public void Dispose()
        {
            if (mDataView != null)
            {
                mDataView.Dispose();
                mDataView = null;
            }
        }

        /// <summary>
        /// Set DataControlProxy before the first read, because the DataView constructor calls
        /// InitializeCommandIDs on it.
        /// </summary>
        public Control Control
        {
            get
            {
                if (mDataView == null)
                {
                    mDataView = new DataView(mDataControlProxy);
                }
                return mDataView;
            }
        }

        /// <summary>
        /// This has no effect until Control has been read, because until then no view exists to
        /// take the nested control.
        /// </summary>
        public void AdviseNestedControl(Control nestedControl)
        {
            if(mDataView != null)
            {
                mDataView.AttachNestedNativeControl(nestedControl);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Application", mApp);
        }

#pragma warning restore 1591 // restoring warning about missing xml-comment

        /// <summary>
        /// The DataControlProxyImpl is set before when the control window is created
        /// </summary>
        public IDataControlProxy DataControlProxy
        {
            get
            {
                return mDataControlProxy;
            }
            set
            {
                mDataControlProxy = value;
            }
        }
    }
}
