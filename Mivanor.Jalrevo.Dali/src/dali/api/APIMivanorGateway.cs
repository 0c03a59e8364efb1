/*
 * Holds only shared string constants, a sequence number and an event callback signature, with no
 * connection logic of its own. Subclasses supply all behaviour.
 */
using System;

namespace mivanor.jalrevo.dali.api
{
    /// <summary>
    /// Base type for gateway implementations. The CONFIGURATOR_ strings are configuration keys and
    /// the GATEWAY_TYPE_ strings are connection-type names.
    /// </summary>
    public abstract class APIMivanorGateway
    {
        public static readonly string CONFIGURATOR_CONNECTION = "CONNECTION";
        public static readonly string CONFIGURATOR_UUID = "UUID";
        public static readonly string CONFIGURATOR_CONNECTTYPE = "CONNTYPE";
        public static readonly string CONFIGURATOR_BLENAME = "BLENAME";
        public static readonly string CONFIGURATOR_MACADDR = "MACADDR";
        public static readonly string CONFIGURATOR_PORT = "PORT";
        public static readonly string CONFIGURATOR_HOSTNAME = "HOSTNAME";
        public static readonly string CONFIGURATOR_INSTANCENAME = "INSTANCENAME";
        public static readonly string CONFIGURATOR_DALICHANNELS = "DALICHANNELS";
        public static readonly string CONFIGURATOR_USERNAME = "USER";
        public static readonly string CONFIGURATOR_PASSWORD = "PASS";
        public static readonly string CONFIGURATOR_CONNECTIONV6 = "CONNECTIONV6";
        public static readonly string CONFIGURATOR_TCPPORT = "TCPPORT";
        public static readonly string CONFIGURATOR_UDPPORT = "UDPPORT";
        public static readonly string CONFIGURATOR_GRIDCHNLS = "GRIDCHNLS";


        /// <summary>
        /// Unlike the other type names, this one mixes case and contains an underscore, so any
        /// case-sensitive comparison has to match it exactly.
        /// </summary>
        public static readonly string GATEWAY_TYPE_SERIAL = "SERIAL";
        public static readonly string GATEWAY_TYPE_BLE = "BLE";
        public static readonly string GATEWAY_TYPE_ZENRIVAN = "ZenriVan_ModBusTCP";
        public static readonly string GATEWAY_TYPE_SIMPLE_IP = "SIMPLEIP";
        public static readonly string GATEWAY_TYPE_ADVANCE_IP = "ADVANCEIP";
        public static readonly string GATEWAY_TYPE_LORBETOR3 = "LORBETOR3";

        /// <summary>
        /// Starts at 0, because neither the constructor nor anything else here assigns it.
        /// </summary>
        public int GWYSequence;

        /// <summary>
        /// Event data arrives as raw bytes, together with the time it was captured.
        /// </summary>
        public delegate void DALIEventListener(MivanorGateway gateway, byte[] evdata, DateTime ctime);

        /// <summary>
        /// The constructor is empty and protected, so only subclasses call it, and every instance
        /// field is left at its default until a subclass sets it.
        /// </summary>
        protected APIMivanorGateway()
        {
        }
    }
}
