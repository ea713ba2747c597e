/*
 * Shows a progress window with one tab per worker thread, into which tasks running on those
 * threads log nested start and end lines, extra coloured messages and a progress value. Each
 * public call runs on the calling task thread, reads its managed thread id, and passes the UI work
 * to the synchronous Dispatcher.Invoke at Background priority through the static delegates.
 * Per-thread state is held in static dictionaries keyed by thread id: the name stack of nested
 * tasks, the tab, the urgent-message flag, the Thread object and the start time. The first
 * StartTask on a thread creates its tab. EndTask on the outermost task either keeps the tab with a
 * summary or closes it. Closing the last tab hides the window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Threading;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.Common.Exceptions;
using Renneno.RnB.Tasks.Excepties;
using Renneno.RnB.Tasks.Taken;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    ///   Interaction logic for WinUserInformer.xaml
    /// </summary>
    [Synchronization]
    public partial class UserInformer : Window, IUserInformer
    {
        /// <summary>
        /// Maps the message kind passed to SetExtraMessage to its text colour. Only kinds 0 to 3
        /// are filled in, so any other kind throws KeyNotFoundException where SetExtraMessage looks
        /// up the colour.
        /// </summary>
        static Dictionary<System.Int32, System.Windows.Media.Color> m_extraMessageColor = new Dictionary<int, System.Windows.Media.Color>();
        static Dictionary<System.Int32, System.DateTime> m_startTimes = new Dictionary<int, System.DateTime>();
        /// <summary>
        /// Static and keyed by ManagedThreadId, so all tabs share these tables. The constructor
        /// replaces them, which drops any state left from an earlier window.
        /// </summary>
        static Dictionary<System.Int32, Stack<string>> m_taskStacks;
        static Dictionary<System.Int32, System.Windows.Controls.TabItem> m_tabPages;
        static Dictionary<System.Int32, bool> m_urgentMessagesReported;
        static Dictionary<System.Int32, System.Threading.Thread> m_threads;
        /// <summary>
        /// Id of the thread that built the window. TabClose compares against it so that it never
        /// aborts that thread.
        /// </summary>
        static int m_uiThread_ID;
        static readonly object m_tablesLock = new object();
        /// <summary>
        /// True while the window is not shown. HandleException reads it to pick a message box over
        /// in-tab logging, and CreateTabOnUIthread reads it to know it must call Show.
        /// </summary>
        private bool m_isHidden = true;
        /// <summary>
        /// The delegate signatures carry unused thread-id or string arguments in some targets, so
        /// that the same argument shape can be passed to Dispatcher.Invoke.
        /// </summary>
        private delegate void CrossThreadDelegate1(int threadId, string threadName);
        private delegate void CrossThreadDelegate2(int threadId, int bullentIndent, string tekst, Color kleur);
        private delegate void CrossThreadDelegate3(int threadId, int bullentIndent, string appendText);
        private delegate void CrossThreadDelegate4(int threadId, int value);
        private delegate void CrossThreadDelegate5(TabItem tabPage);
        static CrossThreadDelegate1 m_createTabOnUIthread;
        static CrossThreadDelegate1 m_scrollRtbOnUIthread;
        static CrossThreadDelegate1 m_setTabGereedOnUIThread;
        static CrossThreadDelegate2 m_updateRichTextBoxOnUIThread2;
        static CrossThreadDelegate3 m_updateRichTextBoxOnUIThread;
        static CrossThreadDelegate4 m_setProgressOnUIThread;
        static CrossThreadDelegate5 m_removeTabPageOnUIThread;
        static CrossThreadDelegate1 m_setUserinformerToForegroundOnUIThread;
        static CrossThreadDelegate1 m_hideFormOnUIThread;

        /// <summary>
        /// Must run on the UI thread, because that thread's id is stored as m_uiThread_ID. The
        /// parent check comes after the static tables are already reset.
        /// </summary>
        public UserInformer(Window mdiParent)
        {
            InitializeComponent();

            // Clears the designer's tabs, so that only per-thread tabs are ever in the control.
            tabControl1.Items.Clear();

            m_createTabOnUIthread = new CrossThreadDelegate1(CreateTabOnUIthread);
            m_scrollRtbOnUIthread = new CrossThreadDelegate1(SrollRtbOnUIthread);
            m_setTabGereedOnUIThread = new CrossThreadDelegate1(SetTabGereedOnUIThread);
            m_updateRichTextBoxOnUIThread2 = new CrossThreadDelegate2(UpdateRichTextBoxOnUIThread2);
            m_updateRichTextBoxOnUIThread = new CrossThreadDelegate3(UpdateRichTextBoxOnUIThread);
            m_setProgressOnUIThread = new CrossThreadDelegate4(SetProgressBarOnUIThread);
            m_removeTabPageOnUIThread = new CrossThreadDelegate5(RemoveTabPageOnUIThread);
            m_setUserinformerToForegroundOnUIThread = new CrossThreadDelegate1(SetUserInformerToForegroundOnUIThread);
            m_hideFormOnUIThread = new CrossThreadDelegate1(HideFormOnUIThread);

            m_taskStacks = new Dictionary<int, Stack<string>>();
            m_tabPages = new Dictionary<int, TabItem>();
            m_urgentMessagesReported = new Dictionary<int, bool>();
            m_threads = new Dictionary<int, System.Threading.Thread>();

            // Cleared before filling, because Add would throw on duplicate keys when a second
            // window is built.
            m_extraMessageColor.Clear();
            m_extraMessageColor.Add(0, Colors.Black);
            m_extraMessageColor.Add(1, Colors.Orange);
            m_extraMessageColor.Add(2, Colors.Red);
            m_extraMessageColor.Add(3, Colors.DarkGray);

            if (mdiParent == null)
            {
                throw new Exception("Parent form is niet geïnitialiseerd");
            }
            this.Owner = mdiParent;
            // Taken here because the constructor runs on the thread that owns the window.
            m_uiThread_ID = CurrentThreadId;
            UpdateLayout();
        }

        #region IusserInformer Members

        /// <summary>
        /// Aanroep vanuit een task
        /// </summary>
        public void CreateNewTabInvocation(string tabheaderText)
        {
            // Registers the calling thread once. The stack itself is created later, inside
            // CreateTabOnUIthread, so membership is tested on m_taskStacks while only m_threads is
            // filled here.
            int threadId = CurrentThreadId;
            bool isNewTask;
            lock (m_tablesLock)
            {
                isNewTask = !m_taskStacks.ContainsKey(threadId);
                if (isNewTask)
                {
                    m_threads.Add(threadId, System.Threading.Thread.CurrentThread);
                }
            }
            // Invoke blocks until the tab exists, so callers such as StartTask can read the task
            // stack right after this returns.
            if (isNewTask)
            {
                // nieuwe Task > nieuwe tab > op UIthread uitvoeren.

                Application.Current.Dispatcher.Invoke(
                    m_createTabOnUIthread, System.Windows.Threading.DispatcherPriority.Background, new object[] { threadId, tabheaderText });
            }
        }

        #endregion

        #region Utility methoden.

        /// <summary>
        /// Reads and writes the flag for the calling thread. It throws if that thread has no tab
        /// yet.
        /// </summary>
        private bool TaskUrgentMessagesReported
        {
            get
            {
                return m_urgentMessagesReported[CurrentThreadId];
            }
            set
            {
                m_urgentMessagesReported[CurrentThreadId] = value;
            }
        }

        /// <summary>
        /// Same flag as TaskUrgentMessagesReported, but for an explicit thread id, so UI-thread
        /// code can query a worker's state.
        /// </summary>
        private bool UrgentMessagesReported(int threadId)
        {
            return Convert.ToBoolean(m_urgentMessagesReported[threadId]);
        }

        private Stack<string> GetTaskStack()
        {
            return m_taskStacks[CurrentThreadId];
        }

        private Thread GetCurrentThread()
        {
            return m_threads[CurrentThreadId];
        }

        private Thread GetThread(int threadId)
        {
            return m_threads[threadId];
        }

        /// <summary>
        /// ManagedThreadId of whichever thread is running, which is the key for every per-task
        /// table.
        /// </summary>
        private int CurrentThreadId
        {
            get
            {
                int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                return threadId;
            }
        }

        private TabItem GetTabPage(int threadId)
        {
            return m_tabPages[threadId];
        }

        private RichTextBox GetTaskRtb()
        {
            return GetRtb(CurrentThreadId);
        }

        /// <summary>
        /// Finds the RichTextBox by the name given in CreateTabOnUIthread, for example "rtb12" for
        /// thread 12, inside that thread's DockPanel. GetPrgBar and GetClosebutton work the same
        /// way with "prgBar" and "btnClose".
        /// </summary>
        private RichTextBox GetRtb(int threadId)
        {
            return WpfUtils.FindControlRecursive<RichTextBox>((DockPanel)GetTabPage(threadId).Content, "rtb" + threadId.ToString());
        }

        private ProgressBar GetTaskPrgBar()
        {
            return GetPrgBar(CurrentThreadId);
        }

        private ProgressBar GetPrgBar(int threadId)
        {
            return WpfUtils.FindControlRecursive<ProgressBar>((DockPanel)GetTabPage(threadId).Content, "prgBar" + threadId.ToString());
        }

        private Button GetTaskClosebutton()
        {
            return GetClosebutton(CurrentThreadId);
        }

        private Button GetClosebutton(int threadId)
        {
            return WpfUtils.FindControlRecursive<Button>((DockPanel)GetTabPage(threadId).Content, "btnClose" + threadId.ToString());
        }
        #endregion

        #region Invocatiemethoden vanuit de task.

        /// <summary>
        /// Logs the start of a possibly nested task. The pushed name must later be closed by
        /// EndTask with the same name, in last-in-first-out order.
        /// </summary>
        public void StartTask(string taskName)
        {
            CreateNewTabInvocation(taskName);
            GetTaskStack().Push(taskName);
            const string logText = "{0}: {1} {2}";
            int threadId = CurrentThreadId;

            // Count 1 means this is the outermost task on the thread. The window is brought
            // forward and the clock starts. If the tab was kept open from an earlier run, the old
            // start time is overwritten.
            if (GetTaskStack().Count == 1)
            {
                // Dit moet sync met de main thread gebeuren.
                Application.Current.Dispatcher.Invoke(
                    m_setUserinformerToForegroundOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { -1, string.Empty });

                // Sla de tijd voor de 1e task op.
                lock (m_startTimes)
                {
                    if (!m_startTimes.ContainsKey(threadId))
                    {
                        m_startTimes.Add(threadId, System.DateTime.Now);
                    }
                    else
                    {
                        m_startTimes[threadId] = System.DateTime.Now;
                    }
                }
            }

            // Indents 30 units per nesting level: the outermost task gets 0, a task nested one
            // deep gets 30.
            int bulletIndent = ((GetTaskStack().Count - 1) * 30);
            string text = string.Format(logText, System.DateTime.Now.ToLongTimeString(), taskName, Renneno.RnB.Common.MUI.UserInformer_Start);

            Application.Current.Dispatcher.Invoke(
                m_updateRichTextBoxOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { threadId, bulletIndent, text });

            // Scroll naar het einde om de bullet te zien.
            Application.Current.Dispatcher.Invoke(
                m_scrollRtbOnUIthread, System.Windows.Threading.DispatcherPriority.Background, new object[] { threadId, string.Empty });
        }

        static long previousMemory = System.GC.GetTotalMemory(false);

        public void SetProgress(int progressBarValue)
        {
            Application.Current.Dispatcher.Invoke(
                m_setProgressOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { CurrentThreadId, progressBarValue });
        }

        /// <summary>
        /// Kinds 1 and 2 (orange and red) mark the thread as having urgent messages. That flag
        /// keeps the tab open at the end and changes the completion text.
        /// </summary>
        public void SetExtraMessage(string message, int soort)
        {
            if ((soort == 1) || (soort == 2))
                TaskUrgentMessagesReported = true;  // zet aansturende task op de hoogte dat er bericht is.

            // Uses the full stack depth, with no minus one, so a message sits one level deeper
            // than the start line of the task it belongs to. Inside a single top-level task that
            // is 30.
            int bulletIndent = (GetTaskStack().Count * 30);

            Application.Current.Dispatcher.Invoke(
                m_updateRichTextBoxOnUIThread2, System.Windows.Threading.DispatcherPriority.Background, new object[] { CurrentThreadId, bulletIndent, message, m_extraMessageColor[soort] });
            // Scroll naar het einde om de boodschap te zien.
            Application.Current.Dispatcher.Invoke(
                m_scrollRtbOnUIthread, System.Windows.Threading.DispatcherPriority.Background, new object[] { CurrentThreadId, string.Empty });
        }

        /// <summary>
        /// Runs on the task thread. While the window is hidden, the exception goes to a warning box
        /// for RnBExceptionAggrFormule, or to the application handler for anything else, and no tab
        /// state is touched.
        /// </summary>
        public void HandleException(Exception ex)
        {
            if (this.m_isHidden)
            {
                if (ex is Renneno.RnB.Common.RnBExceptionAggrFormule)
                {
                    MessageBox.Show(ex.Message,
                        Renneno.RnB.Common.MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    ApplicationRnB.HandleException(ex);
                }
                return;
            }

            Assembly winRnB = Assembly.GetExecutingAssembly();
            Version versie = winRnB.GetName().Version;

            // Logged in red as the type name and message, for example "InvalidOperationException:
            // text", followed by a blank line.
            SetExtraMessage(ex.GetType().Name + ": " + ex.Message + "\n\n", 2);

            int curThreadId = CurrentThreadId;
            this.TaskUrgentMessagesReported = true;
            this.EnableCloseButton(curThreadId);
            // Keeps the tab and thread entry, but resets the stack and urgent flag, so the thread
            // can start fresh tasks in the same tab.
            CleanUp(curThreadId, true);

        }

        public void EnableCloseButton() 
        {
            EnableCloseButton(this.CurrentThreadId);  
        }

        /// <summary>
        /// Runs on this window's dispatcher. It changes the button caption to the close text, which
        /// makes TabClose remove the tab instead of aborting the thread.
        /// </summary>
        public void EnableCloseButton(int taskThreadId)
        {
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background
                                  , (Action)(() =>
                                            {
                                                Button btnClose = GetClosebutton(taskThreadId);
                                                btnClose.Content = Renneno.RnB.Common.MUI.Sluiten;
                                                btnClose.IsEnabled = true;
                                            }));
        }

        /// <summary>
        /// Pops the name pushed by the matching StartTask. A different name on top throws, leaving
        /// the stack unchanged. An empty stack skips the log line and goes straight to completion.
        /// </summary>
        public void EndTask(string taskName)
        {
            const string logText = "{0}: {1} {2}";
            Stack<string> taskStack = GetTaskStack();
            int bulletIndent;
            string text;

            if (taskStack.Count != 0)
            {
                if (taskStack.Peek().ToString() != taskName)
                {
                    throw new Exception(string.Format(Renneno.RnB.Common.MUI.UserInformer_Error1, taskName));
                }
                taskStack.Pop();
                // Indent is computed after the pop, so the end line lines up with its start line.
                // For example, a nested task starts at depth 2 and ends at 1, giving 30 for both.
                bulletIndent = (taskStack.Count * 30);
                text = string.Format(logText, System.DateTime.Now.ToLongTimeString(), taskName, Renneno.RnB.Common.MUI.UserInformer_Eind);
                Application.Current.Dispatcher.Invoke(
                    m_updateRichTextBoxOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { CurrentThreadId, bulletIndent, text });
            }

            // Stack empty means the outermost task has ended. Unless urgent messages arrived, the
            // thread waits 1000 ms so the last output is visible before the tab may close.
            if (taskStack.Count == 0)
            {
                int threadId = CurrentThreadId;
                // Wacht eerst even zodat eventueel bericht richtig op het scherm komt.
                if (!UrgentMessagesReported(threadId))
                    System.Threading.Thread.Sleep(1000);
                Application.Current.Dispatcher.Invoke(
                    m_setTabGereedOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { threadId, string.Empty });

            }
        }

        /// <summary>
        /// Called on the UI thread. While the button still shows the abort caption, the click
        /// aborts the worker thread instead of closing its tab. After completion or an exception
        /// the caption is the close text and the tab is removed.
        /// </summary>
        private void TabClose(int taskThreadId)
        {
            Thread tabThread = GetThread(taskThreadId);
            Button btnClose = GetClosebutton(taskThreadId);

            // The UI thread is never aborted. A tab owned by the UI thread was created with the
            // close caption, so it normally takes the removal branch.
            if ((btnClose.Content.ToString() == Renneno.RnB.Common.MUI.UserInformer_Afbreken) && (taskThreadId != m_uiThread_ID))
            {
                // Abort thread.
                btnClose.Width = 160;
                // Widened and disabled so the longer wait text fits and a second abort cannot be
                // issued. The tab stays until the thread reaches EndTask or HandleException.
                btnClose.Content = Renneno.RnB.Common.MUI.EvenGeduldAub;
                btnClose.IsEnabled = false;
                tabThread.Abort();
            }
            else
            {
                Application.Current.Dispatcher.Invoke(
                    m_removeTabPageOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { m_tabPages[taskThreadId] });
                // Removes all table entries for the thread after the tab is gone, so
                // m_tabPages.Count drops and a later StartTask on that thread builds a new tab.
                CleanUp(taskThreadId, false);

                // Sluit het form als er geen task meer loopt.
                if (m_tabPages.Count == 0)
                {
                    CloseForm();
                }
            }
        }

        private void btnCloseTab_Click(object sender, RoutedEventArgs e)
        {
            // Takes the thread id from the button name after the 8-character "btnClose" prefix.
            // For example, "btnClose12" gives 12.
            int threadId = int.Parse(((Control)sender).Name.Substring(8));
            TabClose(threadId);
        }

        /// <summary>
        /// Marks the window hidden before hiding it, so the next CreateTabOnUIthread shows it again
        /// and HandleException goes back to message boxes.
        /// </summary>
        private void CloseForm()
        {
            this.m_isHidden = true;
            Application.Current.Dispatcher.Invoke(
                m_hideFormOnUIThread, System.Windows.Threading.DispatcherPriority.Background, new object[] { CurrentThreadId, string.Empty });
        }

        /// <summary>
        /// The window is never really closed, only hidden through CloseForm. The close box acts
        /// only when exactly one tab exists and its button is enabled, and then behaves like
        /// clicking that button.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            if (m_tabPages.Count == 1)
            {
                int[] tabList = new int[1];

                m_tabPages.Keys.CopyTo(tabList, 0);

                Button btnClose = GetClosebutton(tabList[0]);

                if (btnClose.IsEnabled)
                {
                    TabClose(tabList[0]);
                }
            }
        }

        /// <summary>
        /// The lock covers the whole if/else. With an exception the thread keeps its tab and Thread
        /// entry. Otherwise every per-thread entry is removed, while m_startTimes is left as is.
        /// </summary>
        private static void CleanUp(int taskThreadId, bool exceptionOccurred)
        {
            lock (m_tablesLock)
            if (exceptionOccurred)
            {
                // reset urgent messages.
                m_urgentMessagesReported[taskThreadId] = false;
                // try to cleanup the stack.
                m_taskStacks[taskThreadId] = new Stack<string>();
            }
            else
            {
                m_urgentMessagesReported.Remove(taskThreadId);
                // Clear up.
                m_threads.Remove(taskThreadId);
                m_taskStacks.Remove(taskThreadId);
                m_tabPages.Remove(taskThreadId);
            }
        }

        private static string GetMemory()
        {
            long totalMemory = GC.GetTotalMemory(false);
            string memInfo    = String.Format("{0:N} kB", totalMemory / 1024);
            return memInfo;
        }
        #endregion

        #region Methoden uitgevoerd op de ui-thread

        /// <summary>
        /// Runs on the UI thread through m_createTabOnUIthread. It shows the window if needed,
        /// creates the stack and urgent flag for the thread, and builds a DockPanel with the close
        /// button and progress bar docked at the bottom and the message box filling the rest.
        /// </summary>
        private void CreateTabOnUIthread(int threadId, string tabheaderText)
        {
            if (this.m_isHidden)
            {
                this.Show();
                this.m_isHidden = false;
            }
            this.Focus();

            Thickness m = new Thickness(12);

            // Add thread specific containers.
            lock (m_tablesLock)
            {
                // Add throws if the thread already has entries. CreateNewTabInvocation only calls
                // this for threads without a stack.
                m_taskStacks.Add(threadId, new Stack<string>());
                m_urgentMessagesReported.Add(threadId, false);
            }

            TabItem tabPage = new TabItem();
            tabPage.Name = "tab" + threadId.ToString();
            tabPage.Tag = threadId;
            tabControl1.Items.Add(tabPage);
            // Read before this tab is added to m_tabPages, so tabs are numbered 0, 1, 2 in
            // creation order.
            tabPage.TabIndex = m_tabPages.Count;
            tabPage.Header = tabheaderText;

            DockPanel pnl = new DockPanel();
            pnl.Name = "pnl" + threadId.ToString();
            tabPage.Content = pnl;

            ProgressBar prgBar = new ProgressBar();
            prgBar.Name = "prgBar" + threadId.ToString();
            prgBar.TabIndex = 0;
            prgBar.Value = 0;
            prgBar.Height = 15;
            prgBar.Foreground = Brushes.Green;
            prgBar.Margin = m;
            prgBar.Maximum = 100;
            prgBar.Visibility = Visibility.Collapsed;

            Button btnClosetab = new Button();
            btnClosetab.Name = "btnClose" + threadId.ToString();
            btnClosetab.Width = 80;
            btnClosetab.Margin = m;
            // A tab for a task running on the UI thread cannot be aborted, so it starts with the
            // disabled close caption. Worker tabs start with an enabled abort caption.
            if (System.Threading.Thread.CurrentThread.ManagedThreadId == threadId)
            {
                btnClosetab.Content = Renneno.RnB.Common.MUI.Sluiten;
                btnClosetab.IsEnabled = false;
            }
            else
            {
                btnClosetab.Content = Renneno.RnB.Common.MUI.UserInformer_Afbreken;
                btnClosetab.IsEnabled = true;
            }
            btnClosetab.Click += new RoutedEventHandler(btnCloseTab_Click);

            RichTextBox taskRtbMessages = new RichTextBox();
            taskRtbMessages.Name = "rtb" + threadId.ToString();
            taskRtbMessages.Margin = m;
            taskRtbMessages.TabIndex = 1;
            taskRtbMessages.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            taskRtbMessages.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            taskRtbMessages.Document = new FlowDocument();
            taskRtbMessages.IsReadOnly = true;

            // A page twice the window's current width keeps long lines from wrapping. The
            // horizontal scroll bar then shows the overflow.
            taskRtbMessages.Document.PageWidth = this.ActualWidth * 2;

            // Dock order matters in a DockPanel. The bottom-docked button and progress bar are
            // added first, so the message box, added last, fills the remaining space.
            DockPanel.SetDock(btnClosetab, Dock.Bottom);
            pnl.Children.Add(btnClosetab);

            DockPanel.SetDock(prgBar, Dock.Bottom);
            pnl.Children.Add(prgBar);

            DockPanel.SetDock(taskRtbMessages, Dock.Top);
            pnl.Children.Add(taskRtbMessages);

            // Added last, so the tab is only reachable through GetTabPage once all its controls
            // exist.
            lock (m_tablesLock)
            {
                m_tabPages.Add(threadId, tabPage);
            }

            tabControl1.SelectedItem = tabPage;

            taskRtbMessages.Focus();

            this.UpdateLayout();
        }

        private void AppendListItemOnUIthread(RichTextBox rtb, string text)
        {
            ((List)rtb.Tag).ListItems.Add(new ListItem(new Paragraph(new Run(text))));
        }

        private void SrollRtbOnUIthread(int threadId, string threadName)
        {
            RichTextBox rtbResult = GetRtb(threadId);
            rtbResult.Focus();
            rtbResult.ScrollToEnd();
        }

        private void UpdateRichTextBoxOnUIThread(int workerThreadId, int bulletIndent, string appendText)
        {
            UpdateRichTextBoxOnUIThread2(workerThreadId, bulletIndent, appendText, Colors.Black);
        }

        /// <summary>
        /// Appends one paragraph per message with no margin, so lines stack tightly. The bullet
        /// indent becomes the first-line TextIndent, and the text colour is taken from the kind.
        /// </summary>
        private void UpdateRichTextBoxOnUIThread2(int workerThreadId, int bulletIndent, string message, Color kleur)
        {
            RichTextBox rtbResult = GetRtb(workerThreadId);

            Paragraph paraMessage = new Paragraph();
            paraMessage.Margin = new Thickness(0);
            paraMessage.Foreground = new SolidColorBrush(kleur);
            paraMessage.TextIndent = bulletIndent;
            paraMessage.Inlines.Add(message);

            rtbResult.Document.Blocks.Add(paraMessage);

            rtbResult.Focus();
            rtbResult.ScrollToEnd();
        }

        /// <summary>
        /// Sets the bar value within its 0 to 100 range. The bar is created collapsed and no code
        /// here makes it visible.
        /// </summary>
        private void SetProgressBarOnUIThread(int threadId, int value)
        {
            ProgressBar prgBar = GetPrgBar(threadId);
            prgBar.Value = value;
            this.UpdateLayout();
        }

        /// <summary>
        /// Toon eindmarkering.
        /// </summary>
        private void SetTabGereedOnUIThread(int threadId, string threadName)
        {
            // The tab stays open when the keep-open box is checked or urgent messages were
            // reported. Otherwise it is closed automatically.
            bool openLaten = true;
            bool urgentMessagesReported = UrgentMessagesReported(threadId);

            openLaten = chkKeepOpen.IsChecked.Value ? true : urgentMessagesReported;

            if (openLaten)
            {
                RichTextBox rtbMessages = GetRtb(threadId);

                // Take gereed melden in loggin.
                TimeSpan totalTime;
                lock (m_startTimes)
                {
                    // Elapsed time since the outermost StartTask, rounded below to one decimal
                    // second. For example, 12.34 s shows as 12.3.
                    totalTime = System.DateTime.Now.Subtract(m_startTimes[threadId]);
                }
                Paragraph message = null;
                if (!urgentMessagesReported)
                {
                    message = new Paragraph(new Run(Renneno.RnB.Common.MUI.UserInformer_Gereed));
                    message.FontWeight = FontWeights.Bold;
                    message.Foreground = Brushes.Green;
                }
                else
                {
                    // The completion line turns red with the warnings text when any orange or red
                    // message was logged, and is green otherwise.
                    message = new Paragraph(new Run(Renneno.RnB.Common.MUI.UserInformer_GereedMetFoutenWaarsch));
                    message.FontWeight = FontWeights.Bold;
                    message.Foreground = Brushes.Red;
                }
                rtbMessages.Document.Blocks.Add(message);

                message = new Paragraph(new Run(String.Format("{0}: {1} {2}", Renneno.RnB.Common.MUI.UserInformer_Tijdsduur, Math.Round( totalTime.TotalSeconds, 1 ), Renneno.RnB.Common.MUI.UserInformer_SecondenAbbr)));
                message.Foreground = Brushes.Black;
                rtbMessages.Document.Blocks.Add(message);

                rtbMessages.Focus();
                rtbMessages.ScrollToEnd();

                // Close button aanzetten.
                Button btnClose = GetClosebutton(threadId);
                btnClose.Content = Renneno.RnB.Common.MUI.Sluiten;
                btnClose.IsEnabled = true;

                System.GC.Collect();
            }
            else
            {
                // Switching the caption to close first makes TabClose take the removal branch, not
                // the abort branch.
                EnableCloseButton(threadId);
                TabClose(threadId);
            }
        }

        private void RemoveTabPageOnUIThread(TabItem tabPage)
        {
            tabControl1.Items.Remove(tabPage);
        }

        /// <summary>
        /// Focuses the window and refreshes its layout. The two arguments only match
        /// CrossThreadDelegate1.
        /// </summary>
        private void SetUserInformerToForegroundOnUIThread(int dummy1, string dummy2)
        {
            Focus();
            UpdateLayout();
        }

        private void HideFormOnUIThread(int dummy1, string dummy2)
        {
            Hide();
        }

        #endregion
    }
}
