/*
 * Broadcasts change notifications to a shared list of listener callbacks and defines the integer
 * codes that describe them. The codes have two levels: a P1 value (1 to 5) names the area that
 * changed, and a P2 value names what changed within it. P2 numbers are reused across areas, so a
 * P2 value has meaning only together with its P1. Listeners are registered once each and are
 * called synchronously on the notifying thread, in registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mivanor.jalrevo.configurator.util
{
    public class NotifierManager
    {
        //P1
        public static readonly int EVENT_P1_LOCAL_ATTRIBUTES = 1;
        //P2
        public static readonly int EVENT_P2_LIST_FOUND_DEVICE = 1;
        public static readonly int EVENT_P2_GATEWAY_STATE_CHANGED = 2;
        public static readonly int EVENT_P2_GATEWAY_ALL_CHANGED = 3;
        public static readonly int EVENT_P2_GATEWAY_CONNECTION_CHANGED = 4;
        public static readonly int EVENT_P2_GATEWAY_CHANNELS_CHANGED = 5;
        //P1
        public static readonly int EVENT_P1_DALI_GEAR_CHANGED = 2;
        //P2
        public static readonly int EVENT_P2_DALI_GEAR_NAME_CHANGED = 1;
        public static readonly int EVENT_P2_DALI_GEAR_ALL_STATUS_CHANGED = 2;
        public static readonly int EVENT_P2_DALI_GEAR_BANK_CHANGED = 3;
        public static readonly int EVENT_P2_DALI_GEAR_ONE_STATUS_CHANGED = 4;
        public static readonly int EVENT_P2_DALI_GEAR_MULTIDATA_CHANGED = 5;
        public static readonly int EVENT_P2_DALI_GEAR_RGBWAF_VALUE_CHANGED = 6;
        //P1
        public static readonly int EVENT_P1_DALI_INPUT_CHANGED = 3;
        //P2
        public static readonly int EVENT_P2_DALI_INPUT_NAME_CHANGED = 1;
        public static readonly int EVENT_P2_DALI_INPUT_ALL_STATUS_CHANGED = 2;
        public static readonly int EVENT_P2_DALI_INPUT_BANK_CHANGED = 3;
        public static readonly int EVENT_P2_DALI_INPUT_ONE_STATUS_CHANGED = 4;
        public static readonly int EVENT_P2_DALI_INPUT_MULTIDATA_CHANGED = 5;
        //P1
        public static readonly int EVENT_P1_CFG_REGION_CHANGED = 4;
        //P2
        public static readonly int EVENT_P2_CFG_REGION_NAME_CHANGED = 1;
        public static readonly int EVENT_P2_CFG_REGION_CONTROL_CHANGED = 2;
        //P1
        public static readonly int EVENT_P1_DALI_INPUT_INSTANCE_CHANGED = 5;
        //P2
        public static readonly int EVENT_P2_DALI_INPUT_INSTANCE_NAME_CHANGED = 1;
        public static readonly int EVENT_P2_DALI_INPUT_INSTANCE_ATTRIBUTES_CHANGED = 2;
        /// <summary>
        /// Listener signature: the notifier's source plus the same p1 to p4 values passed to
        /// notifyAttributeChanges.
        /// </summary>
        public delegate void SimpleParameterHandler(object source, object p1, int p2=0, int p3=0, int p4=0);
        private static List<SimpleParameterHandler> listeners = new List<SimpleParameterHandler>();
        public static void notifyAttributeChanges(object source, object p1 = null, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Listeners are copied under the lock and called outside it, so a handler may add or
            // remove listeners without altering the list being iterated. An exception from one
            // handler reaches the caller, and the remaining handlers are not called.
            NotifierManager.SimpleParameterHandler[] arr = null;
            lock (listeners)
            {
                arr = listeners.ToArray();
            }
            foreach (var h in arr)
            {
                h(source, p1, p2, p3, p4);
            }
        }
        public static void addListener(SimpleParameterHandler handler, int rlv=0)
        {
            lock (listeners)
            {
                // Delegate equality (same method and target) prevents the same handler from being
                // registered twice.
                if (!listeners.Contains(handler))
                {
                    listeners.Add(handler);
                }
            }
        }
        public static void removeListener(SimpleParameterHandler handler, int rlv = 0)
        {
            lock (listeners)
            {
                // Removes the matching handler; does nothing if it was never registered.
                listeners.Remove(handler);
            }
        }
        public static void removeAllListeners()
        {
            lock (listeners)
            {
                listeners.Clear();
            }
        }
    }
}
