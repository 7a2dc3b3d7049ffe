/*
 * Hosts the scenario manager control inside the application and relays between the control, the
 * WLAN application's managers and the measurement lifecycle. It creates one control in its
 * constructor and unbinds and disposes it in Dispose. InitMeasurement locks loading and unloading
 * and sets Start and Stop from the run-on-start setting. EndMeasurement restores the buttons and
 * performs any reload postponed during the measurement. Serialization stores only the application,
 * and deserialization rebuilds everything through the main constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Vector.CANalyzer.Serialization;
using Vector.CANalyzer.Wlan.Types;

namespace Vector.CANalyzer.Wlan
{
    [Serializable]
    [RequiredApplicationVersion(110)]
    [Versionable(1, 0, 0)]
    public class ScenarioManagerProxy : IControlProvider, IMeasurementClient
    {
        private readonly IWlanApplication mWlanApplication;
        private readonly IApplication mApplication;
        private readonly ScenarioManagerControl mControl;

        public ScenarioManagerProxy(IApplication application)
        {
            mApplication = application;
            // The application must also implement IWlanApplication, or this cast throws
            // InvalidCastException.
            mWlanApplication = (IWlanApplication)mApplication;
            // The control's constructor calls back GetScenarioManager and GetDataManager at once,
            // so both fields above must be set before this line.
            mControl = new ScenarioManagerControl(this);
        }

        public ScenarioManagerProxy(SerializationInfo info, StreamingContext context) : this((IApplication)info.GetValue("Application", typeof(IApplication)))
        {
           
        }

        public ICar2xScenarioManager GetScenarioManager()
        {
           return mWlanApplication.GetCar2xScenarioManager();
        }

        public ICar2xDataManager GetDataManager()
        {
            return mWlanApplication.GetCar2xDataManager();
        }

        public IApplication GetCANoeApplication()
        {
            return mApplication;
        }

        public Control Control
        {
            get { return mControl; }
        }

        /// <summary>
        /// Unbinding first removes the control's handler from the scenario manager before the
        /// control is disposed.
        /// </summary>
        public void Dispose()
        {
            mControl.UnbindEvents();
            mControl.Dispose();
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Application", mApplication);
        }

        public bool HelpRequested()
        {
            return true;
        }


        public bool IsMeasurementRunning
        {
            get { return mApplication.IsMeasurementRunning; }
        }

        /// <summary>
        /// Set by the control when the file changes during a measurement; cleared by EndMeasurement
        /// after the reload.
        /// </summary>
        public bool ScenarioFileReloadPostponed { get; set; }

        #region IMeasurementClient Members

        /// <summary>
        /// With run-on-start on, Start is disabled and Stop enabled; with it off, the reverse.
        /// </summary>
        public void InitMeasurement()
        {
            mControl.EnableStartButton = !GetScenarioManager().RunOnMeasurementStart;
            mControl.EnableStopButton = GetScenarioManager().RunOnMeasurementStart;
            mControl.EnableLoadButton = false;
            mControl.EnableUnloadButton = false;
        }

        public void StartMeasurement()
        {
           
        }

        public void StopMeasurement()
        {
           
        }

        public void EndMeasurement()
        {
            mControl.EnableStartButton = false;
            mControl.EnableStopButton = false;
            mControl.EnableLoadButton = true;
            mControl.EnableUnloadButton = true;

            // The flag is cleared even if ReloadScenarioFile skips the reload because the scenario
            // is still started or the file is missing; in that case the pending reload is dropped.
            if (ScenarioFileReloadPostponed)
            {
                mControl.ReloadScenarioFile();
                ScenarioFileReloadPostponed = false;
            }
        }

        #endregion
    }
}
