/*
 * Runs queued callbacks one at a time on a background worker thread. It also has helpers that show
 * modal progress forms and that update a control only when the user is not focused on it. Callers
 * enqueue either a no-argument handler, or a handler with an object, three ints and a run level.
 * Each entry is appended to six parallel lists under a lock, and the first enqueue after the queue
 * empties starts a new worker. The worker takes entries from the front in order, drops those whose
 * run level is below the current execution level, and exits when it finds the queue empty.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
    public class DaemonBackAccessManager
    {
        public delegate void SimpleHandler();
        /// <summary>
        /// Handler type for parameterized entries; the worker calls it with the stored object and
        /// the three stored ints.
        /// </summary>
        public delegate void SimpleParameterHandler(object p1, int p2 = 0, int p3 = 0, int p4 = 0);
        public static bool AutoBackendDaemon = false;
        /// <summary>
        /// Six parallel lists form the queue: index i of each list belongs to the same entry, so
        /// every add and remove touches all six together under lock(executes). For a no-argument
        /// entry, executes holds null and para1 holds the SimpleHandler itself.
        /// </summary>
        private static List<SimpleParameterHandler> executes = new List<SimpleParameterHandler>();
        private static List<object> para1 = new List<object>();
        private static List<int> para2 = new List<int>();
        private static List<int> para3 = new List<int>();
        private static List<int> para4 = new List<int>();
        private static List<int> runLv = new List<int>();
        /// <summary>
        /// Minimum run level an entry needs in order to run; the worker reads it before each entry,
        /// so a change affects only entries not yet dequeued.
        /// </summary>
        private static int DaemonExecutLevel = 0;
        /// <summary>
        /// True while a worker thread exists; it is read and written only under lock(executes). An
        /// enqueue therefore either sees a live worker, which will find the new entry, or starts a
        /// fresh one.
        /// </summary>
        private static bool ThreadRunning = false;
        /// <summary>
        /// Held by the worker across both dequeue and execution, so queued tasks never overlap.
        /// </summary>
        private static object ExecutingLocker = new object();
        /// <summary>
        /// Skips a focused control so that text the user is editing is not replaced, and skips
        /// equal text to avoid a needless assignment.
        /// </summary>
        public static void UpdateTextIfUnfocused(Control ctrl, string text)
        {
            if (ctrl == null) return;
            if (ctrl.Focused) return;
            if (ctrl.Text == text) return;
            ctrl.Text = text;
        }
        public static void UpdateSelectIndexIfUnfocused(ListControl ctrl, int sel)
        {
            if (ctrl == null) return;
            if (ctrl.Focused) return;
            if (ctrl.SelectedIndex == sel) return;
            ctrl.SelectedIndex = sel;
        }
        /// <summary>
        /// ShowDialog blocks until the form closes, so this returns only after the dialog ends; the
        /// closed form is handed back to the caller.
        /// </summary>
        public static ProcessingMessage startProcessWaitForm(ProcessingMessage.ProcessHandler handle, object parameter1 = null, object parameter2 = null, object parameter3 = null)
        {
            ProcessingMessage procmsg = new ProcessingMessage(handle);
            procmsg.Parameter1 = parameter1;
            procmsg.Parameter2 = parameter2;
            procmsg.Parameter3 = parameter3;
            procmsg.ShowDialog();
            return procmsg;
        }
        public static ProcessingMessage startProcessWaitForm(ProcessingMessage.ProcessHandler handle, SimpleHandler displayupdate, object parameter1 = null, object parameter2 = null, object parameter3 = null)
        {
            ProcessingMessage procmsg = new ProcessingMessage(handle);
            procmsg.Parameter1 = parameter1;
            procmsg.Parameter2 = parameter2;
            procmsg.Parameter3 = parameter3;
            procmsg.ShowDialog();
            // Runs only after the dialog has closed.
            if (displayupdate != null) displayupdate();
            return procmsg;
        }
        public static void startProcessFormWithReport(ProcessingStatusReport.ProcessHandler handle, SimpleHandler displayupdate,
            object parameter1 = null, object parameter2 = null, object parameter3 = null)
        {
            ProcessingStatusReport report = new ProcessingStatusReport(handle);
            report.Parameter1 = parameter1;
            report.Parameter2 = parameter2;
            report.Parameter3 = parameter3;
            report.ShowDialog();
            if (displayupdate != null) displayupdate();
        }
        /// <summary>
        /// Enqueues a no-argument handler; the null in executes tells the worker to cast para1 back
        /// to SimpleHandler.
        /// </summary>
        public static void addQueueControl(SimpleHandler handler, int rlv = 0)
        {
            lock (executes)
            {
                executes.Add(null);
                para1.Add(handler);
                para2.Add(0);
                para3.Add(0);
                para4.Add(0);
                runLv.Add(rlv);
                if (!ThreadRunning)
                {
                    ThreadRunning = true;
                    // A worker starts only when none is running; this check and set share a lock
                    // with the worker's empty-queue test.
                    System.Threading.Thread asyncCalculate = new System.Threading.Thread(executeAll);
                    asyncCalculate.Start();
                }
            }
        }
        public static void addQueueControlNoRepeat(SimpleHandler handler, int rlv = 0)
        {
            lock (executes)
            {
                // Scans every para1 slot, including the p1 objects of parameterized entries.
                // Delegate Equals matches the same method and target, so a pending equal handler
                // causes a silent return.
                foreach (var x in para1)
                {
                    if (Equals(x, handler)) return;
                }
                executes.Add(null);
                para1.Add(handler);
                para2.Add(0);
                para3.Add(0);
                para4.Add(0);
                runLv.Add(rlv);
                if (!ThreadRunning)
                {
                    ThreadRunning = true;
                    System.Threading.Thread asyncCalculate = new System.Threading.Thread(executeAll);
                    asyncCalculate.Start();
                }
            }
        }
        public static void addQueueControl(SimpleParameterHandler handler, int rlv, object p1, int p2=0, int p3=0, int p4=0)
        {
            lock (executes)
            {
                executes.Add(handler);
                para1.Add(p1);
                para2.Add(p2);
                para3.Add(p3);
                para4.Add(p4);
                runLv.Add(rlv);
                if (!ThreadRunning)
                {
                    ThreadRunning = true;
                    System.Threading.Thread asyncCalculate = new System.Threading.Thread(executeAll);
                    asyncCalculate.Start();
                }
            }
        }
        public static void addQueueControlNoRepeat(SimpleParameterHandler handler, int rlv, object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            lock (executes)
            {
                for (int i = 0; i < executes.Count; i++)
                {
                    // An entry counts as a duplicate only if the handler, p1 and all three ints
                    // match. p1 is compared with == on object, which compares references, so an
                    // equal but distinct object is queued again.
                    if (executes[i] == handler
                        && para1[i] == p1 
                        && para2[i] == p2 && para3[i] == p3 && para4[i] == p4) return;
                }
                executes.Add(handler);
                para1.Add(p1);
                para2.Add(p2);
                para3.Add(p3);
                para4.Add(p4);
                runLv.Add(rlv);
                if (!ThreadRunning)
                {
                    ThreadRunning = true;
                    System.Threading.Thread asyncCalculate = new System.Threading.Thread(executeAll);
                    asyncCalculate.Start();
                }
            }
        }
        /// <summary>
        /// Entries with a run level below lv are discarded when dequeued, not kept: with lv 2, an
        /// entry with rlv 1 is dropped, while rlv 2 or 3 runs.
        /// </summary>
        public static void setExecutionLevel(int lv)
        {
            DaemonExecutLevel = lv;
        }
        private static void executeAll()
        {
            bool running = true;
            while (running)
            {
                SimpleParameterHandler execute = null;
                object p1 = null;
                int p2 = 0;
                int p3 = 0;
                int p4 = 0;

                int rlv = 0;

                lock (ExecutingLocker)
                {
                    lock (executes)
                    {
                        if (executes.Count > 0)
                        {
                            // Taking index 0 keeps first-in, first-out order.
                            execute = executes[0];
                            p1 = para1[0];
                            p2 = para2[0];
                            p3 = para3[0];
                            p4 = para4[0];

                            rlv = runLv[0];

                            executes.RemoveAt(0);
                            para1.RemoveAt(0);
                            para2.RemoveAt(0);
                            para3.RemoveAt(0);
                            para4.RemoveAt(0);
                            runLv.RemoveAt(0);
                        }
                        else
                        {
                            // Cleared inside the same lock the producers use, so no entry can be
                            // added after this test without a new worker being started.
                            ThreadRunning = false;
                            running = false;
                        }
                    }
                    // The dequeued entry is dropped, not requeued. With an empty queue rlv stays
                    // 0, so this simply continues to the loop test, which ends the thread.
                    if (DaemonExecutLevel > rlv)
                    {
                        continue;
                    }
                    // Exceptions from a task are caught and discarded so the worker keeps draining
                    // the queue.
                    try
                    {
                        // A non-null handler gets the stored arguments; otherwise para1 holds a
                        // SimpleHandler from the no-argument overloads.
                        if (execute != null)
                        {
                            execute(p1, p2, p3, p4);
                        }
                        else if (p1 != null && p1 is SimpleHandler)
                        {
                            ((SimpleHandler)p1)();
                        }
                    }
                    catch (Exception) { 
                    }
                    
                }

            }
        }
    }
}
