/*
 * Hosts the multimedia view inside the application and relays calls between them. The view is
 * created lazily on the first read of Control. Host calls for status text, UI updates and
 * nested-control notices are forwarded only while the view exists and are dropped otherwise.
 * Serialization saves and restores only the application reference, so after deserialization the
 * view and the control proxy start empty. Internal methods raise ControlCommandClicked and
 * UpdateUICommand with the wrapper as sender. Before a screenshot, the ActiveX control is
 * refreshed through the proxy when one has been set.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANalyzer.Serialization;
using Vector.CANoe;
using System.Diagnostics.CodeAnalysis;

namespace Vector.CANoe.Multimedia
{
    [Serializable]
    [RequiredApplicationVersion(82)]
    [Versionable(1, 0, 0)]
    public class ComponentWrapper : IControlProvider, ISerializable, IMultimediaControl, IScreenshotProvider
    {
        private IApplication mApp;
        private IMultimediaControlProxy mMultimediaControlProxy;
        private MultimediaView mMultimediaView;
        public event ControlCommandClickedHandler ControlCommandClicked;
        public event UpdateUICommandHandler UpdateUICommand;

        public ComponentWrapper(IApplication app)
        {
            mApp = app;
        }

        /// <summary>
        /// Deserialization constructor: reads back the value that GetObjectData stored under
        /// "Application", so the key must match in both places.
        /// </summary>
        public ComponentWrapper(SerializationInfo info, StreamingContext context)
        {
            mApp = (IApplication)info.GetValue("Application", typeof(IApplication));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Application", mApp);
        }

        public void Dispose()
        {
            // Nulling the field after disposal makes a later read of Control build a fresh view
            // rather than return the disposed one.
            if (mMultimediaView != null)
            {
                mMultimediaView.Dispose();
                mMultimediaView = null;
            }
        }

        public void AdviseNestedControl(Control nestedControl)
        {
            if (mMultimediaView != null)
            {
                mMultimediaView.AdviseNestedControl(nestedControl);
            }
        }

        public Control Control
        {
            get
            {
                // Created on first access and then reused, so every read returns the same view
                // until Dispose.
                if (mMultimediaView == null)
                {
                    mMultimediaView = new MultimediaView(this, mApp);
                }
                return mMultimediaView;
            }
        }

        public void PostCaptureControl()
        {
        }

        public Boolean PreCaptureControl()
        {
            // Without a proxy the capture still goes ahead, just without refreshing the ActiveX
            // control first.
            if (mMultimediaControlProxy != null)
            {
                mMultimediaControlProxy.UpdateActiveXControl();
            }

            // Continue with screenshot
            return true;
        }

        public IMultimediaControlProxy MultimediaControlProxy
        {
            get
            {
                return mMultimediaControlProxy;
            }
            set
            {
                mMultimediaControlProxy = value;
            }
        }

        public void UIUpdateRequired()
        {
            if (mMultimediaView != null)
            {
                mMultimediaView.UIUpdateRequired();
            }
        }

        public void SetStatusText(string text, string tooltip, bool showInfoIcon)
        {
            if (mMultimediaView != null)
            {
                mMultimediaView.SetStatusText(text, tooltip, showInfoIcon);
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Depends on interface implementation")]
        public Boolean IsAvailableInOfflineMode 
        { 
            get 
            { 
                // Always true, so the component is also offered in offline mode.
                return true; 
            } 
        }

        internal void OnControlCommandClicked(ControlCommandEventArgs e)
        {
            if (ControlCommandClicked != null) 
            {
                ControlCommandClicked(this, e);
            }
        }

        internal void OnUpdateUICommand(UpdateCommandUIArgs e)
        {
            if (UpdateUICommand != null)
            {
                UpdateUICommand(this, e);
            }
        }

        internal void ShowHelp()
        {
            if (mApp != null)
            {
                mApp.ShowHelp(MultimediaConfigurator.cHelpID);
            }
        }
    }
}
