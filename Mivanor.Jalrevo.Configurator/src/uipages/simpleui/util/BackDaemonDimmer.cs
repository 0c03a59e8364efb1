using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// Sends the live dim and colour values of the scene editor's bars to the gear on one worker
    /// thread, in the order they were queued, so the page never waits for the bus. It also keeps
    /// the tablet awake while the screen or a service daemon needs it.
    /// </summary>
    public class BackDaemonDimmer
    {
        private static readonly List<KeyValuePair<SceneDimData, int>> commands = new List<KeyValuePair<SceneDimData, int>>();
        private static Thread worker = null;

        /// <summary>
        /// A step replaces the step still waiting for the same bar data, so a drag sends its
        /// latest value rather than one command per pixel.
        /// </summary>
        public static void addCommand(SceneDimData dim, int cmd = 0)
        {
            if (dim == null || dim.Driver == null) return;
            lock (commands)
            {
                if (cmd == Behaviour.StepLogDimmerCommand.CMD_STEP)
                {
                    commands.RemoveAll(c => c.Key == dim && c.Value == cmd);
                }
                commands.Add(new KeyValuePair<SceneDimData, int>(dim, cmd));
                if (worker == null)
                {
                    worker = new Thread(runCommands);
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
        }

        /// <summary>
        /// True while a command waits or is being sent.
        /// </summary>
        public static bool commandRunning()
        {
            lock (commands)
            {
                return worker != null;
            }
        }

        private static void runCommands()
        {
            while (true)
            {
                SceneDimData dim;
                lock (commands)
                {
                    if (commands.Count == 0)
                    {
                        worker = null;
                        return;
                    }
                    dim = commands[0].Key;
                    commands.RemoveAt(0);
                }
                try
                {
                    sendLevels(dim);
                }
                catch (Exception ex)
                {
                    UtilClass.logError(ex);
                }
            }
        }

        /// <summary>
        /// The colour goes first as a temporary value; the level command that follows makes the
        /// gear take both.
        /// </summary>
        private static void sendLevels(SceneDimData dim)
        {
            DALIChannelControl chnl = dim.Driver.OwnerChannel;
            if (chnl == null) return;
            DALIAddress addr = dim.Driver.ShortAddress;
            if (dim.DT8.OutputColorType != DALI209Color.COLOR_TYPE_NONE)
            {
                dim.DT8.setTempOutput(chnl, addr);
            }
            chnl.CtrlGear.dimDirectly(addr, dim.ArcLevels);
        }

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;

        /// <summary>
        /// Keeps the system from sleeping; the screen may still turn off.
        /// </summary>
        public static void PreventSleep()
        {
            setExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
        }

        /// <summary>
        /// Keeps both the system and the screen on.
        /// </summary>
        public static void PreventCloseScreen()
        {
            setExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
        }

        /// <summary>
        /// The request is a Windows call; where it does not exist (Mono on Linux) it is skipped.
        /// </summary>
        private static void setExecutionState(uint flags)
        {
            try
            {
                SetThreadExecutionState(flags);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Command kinds queued with BackDaemonDimmer.addCommand.
    /// </summary>
    public class Behaviour
    {
        public class StepLogDimmerCommand
        {
            /// <summary>
            /// A step of a dimmer bar.
            /// </summary>
            public const int CMD_STEP = 1;
        }
    }
}
