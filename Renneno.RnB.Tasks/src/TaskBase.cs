/*
 * Base class for tasks that a subclass starts from its own Run method by calling Validate and then
 * Execute, with the work supplied in OnValidate and OnExecute. Progress, warnings and exceptions
 * go through one static IUserInformer shared by all tasks, which must be set before any task runs.
 * When a callback is given, Execute runs OnExecute on a new background thread and returns false at
 * once. The result then reaches the caller only through the callback, which is invoked on that
 * worker thread. Without a callback, OnExecute runs on the caller's thread and Execute returns its
 * result.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using Renneno.RnB.Common;

namespace Renneno.RnB.Tasks
{
    public abstract class TaskBase
    {
        #region Fields
        private bool       m_showUserInformer;
        private bool       m_executeOnNewThread;
        private TaskThreadedRunCallbackDeleg m_callBackMethod;
        /// <summary>
        /// Exposed to subclasses through CallingThreadDispatcher; the callback itself is not
        /// marshalled through it here.
        /// </summary>
        private Dispatcher m_callingThreadDispatcher;

        /// <summary>
        /// Result of the last OnValidate or OnExecute; the same-thread path returns it, and the
        /// threaded path passes it to the callback.
        /// </summary>
        bool m_ok;
        public const string INDENT = "    > ";

        /// <summary>
        /// Static, so setting it affects every task instance; the exception handlers use it even
        /// when ShowUserInformer is false.
        /// </summary>
        private static Renneno.RnB.Common.Interfaces.IUserInformer m_userInformer;

        #endregion
        #region Properties
        public bool ShowUserInformer
        {
            get { return m_showUserInformer; }
        }
        public static Renneno.RnB.Common.Interfaces.IUserInformer UserInformer
        {
            get { return m_userInformer; }
            set { m_userInformer = value; }
        }

        public abstract string TaskDescription
        {
            get;
        }
        #endregion
        #region NonPublic Constructors
		public TaskBase()
		{
			m_showUserInformer = true;
		}

		public TaskBase(bool showUserInformer)
		{
			m_showUserInformer = showUserInformer;
		}
		public TaskBase(bool showUserInformer, TaskThreadedRunCallbackDeleg callBackMethod, Dispatcher callingThreadDispatcher)
		{
			m_showUserInformer = showUserInformer;
			m_callBackMethod = callBackMethod;
			m_callingThreadDispatcher = callingThreadDispatcher;
			// Only a callback switches on threaded execution; a dispatcher on its own does not.
			m_executeOnNewThread = m_callBackMethod != null;
		}

		#endregion
        #region Private Methods
        #region Abstract
        protected abstract bool OnValidate(ref string errorTekst);

        protected abstract bool OnExecute();

        #endregion

        /// <summary>
        /// Runs on the caller's thread in both modes, so a failed validation is reported before any
        /// thread starts. A failure is shown as its own short task block containing one warning
        /// line. Any exception other than a thread abort goes to HandleException and counts as
        /// invalid.
        /// </summary>
        protected bool Validate()
        {
            try
            {
                string errorTekst = string.Empty;
                m_ok = OnValidate(ref errorTekst);
                if (!m_ok && m_showUserInformer)
                {
                    m_userInformer.StartTask(this.TaskDescription);
                    m_userInformer.SetExtraMessage("Validatie gefaald. " + errorTekst, (int)enmExtraMessageType.Warning);
                    m_userInformer.EndTask(this.TaskDescription);
                }
                return m_ok;
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception exception)
            {
                m_userInformer.HandleException(exception);
                return false;
            }
        }

		/// <summary>
		/// Starts the execution in a new thread, if applicable. 
		/// </summary>
		protected bool Execute()
        {
            try
            {
                if (m_executeOnNewThread)
                {
                    // The thread gets the type name of the subclass as its name, for example
                    // "TaskBerekenGevAna".
                    Thread thread = new Thread(ExecuteWorkerThreaded)
                    {
                        Priority = ThreadPriority.BelowNormal,
                        Name = TaskName,

                        // Deze regels moeten ZO worden gehouden, anders gaat het
                        // doorvoeren van datum door vreemde locale in de war.
                        // Denk eraan dat dit method juist wordt aangeroepen vanuit NIEUWE
                        // threads (callback van event uit thread)
                        CurrentUICulture = Thread.CurrentThread.CurrentUICulture,
                        CurrentCulture = Thread.CurrentThread.CurrentCulture
                    };
                    // Returning false here only means the work was handed off; the real result
                    // arrives later through the callback.
                    thread.Start();

					// Normaal is the thread is al executed
					return false;

				}
				else
				{
					// Same thread execution:
					ExecuteWorkerNormal();
					return m_ok;
				}
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception exception)
            {
                m_userInformer.HandleException(exception);
				return false;
			}
		}

        /// <summary>
        /// Has no catch of its own, so exceptions from OnExecute reach Execute, which reports them
        /// and returns false.
        /// </summary>
        void ExecuteWorkerNormal()
        {
			if (m_showUserInformer)
			{
				m_userInformer.StartTask(this.TaskDescription);
			}

			m_ok = OnExecute();

			if (m_showUserInformer)
			{
				m_userInformer.EndTask(this.TaskDescription);
			}
		}

        /// <summary>
        /// Every path ends in the callback when one is set: the result of OnExecute, or false after
        /// an abort or an exception, so a waiting caller always hears back. ResetAbort stops the
        /// abort from being raised again at the end of its catch block, so the thread ends normally
        /// after reporting.
        /// </summary>
        void ExecuteWorkerThreaded()
        {
            try
            {
                if (m_showUserInformer)
                {
                    m_userInformer.StartTask(this.TaskDescription);
                }

                m_ok = OnExecute();

                if (m_showUserInformer)
                {
                    m_userInformer.EndTask(this.TaskDescription);
                }
                if (m_callBackMethod != null)
                {
                    m_callBackMethod(m_ok);
                }
            }
            catch (ThreadAbortException)
            {
                // Reset abort
                Thread.ResetAbort();
                m_userInformer.EnableCloseButton();

                this.ExtraMessage("De taak '" + this.TaskDescription + "' is afgebroken. ", enmExtraMessageType.Warning);
                if (m_callBackMethod != null)
                {
                    m_callBackMethod(false);
                }
            }
            catch (Exception exception)
            {
                m_userInformer.EnableCloseButton();
                // On a general exception the callback reports failure, so a waiting caller is
                // notified.
                m_userInformer.HandleException(exception);
                if (m_callBackMethod != null)
                {
                    m_callBackMethod(false);
                }
            }
        }
        #endregion

        #region Protected

        protected Dispatcher CallingThreadDispatcher
        {
            get
            {
                // Dispatcher.CurrentDispatcher belongs to the thread that reads the property, so
                // on a worker thread with no stored dispatcher this returns that worker's own
                // dispatcher.
                if (m_callingThreadDispatcher == null)
                    return Dispatcher.CurrentDispatcher;
                else
                    return m_callingThreadDispatcher;
            }
        }

        public string TaskName
        {
            get
            {
                // Note: returns type name of inherited class, for example 'TaskCalcMutKost'
                return GetType().Name;
            }
        }

        /// <summary>
        /// -1 means not set yet. SetRunMethodOverload writes only while the value is -1, so the
        /// first value wins: Set(1) followed by Set(2) leaves 1.
        /// </summary>
        short m_runMethodOverload = -1;
        protected short RunMethodOverload
        {
            get
            {
                return m_runMethodOverload;
            }
        }

        protected void SetRunMethodOverload(byte value)
        {
            if (m_runMethodOverload == -1)
            {
                m_runMethodOverload = value;
            }
        }

        protected void Progress(int progression)
        {
            if (m_showUserInformer)
            {
                m_userInformer.SetProgress(progression);
            }
        }

        /// <summary>
        /// Toont extra message in bijbehorende rijstijl. 
        /// </summary>
        /// <param name="message">Boodschap</param>
        /// <param name="soort">Numerieke waarde van soort regel. Enum </param>
        protected void ExtraMessage(string message, int soort)
        {
            if (m_showUserInformer)
            {
                m_userInformer.SetExtraMessage(message, soort);
            }
        }

        protected void ExtraMessage(string message, enmExtraMessageType soort = enmExtraMessageType.Info)
        {
            ExtraMessage(message, (int)soort);
        }

        /// <summary>
        /// The arguments are formatted only when the informer is shown; the inner call resolves to
        /// the (string, int) overload.
        /// </summary>
        protected void ExtraMessage(string message, int soort, params object[] args)
        {
            if (m_showUserInformer)
            {
                ExtraMessage(string.Format(message, args), soort);
            }
        }

        /// <summary>
        /// Static and ignores ShowUserInformer, so it needs the static informer to be set even for
        /// tasks that hide it.
        /// </summary>
        protected static void ExtraMessageStatic(string message, byte soort)
        {
            m_userInformer.SetExtraMessage(message, soort);
        }
        #endregion

    }
}
