/*
 * Handles SunVote keypad setup. The constructor creates the COM objects, opens the base connection
 * and requests model info; OnBaseModelInfo then raises OnConnected. Start opens the connection
 * again and requests the base config. OnBaseConfig then opens the connection for the reported base
 * id and starts matching on a new thread. ChangeClientId sends a keypad config, and OnKeyIdChanged
 * passes the reported id on through OnClientIdChanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SunVote;

namespace Sytazo.Quiz.SunVote
{
    public partial class SunVoteQuizSettingManager : IQuizSettingManager
    {
        private BaseConnectionClass _baseConnection;
        private KeypadManageClass _keypadManageClass;
        private BaseManageClass _baseManageClass;

        public event Action<int> OnClientIdChanged;
        public event Action OnConnected;


        public SunVoteQuizSettingManager()
        {
            InitSunVoteQuizManager();
            _baseManageClass.BaseConnection.Open(1, "0");
            _baseManageClass.GetModelInfo(0);
        }

        public void Start()
        {
            _baseManageClass.BaseConnection.Open(1, "0");
            _baseManageClass.GetConfig(0);
        }

        public void ChangeClientId(int keyId)
        {
            // The keypad manager is pointed at the shared connection before every config call.
            _keypadManageClass.BaseConnection = _baseConnection;
            const int time = 10;
            _keypadManageClass.SetConfig(keyId, time);
        }

        /// <summary>
        /// Reports success without contacting the device; matching is started from OnBaseConfig
        /// instead.
        /// </summary>
        public bool StartMatch(string id)
        {
            return true;
        }

        public void Close()
        {
            // Nothing is closed if initialization never created the manager.
            if (_baseManageClass != null)
                _baseConnection.Close();
        }

        /// <summary>
        /// If creating the COM objects fails, the bundled x86 DLL is registered elevated through
        /// regsvr32 and creation is tried once more. A second failure is thrown to the caller.
        /// </summary>
        private void InitSunVoteQuizManager()
        {
            try
            {
                _baseConnection = new BaseConnectionClass();
                InitBaseManageClass();
                InitKeypadManageClass();
            }
            catch (Exception)
            {
                try
                {
                    // The DLL is expected in an x86 subfolder of the application base directory.
                    var dllPath = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "x86/SunVote.dll");
                    using (var p = new Process())
                    {
                        // The RunAs verb asks for elevation and needs shell execute, which is the
                        // default on .NET Framework. The /s switch keeps regsvr32 from showing
                        // message boxes.
                        p.StartInfo.Verb = "RunAs";
                        p.StartInfo.FileName = "regsvr32";
                        p.StartInfo.Arguments = "/s \"" + dllPath + "\"";
                        p.Start();
                        // The exit code is not checked, so a failed registration only shows up
                        // when the second creation throws.
                        p.WaitForExit();
                    }
                    _baseConnection = new BaseConnectionClass();
                    InitBaseManageClass();
                    InitKeypadManageClass();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private void OnKeyIdChanged(int id, int offTime)
        {
            OnClientIdChanged?.Invoke(id);
        }

        /// <summary>
        /// Only baseId is used. Opening and matching run on a new thread, so this callback returns
        /// at once.
        /// </summary>
        private void OnBaseConfig(int baseId, int baseChannel, int keyIDMin, int keyIDMax, int rfPower)
        {
            new Thread(() =>
            {
                _baseManageClass.BaseConnection.Open(1, baseId.ToString());
                _baseManageClass.StartMatch(baseId);
            }).Start();
        }

        /// <summary>
        /// Any model-info report counts as connected; its details are ignored.
        /// </summary>
        private void OnBaseModelInfo(int baseId, int hModel, int hVer, int sVer, string hSerial)
        {
            OnConnected?.Invoke();
        }
    }
}
