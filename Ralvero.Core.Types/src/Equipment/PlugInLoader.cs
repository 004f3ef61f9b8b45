/*
 * Finds equipment plug-ins in DLLs and runs a supervision loop for each monitored device.
 * PlugInLoader loads the matching assemblies when it is constructed. It keeps one prototype per
 * concrete IPlugIn subclass to answer type and model queries, and hands out fresh instances on
 * request. A subclass's Start goes through StartThread, which loads settings and starts a thread
 * that calls Check about once a second. Check asks the host for the current state, pings the
 * device, runs the override hooks on their own timers and passes the result to UpdateEqtState,
 * which raises the info-state and alarm events and logs state changes. Stop ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Reflection;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Net;
using Ralvero.Core.Syst;
using System.Net.Sockets;
using Ralvero.Core.Types.Reg.LocalMachine;

namespace Ralvero.Core.Types.Equipment
{
    /// <summary>
    /// Classe utilitaire permettant de charger des PlugIns
    /// </summary>
    public class PlugInLoader
    {
        /// <summary>
        /// Pairs a prototype instance with its concrete type and the path of the DLL it came from.
        /// The prototype only answers GetEqtType and GetEqtModels; callers get new instances
        /// created from type.
        /// </summary>
        protected class PlugInAssembly
        {
            public IPlugIn plugInInstance;
            public Type type;
            public string name;
        }

        /// <summary>
        /// Filled once by the constructor in file-enumeration order and only read afterwards; that
        /// order decides which plug-in wins when several match.
        /// </summary>
        private  List<PlugInAssembly> _plugInAssemblies = new List<PlugInAssembly>();

        /// <summary>
        /// Constructeur
        /// </summary>
        public PlugInLoader()
        {
            // The search folder is the process's current working directory, which may differ from
            // the executable's folder.
            string      path        = System.IO.Path.GetFullPath(".");
            IEnumerable<string> filenames = Directory.EnumerateFiles(path,"EqtPlugIn*.dll");

            foreach (string filename in filenames)
            {
                // Nothing here is caught. A file that fails to load, a failing GetTypes or a
                // plug-in constructor that throws makes the whole PlugInLoader constructor throw.
                Assembly asm = Assembly.LoadFile(filename);
                Type[] types = asm.GetTypes();

                foreach (Type type in types)
                {
                    // BaseType must be IPlugIn itself, so a concrete class that derives from
                    // another IPlugIn subclass is not picked up.
                    if (type.IsClass && !type.IsAbstract && type.BaseType==typeof(IPlugIn))
                    {
                        PlugInAssembly plugInAssembly = new PlugInAssembly();
                        // Each matching class is instantiated once here, so its constructor runs
                        // at load time even if no device ever uses it.
                        plugInAssembly.plugInInstance =(IPlugIn) Activator.CreateInstance(type);
                        plugInAssembly.name = filename;
                        plugInAssembly.type = type;
                                                
                        _plugInAssemblies.Add(plugInAssembly);
                    }
                }
            }
        }

        /// <summary>
        /// Permet de créer une instance sur une classe du plugin en fonction de son type et modèle
        /// </summary>
        /// <param name="eqtType">Type d'équipement</param>
        /// <param name="eqtModel">Modèle d'équipement</param>
        /// <returns>Instance de l'obet de traitement</returns>
        public IPlugIn CreatePlugInInstance(EqtType eqtType, EqtModel eqtModel)
        {
            foreach (PlugInAssembly plugInAssembly in _plugInAssemblies)
            {
                // The first entry whose type matches and whose model list contains eqtModel wins.
                // For example, if two DLLs both claim the same model, the file enumerated first is
                // used.
                if (plugInAssembly.plugInInstance.GetEqtType() == eqtType && plugInAssembly.plugInInstance.GetEqtModels().Contains(eqtModel))
                {
                    // Each call creates a new instance, so each device gets its own thread, timers
                    // and ping counter; the prototype itself is never started.
                    return (IPlugIn)Activator.CreateInstance(plugInAssembly.type);
                }
            }
            // Null when no loaded plug-in handles the pair, including when no DLL was found.
            return null;
        }
    }

    
    /// <summary>
    /// Base for every equipment plug-in. Subclasses supply the type, the models, settings parsing
    /// and Start, and may override the hooks that Check calls on each pass.
    /// </summary>
    public abstract class IPlugIn
    {

        #region Constant values

        /// <summary>
        /// Nombre max d'erreurs de ping avant envoi etat dégradé
        /// </summary>
        protected const int NbMaxPingError = 3;

        /// <summary>
        /// Période d'envoi systématique de l'état du poste en ms
        /// </summary>
        private const int EqtMinWriteStateperiodMSec = 300000;

        /// <summary>
        /// Période de passage de la boucle d'écoute en ms
        /// </summary>
        private const int EqtPoolingSleepPeriodMSec = 1000;

        /// <summary>
        /// Période de vérification d'images à grabber en ms
        /// </summary>
        private const int EqtCheckGrabImagesPeriodMSec = 2000;

        /// <summary>
        /// Période de vérification des télé-réglages rapides
        /// </summary>
        private const int EqtCheckRemoteSettingsFastPeriodMSec = 60000;

        /// <summary>
        /// Période de vérification des télé-réglages lents
        /// </summary>
        private const int EqtCheckRemoteSettingsSlowPeriodMSec = 360000;

        #endregion

        #region Variables

        /// <summary>
        /// Delay before the first loop pass; StartThread overwrites it.
        /// </summary>
        private int _initSleepMSec = 1000;

        private System.Threading.Thread _thread;
        /// <summary>
        /// Set by Stop and read by the loop thread at the top of each pass, so the loop only
        /// notices it after its current Check and sleep finish.
        /// </summary>
        private bool _threadEndRequest = false;

        /// <summary>
        /// Because this starts at construction time, the forced resend after
        /// EqtMinWriteStateperiodMSec (300000 ms, five minutes) first falls due five minutes after
        /// the object is created.
        /// </summary>
        private DateTime _lastSendEqtState          = DateTime.UtcNow;
        /// <summary>
        /// Starts at now, so no full check runs until EqtSupervision.baseCheckPeriodSec has passed
        /// since construction, whatever the initial sleep.
        /// </summary>
        private DateTime _lastCheckBase             = DateTime.UtcNow;
        /// <summary>
        /// Likewise, the first ping is sent only once PingCheckPeriodSec has passed since
        /// construction and a full check is running.
        /// </summary>
        private DateTime _lastCheckPing             = DateTime.UtcNow;
        /// <summary>
        /// Set a day in the past so the fast and slow info-state checks run on the first full check
        /// instead of waiting a whole period.
        /// </summary>
        private DateTime _lastCheckInfoStateFast    = DateTime.UtcNow.AddDays(-1);
        private DateTime _lastCheckInfoStateSlow    = DateTime.UtcNow.AddDays(-1);
        /// <summary>
        /// Back-dated 50000 ms against a 60000 ms period, so the first fast remote-settings check
        /// is due 10 s after construction. The slow one, back-dated 350000 ms against 360000 ms, is
        /// also due after 10 s.
        /// </summary>
        private DateTime _lastCheckRemoteSettingsFast = DateTime.UtcNow.AddMilliseconds(-50000);
        private DateTime _lastCheckRemoteSettingsSlow = DateTime.UtcNow.AddMilliseconds(-350000);
        /// <summary>
        /// The first grab falls due EqtCheckGrabImagesPeriodMSec (2000 ms) after construction.
        /// </summary>
        private DateTime _lastGrabImages            = DateTime.UtcNow;

        /// <summary>
        /// Created in StartThread before the thread starts, so CheckPing finds it set.
        /// </summary>
        protected Ping      _ping;
        /// <summary>
        /// Counts consecutive ping failures and is reset to 0 by a successful ping. While it is
        /// above 0, Check skips the hooks and UpdateEqtState.
        /// </summary>
        protected int       _nbPingError            = 0;

        /// <summary>
        /// Read by Check, CheckPing and every log line. StartThread assigns neither this nor
        /// _eqtName.
        /// </summary>
        protected EqtAddress _eqtAddress;
        protected string    _eqtName;
        /// <summary>
        /// Replaced on each full check by the host's OnEqtRequestState answer. UpdateEqtState
        /// compares against it to detect a state change.
        /// </summary>
        protected EqtState  _currentEqtState = null;
        /// <summary>
        /// Replaced on each full check by the OnEqtRequestInfoState answer, and on the third ping
        /// failure by ProcessFirstPingError's result. The RT, fast and slow hooks receive it as
        /// their previous value.
        /// </summary>
        protected EqtInfoState _currentEqtInfoState = null;

        #endregion

        #region Settings

        /// <summary>
        /// These periods are public and read on every pass, so changes take effect without
        /// restarting the thread. A ping also needs a full check to be due, so the effective ping
        /// interval is at least the larger of this and EqtSupervision.baseCheckPeriodSec.
        /// </summary>
        public int PingCheckPeriodSec = 10;
        public int FastCheckPeriodSec = 60;
        public int SlowCheckPeriodSec = 120;

        /// <summary>
        /// Defaults to a base settings object; PlugInSettings is virtual so a subclass can expose
        /// its own object.
        /// </summary>
        protected IPlugInTypes.IPlugInSettings _plugInSettings = new IPlugInTypes.IPlugInSettings();
        public virtual IPlugInTypes.IPlugInSettings PlugInSettings { get { return _plugInSettings; } }

        /// <summary>
        /// Stays UNKNOWN unless a subclass sets it, which makes Check fall through to the
        /// EqtSupervision.enableOther switch.
        /// </summary>
        protected EqtType _eqtType = EqtType.UNKNOWN();

        #endregion

        #region Events

        /// <summary>
        /// Raised on the supervision thread, so handlers run there. UpdateEqtState raises it when a
        /// report is due, and CheckPing raises it with NORESPONSE on the third consecutive failure.
        /// </summary>
        public event IPlugInTypes.OnEqtInfoStateHandler OnEqtInfoState;
        
        /// <summary>
        /// Each sent report raises the start event for any state other than READY or WARNING, and
        /// the stop event for those two. Both can repeat for the same state on the five-minute
        /// resend.
        /// </summary>
        public event IPlugInTypes.OnEqtStartTechnicalAlarmHandler OnStartTechnicalALarm;

        public event IPlugInTypes.OnEqtStopTechnicalAlarmHandler OnStopTechnicalALarm;
        
        /// <summary>
        /// Queried on every full check. If there is no subscriber, or the state answer is null,
        /// Check returns without recording the check and retries on the next one-second pass.
        /// </summary>
        public event IPlugInTypes.OnEqtRequestStateHandler OnEqtRequestState;

        public event IPlugInTypes.OnEqtRequestInfoStateHandler OnEqtRequestInfoState;
        #endregion

        #region Abstract functions

        public abstract EqtType GetEqtType();

        public abstract List<EqtModel> GetEqtModels();

        protected abstract void LoadSettings(string xmlPlugInSettings);

        /// <summary>
        /// StartThread is protected, so a subclass's Start is the way supervision gets launched.
        /// Start receives the address and name, which StartThread itself does not store.
        /// </summary>
        public abstract void Start(EqtAddress eqtAddress, string eqtName, string xmlPlugInSettings, int initSleepMSec);

        #endregion

        #region IPluginFuntions

        /// <summary>
        /// Annocation de l'arrêt du traitement
        /// </summary>
        public void Stop()
        {
            // The null check makes Stop do nothing when called twice or before StartThread.
            if (_thread != null)
            {
                _threadEndRequest = true;
                
                try
                {
                    // Waits at most EqtPoolingSleepPeriodMSec (1000 ms), about one loop sleep; a
                    // thread still busy after that is aborted. The catch swallows anything Join or
                    // Abort throws, so _thread is cleared in every case.
                    if (!_thread.Join(IPlugIn.EqtPoolingSleepPeriodMSec))
                    {
                        _thread.Abort();
                    }
                }
                catch { }
                _thread = null;
            }
        }

        #endregion

        #region IPlugin functions to override

        /// <summary>
        /// Processus exécuté lors de l'atteinte du nombre max d'échecs de ping
        /// </summary>
        /// <param name="eqtInfoState">InfoEtat courant</param>
        /// <returns>Retourne le nouvel InfoEtat</returns>
        protected virtual EqtInfoState ProcessFirstPingError(EqtInfoState eqtInfoState)
        {
            // Whatever this returns replaces _currentEqtInfoState and goes out with the NORESPONSE
            // event; the default sends null.
            return null;
        }

        /// <summary>
        /// Processus exécuté lors des détections d'échecs de ping suivants (au-delà de NbMaxPingError)
        /// </summary>
        protected virtual void ProcessNextPingError()
        {
        
        }

        /// <summary>
        /// Vérification plus élaborée de l'état et des infos d'état de l'équipement exécuté à chaque passage
        /// </summary>
        /// <param name="previousInfoState">EqtInfoState du précédent passage</param>
        /// <returns>Retourne l'EqtInfoState à communiquer COMMUNICATION/EqtInfoState</returns>
        protected virtual EqtInfoState CheckInfoStateRT(EqtInfoState previousInfoState)
        {
            // A null result leaves the candidate untouched, so null means this hook has nothing to
            // report.
            return null;
        }

        /// <summary>
        /// Vérification plus élaborée de l'état et des infos d'état de l'équipement exécuté à intervale régulier
        /// </summary>
        /// <param name="previousInfoState">EqtInfoState du précédent passage</param>
        /// <returns>Retourne l'EqtInfoState à communiquer COMMUNICATION/EqtInfoState</returns>
        protected virtual EqtInfoState CheckInfoStateFast(EqtInfoState previousInfoState)
        {
            // Runs at most once per FastCheckPeriodSec; a non-null result overrides the RT result
            // of the same pass.
            return null;
        }

        /// <summary>
        /// Vérification plus élaborée de l'état et des infos d'état de l'équipement exécuté à intervale long régulier
        /// </summary>
        /// <param name="previousInfoState">EqtInfoState du précédent passage</param>
        /// <returns>Retourne l'EqtInfoState à communiquer COMMUNICATION/EqtInfoState</returns>
        protected virtual EqtInfoState CheckInfoStateSlow(EqtInfoState previousInfoState)
        {
            // Runs at most once per SlowCheckPeriodSec. It runs last, so its non-null result wins
            // over both the fast and RT results.
            return null;
        }

        /// <summary>
        /// These three hooks run on fixed timers of 60000 ms, 360000 ms and 2000 ms. Check logs
        /// their exceptions, and the later steps still run.
        /// </summary>
        protected virtual void CheckRemoteSettingsFast()
        {
        }

        protected virtual void CheckRemoteSettingsSlow()
        {
        }

        protected virtual void GrabImages()
        {
        }
        #endregion

        /// <summary>
        /// Permet de démarrer le processus de surveillance
        /// </summary>
        /// <param name="xmlPlugInSettings"></param>
        protected void StartThread(string xmlPlugInSettings, int initSleepMSec)
        {
            // Stored before the thread starts, so ThreadProc reads this value.
            _initSleepMSec = initSleepMSec;
            _ping = new Ping();

            // Runs on the caller's thread; if it throws, no thread is created.
            LoadSettings(xmlPlugInSettings);

            _thread = new Thread(ThreadProc);
            _thread.Start();
        }

        public void ThreadProc()
        {
            // The end flag is not read during this delay. If initSleepMSec is longer than 1000 ms,
            // a Stop issued here ends in Abort once its Join times out.
            System.Threading.Thread.Sleep(_initSleepMSec);
            while(true)
            {
                try
                {
                    // Checked before each Check, so after Stop sets the flag at most one more
                    // Check and one sleep run.
                    if (_threadEndRequest)
                    {
                        break;
                    }

                    // Check catches its own exceptions; this catch also covers an interrupted
                    // sleep.
                    Check();

                    System.Threading.Thread.Sleep(EqtPoolingSleepPeriodMSec);
                }
                catch { }
            }
        }
        
        /// <summary>
        /// Supervision
        /// </summary>
        private void Check()
        {
            try
            {
                // The EqtSupervision switch for this equipment type is read again every pass.
                // Disabling a type pauses its supervision, with the timers untouched, until it is
                // enabled again.
                if (_eqtType == EqtType.ANALYZER())
                {
                    if (!EqtSupervision.enableAnalyzer)
                    {
                        return;
                    }
                }
                else if(_eqtType == EqtType.RECORDER())
                {
                    if (!EqtSupervision.enableRecorder)
                    {
                        return;
                    }
                }
                else if (_eqtType == EqtType.ENCODER())
                {
                    if (!EqtSupervision.enableEncoder)
                    {
                        return;
                    }
                }
                else if (_eqtType == EqtType.CAMERA_IP())
                {
                    if (!EqtSupervision.enableIpCamera)
                    {
                        return;
                    }
                }
                else
                {
                    if (!EqtSupervision.enableOther)
                    {
                        return;
                    }
                }
                
                
                // Returns until baseCheckPeriodSec has passed since the last completed full check.
                // For example, with a period of 5 s and the 1 s loop, a full check runs about
                // every 5 to 6 s.
                if (_lastCheckBase > DateTime.UtcNow.AddSeconds(-EqtSupervision.baseCheckPeriodSec))
                {
                    return;
                }

                if (OnEqtRequestState == null)
                {
                    return;
                }

                // A null state answer exits before _lastCheckBase is updated, so the request is
                // repeated on the next pass.
                _currentEqtState = OnEqtRequestState(_eqtAddress);

                if (_currentEqtState == null)
                {
                    return;
                }


                if (OnEqtRequestInfoState == null)
                {
                    return;
                }

                _currentEqtInfoState = OnEqtRequestInfoState(_eqtAddress);
                // Stamped only after both host requests return, and before the ping and hooks, so
                // a failing hook does not make the next full check come early.
                _lastCheckBase = DateTime.UtcNow;

                // For example, with 10 s between pings, the third failure and its NORESPONSE event
                // come no sooner than 20 s after the first failure.
                if (_lastCheckPing < DateTime.UtcNow.AddSeconds(-PingCheckPeriodSec))
                {
                    CheckPing();
                    _lastCheckPing = DateTime.UtcNow;
                }

                // While a ping failure is pending, the hooks, timers and UpdateEqtState are
                // skipped. The fast and slow timers are set two periods back (120 s for a 60 s
                // period) so both checks run on the first full pass after a good ping.
                if (_nbPingError > 0)
                {
                    _lastCheckInfoStateFast = DateTime.UtcNow.AddSeconds(-2 * FastCheckPeriodSec);
                    _lastCheckInfoStateSlow = DateTime.UtcNow.AddSeconds(-2 * SlowCheckPeriodSec);
                    return;
                }

                // Each later non-null hook result overwrites this value, so the priority is slow,
                // then fast, then RT.
                EqtInfoState newInfoState = null;

                try
                {
                    EqtInfoState eqtInfoStateRT = CheckInfoStateRT(_currentEqtInfoState);
                    if (eqtInfoStateRT != null)
                    {
                        newInfoState = eqtInfoStateRT;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.CheckInfoStateRT : " + ex.Message);
                }

                if (_lastCheckInfoStateFast < DateTime.UtcNow.AddSeconds(-FastCheckPeriodSec))
                {
                    // The timer is stamped before the call, so a hook that throws still waits a
                    // full period before it runs again.
                    _lastCheckInfoStateFast = DateTime.UtcNow;
                    try
                    {
                        EqtInfoState eqtInfoStateFast = CheckInfoStateFast(_currentEqtInfoState);
                        if (eqtInfoStateFast != null)
                        {
                            newInfoState = eqtInfoStateFast;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.CheckInfoStateFast : " + ex.Message);
                    }
                }


                if (_lastCheckInfoStateSlow < DateTime.UtcNow.AddSeconds(-SlowCheckPeriodSec))
                {
                    _lastCheckInfoStateSlow = DateTime.UtcNow;
                    try
                    {
                        EqtInfoState eqtInfoStateSlow = CheckInfoStateSlow(_currentEqtInfoState);
                        if (eqtInfoStateSlow!=null)
                        {
                            newInfoState = eqtInfoStateSlow;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.CheckInfoStateSlow : " + ex.Message);
                    }
                }

                if (_lastGrabImages < DateTime.UtcNow.AddMilliseconds(-EqtCheckGrabImagesPeriodMSec))
                {
                    _lastGrabImages = DateTime.UtcNow;
                    try
                    {
                        GrabImages();
                    }
                    catch (Exception ex)
                    {
                        CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.GrabImages : " + ex.Message);
                    }
                }

                if (_lastCheckRemoteSettingsFast < DateTime.UtcNow.AddMilliseconds(-EqtCheckRemoteSettingsFastPeriodMSec))
                {
                    _lastCheckRemoteSettingsFast = DateTime.UtcNow;
                    try
                    {
                        CheckRemoteSettingsFast();
                    }
                    catch (Exception ex)
                    {
                        CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.CheckRemoteSettingsFast : " + ex.Message);
                    }
                }

                if (_lastCheckRemoteSettingsSlow < DateTime.UtcNow.AddMilliseconds(-EqtCheckRemoteSettingsSlowPeriodMSec))
                {
                    _lastCheckRemoteSettingsSlow = DateTime.UtcNow;
                    try
                    {
                        CheckRemoteSettingsSlow();
                    }
                    catch (Exception ex)
                    {
                        CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " CheckEqtBase.CheckRemoteSettingsSlow : " + ex.Message);
                    }
                }

                // With no hook result, the host's info state is reported again. If that is also
                // null, reading eqtState throws and the outer catch logs it, so nothing is sent.
                if (newInfoState!=null)
                {
                    UpdateEqtState(newInfoState.eqtState,newInfoState);
                }
                else
                {
                    UpdateEqtState(_currentEqtInfoState.eqtState, _currentEqtInfoState);
                }
            }
            catch (Exception ex)
            {
                CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " " + _eqtName + " CheckEqtBase " + ex.Message);
            }
        }

        /// <summary>
        /// Surveillance du ping
        /// </summary>
        private void CheckPing()
        {
            // A false result from SendTo counts as one failure; a true result clears the count.
            if (!_ping.SendTo(_eqtAddress.ip, EqtPoolingSleepPeriodMSec))
            {
                _nbPingError++;

                // The exact equality runs the first-error handling once per outage. Failures 1 and
                // 2 do nothing, failure 3 calls ProcessFirstPingError and sends NORESPONSE, and
                // each failure from 4 on calls ProcessNextPingError.
                if (_nbPingError == NbMaxPingError)
                {
                    _currentEqtInfoState = ProcessFirstPingError(_currentEqtInfoState);
                    if (OnEqtInfoState != null)
                    {
                        // This report bypasses UpdateEqtState, so it neither updates
                        // _lastSendEqtState nor raises the technical alarm events.
                        OnEqtInfoState(_eqtAddress, EqtState.NORESPONSE(), _currentEqtInfoState);
                    }
                }
                else if (_nbPingError > NbMaxPingError)
                {
                    ProcessNextPingError();
                }
            }
            else
            {
                _nbPingError = 0;
            }
        }


        /// <summary>
        /// Mise à jour de l'état de l'équipement en provenance des surveillances
        /// </summary>
        /// <param name="newEqtState"></param>
        /// <param name="newEqtInfoState"></param>
        private bool UpdateEqtState(EqtState newEqtState, EqtInfoState newEqtInfoState)
        {
            try
            {
                if (newEqtInfoState != null)
                {
                    newEqtInfoState.ToXmlString();
                    newEqtInfoState.ToString();
                }

                string newStrInfo = "";
                if (newEqtInfoState != null)
                {
                    // Newlines become spaces so the info text fits on one log line.
                    newStrInfo = newEqtInfoState.ToString().Replace("\n", " ");
                }

                bool sendInfo = false;

                // The comparison is with the state the host reported at the start of this pass,
                // not with the last state sent, because this method never writes _currentEqtState.
                if (newEqtState != _currentEqtState)
                {
                    sendInfo = true;
                }

                // Going from a non-null info state to null counts as a change.
                if (newEqtInfoState == null && _currentEqtInfoState != null)
                {
                    sendInfo = true;
                }

                // IsSimilarTo alone decides whether a non-null info state differs, and it is
                // passed the current info state even when that is null.
                if (newEqtInfoState != null && !newEqtInfoState.IsSimilarTo(_currentEqtInfoState))
                {
                    sendInfo = true;
                }

                // Forces a report when more than 300000 ms (five minutes) have passed since the
                // last one, even if nothing changed.
                if (DateTime.UtcNow > _lastSendEqtState.AddMilliseconds(EqtMinWriteStateperiodMSec))
                {
                    sendInfo = true;
                }
                                
                if (sendInfo)
                {
                    // Stamped before the handlers run, so a handler that throws still restarts the
                    // five-minute timer.
                    _lastSendEqtState = DateTime.UtcNow;
                    if (OnEqtInfoState != null)
                    {
                        OnEqtInfoState(_eqtAddress, newEqtState, newEqtInfoState);
                    }

                    // READY and WARNING clear the technical alarm. Every other state, including
                    // NORESPONSE, ERROR, NA and unrecognised ones, starts it and passes the state
                    // along.
                    if (newEqtState == EqtState.READY() || newEqtState == EqtState.WARNING())
                    {
                        if (OnStopTechnicalALarm != null)
                        {
                            OnStopTechnicalALarm(_eqtAddress);
                        }
                    }
                    else
                    {
                        if (OnStartTechnicalALarm != null)
                        {
                            OnStartTechnicalALarm(_eqtAddress, newEqtState);
                        }
                    }

                    // Logging happens only on a state change, not on info-only changes or the
                    // periodic resend. Each known state has its own event code, and any other
                    // state is logged as an ERROR with code OTHER.
                    if (newEqtState != _currentEqtState)
                    {
                        if(newEqtState == EqtState.NORESPONSE())
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ALARM, CLog.CT_EVT_CODE_S.NORESPONSE, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + _eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                        else if (newEqtState == EqtState.ERROR())
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ALARM, CLog.CT_EVT_CODE_S.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                        else if (newEqtState == EqtState.WARNING())
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ALARM, CLog.CT_EVT_CODE_S.WARNING, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                        else if (newEqtState == EqtState.READY())
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ALARM, CLog.CT_EVT_CODE_S.READY, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                        else if (newEqtState == EqtState.NA())
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ALARM, CLog.CT_EVT_CODE_S.NA, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                        else
                        {
                            CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE_S.OTHER, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, _eqtAddress.ip, this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " " + newEqtState.ToString() + " " + newStrInfo);
                        }
                    }                    
                }
                
                // True whenever no exception occurred, whether or not anything was sent.
                return true;
            }
            catch (Exception ex)
            {
                // The ip argument is empty here, unlike Check's error logs; the address still
                // appears in the message text.
                CLog.Log(CLog.CT_MOD_NAMES.EQUIPMENT.ToString(), CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.ERROR, CLog.CT_FUNCTION.SUPERVISE_EQUIPMENT, "", this._eqtType.ToString() + " " + this._eqtAddress.ToLogString() + " UpdateEqtState " + ex.Message);
                return false;
            }
        }
    }
}
