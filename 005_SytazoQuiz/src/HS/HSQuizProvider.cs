/*
 * Runs quiz rounds on the HS answer-collection device through the native AnswersCollection calls
 * and turns the device's callbacks into IQuizProvider events. Init brings the device up step by
 * step and reports the outcome through the connection callback. Each Start method records the
 * round type in _currentQuizType, sets the device work mode where the round needs it, and hands
 * its start and stop calls to ActivateQuiz. ActivateQuiz retries the start and keeps the stop as
 * _activeQuiz, which the Stop methods and the next start use. CallbackFun parses each batch of
 * answer records, drops students not on Clients, and routes the rest by _currentQuizType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Sytazo.Quiz.HS
{
    public class HSQuizProvider : IQuizProvider
    {
        private Action<string> _onLog;
        private Action<bool> _onBusinessConnection;
        private Action _onBusinessFailed;
        private Action<ReceivedSignInEventArgs> _onReceivedSignIn;
        private Action<ReceivedQuickEventArgs> _onReceivedQuick;
        private Action<ReceivedQuizAnswerEventArgs> _onReceivedQuizAnswer;
        /// <summary>
        /// Holds the delegate passed to HX_SetCallbackAddr, which keeps it reachable so the garbage
        /// collector cannot free it while native code still calls it.
        /// </summary>
        private AnswersCollection.CallbackDelegate _callbackDelegate;
        /// <summary>
        /// The stop half of the last round that started successfully; null before any start and
        /// after a failed start. It is never cleared on stop, so stopping twice calls the same stop
        /// function twice.
        /// </summary>
        private ActiveQuiz _activeQuiz;
        /// <summary>
        /// Extra attempts after the first, so a retried call runs at most 1 + 3 = 4 times.
        /// </summary>
        private int _retryTimes = 3;
        /// <summary>
        /// Guards HX_CloseDevice and HX_Release in Exit so a second Exit, or an Exit after the
        /// unplug path in CallbackFun released the device, does not release again; a successful
        /// HX_Init clears it.
        /// </summary>
        private bool _isRelease;
        /// <summary>
        /// Set at the top of every Start method except StartSetStudentId, before any device call,
        /// so it changes even when the start then fails. StopAnswer resets it to None. CallbackFun
        /// has no case for None, so records that arrive while it is None are dropped.
        /// </summary>
        private QuizType _currentQuizType = QuizType.None;

        /// <summary>
        /// The roster: CallbackFun discards any record whose normalised StudentID matches no client
        /// Id, and GetClientById takes UserName from here.
        /// </summary>
        public IList<QuizClient> Clients { get; set; } = new List<QuizClient>();

        public bool IsSupportMultiple { get; } = true;

        public void SetupClient(IList<QuizClient> clients)
        {
            Clients = clients;
            _onLog?.Invoke("SetupClient");
        }

        /// <summary>
        /// Bring-up order matters: init, enumerate, open, register the callback, then sync the time
        /// and enable the whitelist. A failure in the first four steps reports false and stops.
        /// Failures in the last two only raise _onBusinessFailed and still report true.
        /// </summary>
        public void Init()
        {
            if (!DoWithRetry(AnswersCollection.HX_Init, "Init"))
            {
                _onBusinessConnection?.Invoke(false);
                return;
            }
            // Cleared only after a successful init, so Exit will close and release again after a
            // re-init.
            _isRelease = false;
            StringBuilder devices = new StringBuilder(256);
            // Unlike the other calls, a result of zero or below counts as failure here, not a
            // non-zero one.
            if (AnswersCollection.HX_EnumDevices(devices) <= 0)
            {
                _onBusinessConnection?.Invoke(false);
                return;
            }
            // Names are separated by ';', so "A;B;" splits into "A", "B" and an empty entry, which
            // the blank check skips.
            string[] arrDevice = devices.ToString().Split(';');
            // Only the first non-blank name is tried. Success breaks out; failure after retries
            // reports false and returns without trying later names.
            for (int i = 0; i < arrDevice.Length; i++)
            {
                string device = arrDevice[i];
                if (device.Trim() == string.Empty)
                {
                    continue;
                }
                if (DoWithRetry(() => AnswersCollection.HX_OpenDevice(device), "OpenDevice"))
                {
                    break;
                }
                _onBusinessConnection?.Invoke(false);
                return;
            }
            // Stored in the field before registration so the instance outlives this call.
            _callbackDelegate = CallbackFun;
            if (!DoWithRetry(() => AnswersCollection.HX_SetCallbackAddr(_callbackDelegate), "SetCallbackAddr"))
            {
                _onBusinessConnection?.Invoke(false);
                return;
            }
            if (!DoWithRetry(AnswersCollection.HX_UpdateTime, "UpdateTime"))
            {
                _onBusinessFailed?.Invoke();
            }
            if (!DoWithRetry(AnswersCollection.HX_EnableWhitelist, true, "OpenWhiteList"))
            {
                _onBusinessFailed?.Invoke();
            }
            _onBusinessConnection?.Invoke(true);
        }

        /// <summary>
        /// HX_Stop runs on every call, once, with its result ignored. Close and release run at most
        /// once until the next successful Init, or not at all if an unplug already released the
        /// device.
        /// </summary>
        public void Exit()
        {
            AnswersCollection.HX_Stop();
            if (!_isRelease)
            {
                DoWithRetry(AnswersCollection.HX_CloseDevice, "CloseDevice");
                DoWithRetry(AnswersCollection.HX_Release, "Release");
                _isRelease = true;
            }
        }

        /// <summary>
        /// Sign-in sets no work mode; it starts and stops through the attendance pair instead of
        /// HX_Start and HX_Stop.
        /// </summary>
        public bool StartSignIn()
        {
            _currentQuizType = QuizType.SignIn;
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_StartActiveAttence();
                _onLog?.Invoke($"StartSignIn  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_StopActiveAttence();
                _onLog?.Invoke($"StopSignIn  {result}");
                return result;
            });
        }

        public bool StopSignIn()
        {
            return StopAnswer();
        }

        /// <summary>
        /// A count above 1 sends ModeMulti|TypeJudge (0x02|0x80 = 0x82), otherwise
        /// ModeSingle|TypeJudge (0x81). The count goes as a decimal string, so 5 becomes 0x82 with
        /// "5". A work-mode failure is a single attempt and returns false without raising
        /// _onBusinessFailed, and any running round keeps going.
        /// </summary>
        public bool StartJudge(int questionNum)
        {
            _currentQuizType = QuizType.Judge;
            if (questionNum > 1)
            {
                if (!SetWorkMode(BusinessMode.ModeMulti | BusinessMode.TypeJudge, questionNum.ToString()))
                {
                    return false;
                }
            }
            else if (!SetWorkMode(BusinessMode.ModeSingle | BusinessMode.TypeJudge, questionNum.ToString()))
            {
                return false;
            }
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_Start();
                _onLog?.Invoke($"StartJudge  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_Stop();
                _onLog?.Invoke($"StopJudge  {result}");
                return result;
            });
        }

        public bool StopJudge()
        {
            return StopAnswer();
        }

        public bool StartAssessment()
        {
            _currentQuizType = QuizType.Assessment;
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_StartGrade();
                _onLog?.Invoke($"StartAssessment  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_StopGrade();
                _onLog?.Invoke($"StopAssessment  {result}");
                return result;
            });
        }

        public bool StopAssessment()
        {
            return StopAnswer();
        }

        /// <summary>
        /// TypeMulti|TypeJudge sets the same bits as TypeQuick (0xC0). A count of 3 sends 0xC2 with
        /// "3"; 1 or less sends 0xC1.
        /// </summary>
        public bool StartQuick(int quickNumber)
        {
            _currentQuizType = QuizType.Quick;
            if (quickNumber > 1)
            {
                if (!SetWorkMode(BusinessMode.ModeMulti | BusinessMode.TypeMulti | BusinessMode.TypeJudge, quickNumber.ToString()))
                {
                    return false;
                }
            }
            else if (!SetWorkMode(BusinessMode.ModeSingle | BusinessMode.TypeMulti | BusinessMode.TypeJudge, quickNumber.ToString()))
            {
                return false;
            }
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_Start();
                _onLog?.Invoke($"StartQuick  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_Stop();
                _onLog?.Invoke($"StopQuick  {result}");
                return result;
            });
        }

        public bool StopQuick()
        {
            return StopAnswer();
        }

        /// <summary>
        /// No type bits: 0x02 for a count above 1, 0x01 otherwise.
        /// </summary>
        public bool StartSingleChoice(int questionNum)
        {
            _currentQuizType = QuizType.Single;
            if (questionNum > 1)
            {
                if (!SetWorkMode(BusinessMode.ModeMulti, questionNum.ToString()))
                {
                    return false;
                }
            }
            else if (!SetWorkMode(BusinessMode.ModeSingle, questionNum.ToString()))
            {
                return false;
            }
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_Start();
                _onLog?.Invoke($"StartSingleChoice  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_Stop();
                _onLog?.Invoke($"StopSingleChoice  {result}");
                return result;
            });
        }

        public bool StopSingleChoice()
        {
            return StopAnswer();
        }

        /// <summary>
        /// Adds TypeMulti: 0x42 for a count above 1, 0x41 otherwise.
        /// </summary>
        public bool StartMultipleChoice(int questionNum)
        {
            _currentQuizType = QuizType.Multiple;
            if (questionNum > 1)
            {
                if (!SetWorkMode(BusinessMode.ModeMulti | BusinessMode.TypeMulti, questionNum.ToString()))
                {
                    return false;
                }
            }
            else if (!SetWorkMode(BusinessMode.ModeSingle | BusinessMode.TypeMulti, questionNum.ToString()))
            {
                return false;
            }
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_Start();
                _onLog?.Invoke($"StartMultipleChoice  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_Stop();
                _onLog?.Invoke($"StopMultipleChoice  {result}");
                return result;
            });
        }

        public bool StopMultipleChoice()
        {
            return StopAnswer();
        }

        /// <summary>
        /// An empty list returns false before any device call, but _currentQuizType has already
        /// become TestPaper.
        /// </summary>
        public bool StartTestPaper(List<TestPaperAnswerModel> questions)
        {
            _currentQuizType = QuizType.TestPaper;
            if (questions.Count == 0)
            {
                return false;
            }
            // SetParam gives "count:arg,arg,...", sent with ModePaper (0x03).
            string param = SetParam(questions);
            if (!SetWorkMode(BusinessMode.ModePaper, param))
            {
                return false;
            }
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_Start();
                _onLog?.Invoke($"StartTestPaper  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_Stop();
                _onLog?.Invoke($"StopTestPaper  {result}");
                return result;
            });
        }

        public bool StopTestPaper()
        {
            return StopAnswer();
        }

        /// <summary>
        /// Each On method replaces the earlier handler, so there is one subscriber per event.
        /// Events raised before registration are silently skipped.
        /// </summary>
        public void OnLog(Action<string> action)
        {
            _onLog = action;
        }

        public void OnBusinessConnection(Action<bool> action)
        {
            _onBusinessConnection = action;
        }

        public void OnBusinessFailed(Action action)
        {
            _onBusinessFailed = action;
        }

        public void OnReceivedSignIn(Action<ReceivedSignInEventArgs> action)
        {
            _onReceivedSignIn = action;
        }

        public void OnReceivedQuick(Action<ReceivedQuickEventArgs> action)
        {
            _onReceivedQuick = action;
        }

        public void OnReceivedAnswer(Action<ReceivedQuizAnswerEventArgs> action)
        {
            _onReceivedQuizAnswer = action;
        }

        /// <summary>
        /// One attempt; true only for a zero result. HSQuizSettingManager adds its own retry loop.
        /// </summary>
        public bool AddToWhiteList(string cardId)
        {
            return AnswersCollection.HX_AddtoWhitelist(cardId) == 0;
        }

        /// <summary>
        /// Goes through ActivateQuiz, so it stops any running round first and makes
        /// HX_StopSetStudentID the active stop. It leaves _currentQuizType unchanged.
        /// </summary>
        public bool StartSetStudentId(byte studentId)
        {
            return ActivateQuiz(() =>
            {
                var result = AnswersCollection.HX_StartSetStudentID(studentId);

                _onLog?.Invoke($"HX_StartSetStudentID  {result}");
                return result;
            }, () =>
            {
                var result = AnswersCollection.HX_StopSetStudentID();
                _onLog?.Invoke($"HX_StopSetStudentID  {result}");
                return result;
            });
        }

        /// <summary>
        /// Calls the native stop directly and leaves _activeQuiz in place, so a later Stop method
        /// calls HX_StopSetStudentID again.
        /// </summary>
        public bool StopSetStudentId()
        {
            return AnswersCollection.HX_StopSetStudentID() == 0;
        }

        /// <summary>
        /// Shared by every Stop method. The type resets first, so records that arrive during or
        /// after the stop are not dispatched. It returns false when no round has ever started
        /// successfully.
        /// </summary>
        private bool StopAnswer()
        {
            _currentQuizType = QuizType.None;
            return _activeQuiz != null && _activeQuiz.Stop();
        }

        /// <summary>
        /// Called by the native library for every message. Pulledout is handled before the switch,
        /// and the switch has no case for it or for Register.
        /// </summary>
        private void CallbackFun(int iDevice, AnswersCollection.CallbackMsg msg, int param1, string param2)
        {
            // On unplug the device is torn down at once; _isRelease is set, so a later Exit
            // does not close or release it again.
            if (msg == AnswersCollection.CallbackMsg.Pulledout)
            {
                AnswersCollection.HX_Stop();
                AnswersCollection.HX_CloseDevice();
                AnswersCollection.HX_Release();
                _isRelease = true;
            }
            switch (msg)
            {

                case AnswersCollection.CallbackMsg.AnswerData:
                case AnswersCollection.CallbackMsg.SignIn:
                case AnswersCollection.CallbackMsg.Assessment:
                    // param1 is taken as the record count; the loop is bounded by both it and the
                    // parsed list. With param1 = 3 and two records, two are handled; with param1 =
                    // 0 the JSON is not parsed.
                    if (param1 > 0)
                    {
                        _onLog?.Invoke("HS SDK 数据：" + param2);
                        var list = JsonConvert.DeserializeObject<IList<AnswerModel>>(param2);
                        for (int i = 0; i < param1 && i < list.Count; i++)
                        {
                            try
                            {
                                AnswerModel answerModel = list[i];
                                // Reparses the ID in base 10 and writes it back to the same
                                // record, which normalises "007" to "7" so it can match a roster
                                // Id. A record whose ID fails to parse is logged and skipped, and
                                // the rest of the batch continues.
                                int studentId = Convert.ToInt32(list[i].StudentID, 10);
                                answerModel.StudentID = studentId.ToString();
                            }
                            catch (ArgumentException e)
                            {
                                _onLog?.Invoke("学生编号转换参数异常：" + e.Message);
                                continue;
                            }
                            catch (FormatException ex)
                            {
                                _onLog?.Invoke("学生编号转换格式异常" + ex.Message);
                                continue;
                            }
                            // A record of a student not on the roster is skipped; the batch's
                            // other records still count.
                            if (this.Clients.All(client => client.Id != list[i].StudentID))
                            {
                                continue;
                            }

                            // Types with no case here, such as None, Select or Report, receive
                            // nothing.
                            switch (_currentQuizType)
                            {
                                case QuizType.SignIn:
                                    SignInAnswerhandle(list[i]);
                                    break;
                                case QuizType.Single:
                                    QuizAnswerhandle(list[i]);
                                    break;
                                case QuizType.Multiple:
                                    QuizAnswerhandle(list[i]);
                                    break;
                                case QuizType.Judge:
                                    QuizAnswerhandle(list[i]);
                                    break;
                                case QuizType.Assessment:
                                    AssessmentAnswerhandle(list[i]);
                                    break;
                                case QuizType.Quick:
                                    QuickAnswerhandle(list[i]);
                                    break;
                                case QuizType.TestPaper:
                                    QuizPaperTestAnswerhandle(list[i]);
                                    break;
                            }
                        }
                    }
                    break;
                // Only the code and description are logged; the round is not stopped.
                case AnswersCollection.CallbackMsg.Error:
                    _onLog?.Invoke($"ErrCode:{param1}{Environment.NewLine}Description:{param2}");
                    break;
            }
        }

        private void SignInAnswerhandle(AnswerModel answerModel)
        {
            _onReceivedSignIn?.Invoke(new ReceivedSignInEventArgs(GetClientById(answerModel.StudentID)));
        }

        /// <summary>
        /// Removes spaces, then maps "√" to "A" and "×" to "B", so "√ " becomes "A"; a null Answer
        /// falls back to the trimmed Grade. SmallNum is zero-based, so "0" becomes question "1",
        /// and a missing or non-numeric SmallNum also gives "1".
        /// </summary>
        private void QuizAnswerhandle(AnswerModel answerModel)
        {
            string answer = answerModel.Answer?.Replace(" ", "").Replace("√", "A").Replace("×", "B").Trim() ?? answerModel.Grade.Trim();
            string number = "1";
            if (!string.IsNullOrEmpty(answerModel.SmallNum) && int.TryParse(answerModel.SmallNum, out int smallNum))
            {
                number = (smallNum + 1).ToString();
            }

            _onReceivedQuizAnswer?.Invoke(new ReceivedQuizAnswerEventArgs(GetClientById(answerModel.StudentID), _currentQuizType, answer, number));
        }

        /// <summary>
        /// The grade is the answer, always reported as question "1" with type Assessment whatever
        /// _currentQuizType holds.
        /// </summary>
        private void AssessmentAnswerhandle(AnswerModel answerModel)
        {
            string answer = answerModel.Grade.Trim();

            _onReceivedQuizAnswer?.Invoke(new ReceivedQuizAnswerEventArgs(GetClientById(answerModel.StudentID), QuizType.Assessment, answer, "1"));
        }

        /// <summary>
        /// Quick events always carry 0 for their numeric value.
        /// </summary>
        private void QuickAnswerhandle(AnswerModel answerModel)
        {
            _onReceivedQuick?.Invoke(new ReceivedQuickEventArgs(GetClientById(answerModel.StudentID), 0d));
        }

        /// <summary>
        /// Both indices are zero-based: BigNum "1" and SmallNum "2" give "2:3". If either is
        /// missing or non-numeric the number stays "1".
        /// </summary>
        private void QuizPaperTestAnswerhandle(AnswerModel answerModel)
        {
            string answer = answerModel.Answer?.Replace(" ", "").Replace("√", "A").Replace("×", "B").Trim() ?? answerModel.Grade.Trim();
            string number = "1";
            if (!string.IsNullOrEmpty(answerModel.SmallNum) && !string.IsNullOrEmpty(answerModel.BigNum) && int.TryParse(answerModel.SmallNum, out int smallNum) && int.TryParse(answerModel.BigNum, out int bigNum))
            {
                number = (bigNum + 1) + ":" + (smallNum + 1);
            }

            _onReceivedQuizAnswer?.Invoke(new ReceivedQuizAnswerEventArgs(GetClientById(answerModel.StudentID), _currentQuizType, answer, number));
        }

        /// <summary>
        /// Strips one leading '0' when more than one character remains: "05" becomes "5", "005"
        /// becomes "05", and "0" stays. It builds a new QuizClient each time, with a null UserName
        /// when no roster entry matches.
        /// </summary>
        private QuizClient GetClientById(string clientId)
        {
            if (clientId.StartsWith("0") && clientId.Length > 1)
            {
                clientId = clientId.Substring(1, clientId.Length - 1);
            }

            return new QuizClient(clientId, this.Clients.FirstOrDefault(c => c.Id == clientId)?.UserName);
        }

        /// <summary>
        /// Appends a comma after each arg and then cuts the last one off. Two questions, Single 3
        /// and Judge 5, give "2:3,133".
        /// </summary>
        private string SetParam(List<TestPaperAnswerModel> questions)
        {
            StringBuilder param = new StringBuilder();
            param.Append(questions.Count);
            param.Append(":");
            foreach (var question in questions)
            {
                param.Append(FormatArg(question.QuestionType, question.QuestionNum));
                param.Append(",");
            }
            return param.ToString().Substring(0, param.Length - 1);
        }

        /// <summary>
        /// The type goes in the top two bits (Single 0, Multiple 1&lt;&lt;6 = 64, Judge 2&lt;&lt;6
        /// = 128) and any other type gives 0, the same as Single. The byte cast keeps only the
        /// number's low 8 bits before the OR, so Judge 5 gives 128 | 5 = 133.
        /// </summary>
        private static int FormatArg(QuizType type, int number)
        {
            byte high = 0;
            if (type == QuizType.Single)
            {
                high = 0;
            }
            else if (type == QuizType.Multiple)
            {
                high = 1;
                high <<= 6;
            }
            else if (type == QuizType.Judge)
            {
                high = 2;
                high <<= 6;
            }
            byte low = (byte)number;
            return high | low;
        }

        /// <summary>
        /// Same retry rule as the overload below, passing param to every attempt.
        /// </summary>
        private bool DoWithRetry(Func<bool, int> func, bool param, string funcName)
        {
            var result = func.Invoke(param);

            for (int i = _retryTimes; result != 0 && i-- > 0;)
            {
                result = func.Invoke(param);
            }

            if (result != 0)
            {
                _onLog?.Invoke(funcName + "  Error");
            }
            return result == 0;
        }

        /// <summary>
        /// One attempt, then retries while the result is non-zero. i runs 3, 2, 1, giving at most
        /// three retries. A final non-zero result logs "&lt;funcName&gt;  Error" and returns false.
        /// </summary>
        private bool DoWithRetry(Func<int> func, string funcName)
        {
            var result = func.Invoke();

            for (int i = _retryTimes; result != 0 && i-- > 0;)
            {
                result = func.Invoke();
            }

            if (result != 0)
            {
                _onLog?.Invoke(funcName + "  Error");
            }
            return result == 0;
        }

        /// <summary>
        /// Makes a single attempt.
        /// </summary>
        private bool SetWorkMode(BusinessMode businessMode, string param)
        {
            // Sends the mode flags and the parameter string as they are; true only for a zero
            // result.
            return AnswersCollection.HX_SetWorkMode(businessMode, param) == 0;
        }
        
        /// <summary>
        /// The previous round is stopped, with its result ignored, before the new start is tried,
        /// so it stays stopped even if the new start fails. A failed start after retries clears
        /// _activeQuiz and raises _onBusinessFailed. Success stores stopAction for the next stop.
        /// </summary>
        private bool ActivateQuiz(Func<int> startFunc, Func<int> stopAction)
        {
            _activeQuiz?.Stop();
            var result = startFunc.Invoke();

            for (int i = _retryTimes; result != 0 && i-- > 0;)
            {
                result = startFunc.Invoke();
            }

            if (result != 0)
            {
                _activeQuiz = null;
                _onBusinessFailed?.Invoke();
                return false;
            }

            _activeQuiz = new ActiveQuiz(stopAction);
            return true;
        }

        /// <summary>
        /// Pairs a round with its stop call. Stop makes one attempt and reports true only when that
        /// call returns 0.
        /// </summary>
        private class ActiveQuiz
        {
            private readonly Func<int> _stopFunc;

            public ActiveQuiz(Func<int> stopFunc)
            {
                _stopFunc = stopFunc;
            }

            public bool Stop()
            {
                return _stopFunc.Invoke() == 0;
            }
        }
    }
}
