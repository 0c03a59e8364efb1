/*
 * Drives colour-control (device type 8) gear on one bus channel through two routes. Reads call the
 * channel controller's direct query methods and turn the AccessReply they return into an int, a
 * packed long or a status object, with a failure value that differs by method family. Writes queue
 * one or more frames on the access layer, collect a uint handle for each, and then wait on each
 * handle with checkResponse for up to 1000 ms. Set methods given activate=false only load
 * temporary values, and a later activateChange applies them. Nearly every method holds a lock on
 * the shared controller for its whole exchange.
 */
namespace mivanor.jalrevo.dali
{
    using mivanor.jalrevo.dali;
    using mivanor.jalrevo.dali.objs;
    using mivanor.jalrevo.dali.util;
    using mivanor.jalrevo.dali.api;
    using System;

    /// <summary>
    /// Issues colour-control commands to gear on one bus channel. Every bus exchange is made while
    /// holding a lock on the shared channel controller, so a multi-frame sequence (data registers,
    /// command, activate) from one thread is never interleaved with frames from another thread
    /// using the same controller.
    /// </summary>
    public class DALI209ColorGearCtrl : APIDALI209ColorGearCtrl
    {
        /// <summary>
        /// Queues device-type frames and returns a uint handle for each. Each handle is later
        /// passed to daliController.checkResponse, so frames sent here must be awaited through the
        /// controller and not through this layer.
        /// </summary>
        private IntermediaAccessLayer physicalLaer;
        /// <summary>
        /// Shared per-channel controller. It sends the direct queries, waits on queued handles and
        /// is the lock object. Any other instance or caller that locks the same controller is
        /// serialised with this class.
        /// </summary>
        private DALIChannelControl daliController;
        /// <summary>
        /// Passed as the first argument of every queued send, so frames go to this channel whatever
        /// address is given.
        /// </summary>
        private ushort ChannelID;
        /// <summary>
        /// References are stored without checks. A null dctrl makes every later lock statement
        /// throw ArgumentNullException, and a null imp fails on the first queued send.
        /// </summary>
        public DALI209ColorGearCtrl(DALIChannelControl dctrl, IntermediaAccessLayer imp, ushort cnl)
        {
            this.daliController = dctrl;
            this.physicalLaer = imp;
            this.ChannelID = cnl;
        }

        /// <summary>
        /// Sends the code as an ordinary command rather than a device-type command and reads no
        /// reply byte. The Boolean only reports whether the exchange was processed.
        /// </summary>
        protected Boolean daliDimmingCommand(DALIAddress addr, byte code)
        {
            lock (this.daliController)
            {
                // OR-ing 1 into the short address sets the low bit of the address byte, which
                // marks the frame as a command rather than a direct arc level. Without it the gear
                // would read the code as a light level.
                AccessReply r = this.daliController.direct102Command((byte)(addr.toCommandShortAddress() | 1), code);

                // A true result does not mean the gear answered, because no reply index is
                // checked.
                return r.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Returns the processed flag of the doubled exchange as a whole, with the same meaning as
        /// the single form.
        /// </summary>
        protected Boolean daliTwiceUpdateCommand(DALIAddress addr, byte code)
        {
            lock (this.daliController)
            {
                // Same addressing as the single command, but the frame is sent twice, for commands
                // the gear only accepts when repeated.
                AccessReply r = this.daliController.direct102CommandTwice((byte)(addr.toCommandShortAddress() | 1), code);

                return r.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Returns the reply byte (0..255), -2 when the reply was garbled and -1 when no reply
        /// came. Callers can tell these apart from a real value because real replies are never
        /// negative.
        /// </summary>
        protected int daliQueryCommand(DALIAddress addr, byte code)
        {
            lock (this.daliController)
            {
                // Goes through the same single-frame path as daliDimmingCommand. The answer is
                // then read from reply index 0.
                AccessReply r = daliController.direct102Command((byte)(addr.toCommandShortAddress() | 1), code);
                // Validity is tested before corruption, so -2 is returned only when the reply is
                // not valid. Anything neither valid nor corrupted falls through to -1.
                if (r.isReplyValid(0))
                {
                    return r.GetReplyData(0);
                }
                if (r.isReplyCorrupted(0))
                {
                    return -2;
                }
                return -1;
            }
        }
        /// <summary>
        /// Reads a 16-bit colour value by selector. Returns defvlue on any transport or status
        /// failure or when either reply byte is missing, so the caller's default must not be a
        /// value the gear could legitimately report.
        /// </summary>
        public int daliQueryDT8ValueCommand(DALIAddress addr, int DT8Value, int defvlue)
        {
            lock (this.daliController)
            {
                // Device type 8 with the colour-value query and the selector as its data byte. The
                // cast keeps only the low byte of DT8Value, so 0x1xx selectors alias 0x0xx ones.
                // The true argument matches the two reply indices read below.
                AccessReply r = daliController.direct102DeviceTypeQueryValueCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DT8Value, true);
                // Transport and status are checked before any reply byte is looked at. Either
                // failure returns the caller's default at once.
                if (!r.isSuccessfullyProcessed() || !r.isStatusCodePassed())
                {
                    return defvlue;
                }
                // Both bytes must be valid. A gear that sends only the first byte still yields the
                // default rather than a half-built value.
                if (!r.isReplyValid(0) || !r.isReplyValid(1))
                {
                    return defvlue;
                }
                byte h = r.GetReplyData(0);
                // Reply 0 is the high byte and reply 1 the low byte. For example, 0x01 and 0x2C
                // combine to 0x012C = 300.
                uint l = r.GetReplyData(1);
                // h is promoted to int before the shift, and both parts are at most 0xFF. The
                // result therefore lies in 0..65535 and is never negative.
                return (h << 8) | (int)l;
            }
        }
        /// <summary>
        /// Single-byte version of the colour-value query: the final false asks for one reply byte
        /// only, and that byte is returned as is (0..255).
        /// </summary>
        public int daliQueryDT8ByteValueCommand(DALIAddress addr, int DT8Value, int defvlue)
        {
            lock (this.daliController)
            {
                // Identical to the 16-bit query apart from the final false, including the same
                // byte cast of the selector.
                AccessReply r = daliController.direct102DeviceTypeQueryValueCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DT8Value, false);
                if (!r.isSuccessfullyProcessed() || !r.isStatusCodePassed())
                {
                    return defvlue;
                }
                // Only index 0 is inspected. Any second byte the gear might send is ignored.
                if (!r.isReplyValid(0))
                {
                    return defvlue;
                }
                return r.GetReplyData(0);
            }
        }

        /// <summary>
        /// Reads the colour type of the temporary (not yet activated) values. 0xFFFF means no valid
        /// reply, which cannot clash with a single reply byte.
        /// </summary>
        public int getTempColorType(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Uses the plain device-type command with the selector as data. Unlike
                // daliQueryDT8ValueCommand there is no processed or status check, so reply
                // validity alone decides the result.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_COLOR_TYPE);
                if (!r.isReplyValid(0))
                {
                    return 0xFFFF;
                }
                return r.GetReplyData(0);
            }
        }
        /// <summary>
        /// Reads the six temporary channel levels as separate queries and packs them one byte each.
        /// Red goes in bits 0-7 and free in bits 40-47, so red=0x10 and blue=0x20 give 0x201010
        /// only if green is 0x10. The first missing reply aborts with 0xFFFFFFFFFFFF, which is also
        /// what six levels of 0xFF pack to, so a real all-0xFF result cannot be told from a
        /// failure.
        /// </summary>
        public long getTempRGBWAF(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Each channel is a separate query exchange. All six run inside the one lock, so
                // no other locked user of this controller can put frames between them, though the
                // gear's values may still change between reads.
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    // Returns at the first failure, so the later channels are not queried at all.
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_white = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_WHITE_DIMLV);
                if (!r_white.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_amber = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_AMBER_DIMLV);
                if (!r_amber.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                // Free is the sixth and last query. Its value lands in bits 40-47 of the packed
                // result.
                AccessReply r_free = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_FREE_DIMLV);
                if (!r_free.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                // The long casts must come before each shift. Shifting the reply type itself by 32
                // or 40 would not place amber and free in the upper bytes.
                return (((long)r_red.GetReplyData(0)) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16) | ((long)r_white.GetReplyData(0) << 24) | ((long)r_amber.GetReplyData(0) << 32) | ((long)r_free.GetReplyData(0) << 40));
            }
        }
        /// <summary>
        /// Same packing as getTempRGBWAF restricted to red, green and blue (bits 0-23). A failure
        /// still returns the 48-bit all-ones marker, so callers compare against 0xFFFFFFFFFFFF, not
        /// 0xFFFFFF.
        /// </summary>
        public long getTempRGB(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Same per-channel query as the six-channel read, stopping after blue.
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_TEMP_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                // The result never exceeds 0xFFFFFF on success, but failure still returns the
                // wider marker.
                return (long)r_red.GetReplyData(0) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16);
            }
        }
        /// <summary>
        /// daliQueryDT8ValueCommand takes the same lock again. C# locks are re-entrant for the
        /// owning thread, so this nesting does not deadlock.
        /// </summary>
        public int getTempColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // 0xFFFF is the default. A genuine 16-bit reply of 0xFFFF therefore looks the same
                // as a failed query.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_TEMP_COLORTEMPERATURE, 0xFFFF);
            }
        }
        public int getTempXCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Same 16-bit query with the temporary x selector. Failure and a real 0xFFFF both
                // return 0xFFFF.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_TEMP_X_COORDINATE, 0xFFFF);
            }
        }
        public int getTempYCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Same as the x read with the temporary y selector.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_TEMP_Y_COORDINATE, 0xFFFF);
            }
        }
        /// <summary>
        /// pNo selects primary 0..5 and is added to the selector of primary 0, so the six selectors
        /// must be consecutive. Out-of-range indices return 0xFFFF without touching the bus.
        /// </summary>
        public int getTempPrimNDimLevel(DALIAddress addr, int pNo)
        {
            // The range check runs before the lock, so an invalid index never waits on the
            // controller. For example, pNo=3 queries selector TEMP_PRIMARYN_DIMLV0+3.
            if ((pNo < 0) || (pNo > 5))
            {
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // The sum is computed as an int and cast to a byte inside the helper.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV0 + pNo, 0xFFFF);
            }
        }
        /// <summary>
        /// Report values are the ones the gear is currently running, as opposed to the temporary
        /// values waiting for activation.
        /// </summary>
        public int getReportColorType(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Same single-byte read as getTempColorType with the report selector. Any invalid
                // reply gives 0xFFFF.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_COLOR_TYPE);
                if (!r.isReplyValid(0))
                {
                    return 0xFFFF;
                }
                return r.GetReplyData(0);
            }
        }
        /// <summary>
        /// Same layout and failure marker as getTempRGBWAF, read from the report selectors.
        /// </summary>
        public long getReportRGBWAF(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report selectors replace the temporary ones. Everything else, order and early
                // exits included, matches the temporary read.
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_white = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_WHITE_DIMLV);
                if (!r_white.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_amber = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_AMBER_DIMLV);
                if (!r_amber.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_free = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_FREE_DIMLV);
                if (!r_free.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                return (((long)r_red.GetReplyData(0)) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16) | ((long)r_white.GetReplyData(0) << 24) | ((long)r_amber.GetReplyData(0) << 32) | ((long)r_free.GetReplyData(0) << 40));
            }
        }
        /// <summary>
        /// Report-selector counterpart of getTempRGB: three queries packed into bits 0-23, with the
        /// 48-bit all-ones marker on failure.
        /// </summary>
        public long getReportRGB(DALIAddress addr)
        {
            lock (this.daliController)
            {
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                return (long)r_red.GetReplyData(0) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16);
            }
        }
        public int getReportColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // 16-bit report query. Any transport, status or reply failure returns 0xFFFF.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_REPT_COLORTEMPERATURE, 0xFFFF);
            }
        }
        public int getReportXCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report x coordinate, read with the same 16-bit helper and default.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_REPT_X_COORDINATE, 0xFFFF);
            }
        }
        public int getReportYCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report y coordinate, read with the same 16-bit helper and default.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_REPT_Y_COORDINATE, 0xFFFF);
            }
        }
        public int getReportPrimNDimLevel(DALIAddress addr, int pNo)
        {
            // Indices outside 0..5 return 0xFFFF before any lock or bus traffic, as in the
            // temporary variant.
            if ((pNo < 0) || (pNo > 5))
            {
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // For example, pNo=5 reads selector REPT_PRIMARYN_DIMLV0+5.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV0 + pNo, 0xFFFF);
            }
        }
        
        /// <summary>
        /// Same packing as getTempRGBWAF, read from the current-level selectors.
        /// </summary>
        public long getCurrentRGBWAF(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Current-level selectors carry no TEMP or REPT prefix. The query order, failure
                // marker and bit layout match the other six-channel reads.
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_white = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_WHITE_DIMLV);
                if (!r_white.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_amber = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_AMBER_DIMLV);
                if (!r_amber.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_free = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_FREE_DIMLV);
                if (!r_free.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                return (((long)r_red.GetReplyData(0)) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16) | ((long)r_white.GetReplyData(0) << 24) | ((long)r_amber.GetReplyData(0) << 32) | ((long)r_free.GetReplyData(0) << 40));
            }
        }
        /// <summary>
        /// Current-level counterpart of getTempRGB. It returns bits 0-23 on success and
        /// 0xFFFFFFFFFFFF on failure.
        /// </summary>
        public long getCurrentRGB(DALIAddress addr)
        {
            lock (this.daliController)
            {
                AccessReply r_red = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_RED_DIMLV);
                if (!r_red.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_green = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_GREEN_DIMLV);
                if (!r_green.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                AccessReply r_blue = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_RGB_BLUE_DIMLV);
                if (!r_blue.isReplyValid(0))
                {
                    return 0xFFFFFFFFFFFFL;
                }
                return (long)r_red.GetReplyData(0) | ((long)r_green.GetReplyData(0) << 8) | ((long)r_blue.GetReplyData(0) << 16);
            }
        }
        public int getWarmestColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Each limit read below is one 16-bit query. 0xFFFF is returned on any failure.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_CT_WARMEST, 0xFFFF);
            }
        }
        public int getPhysicalWarmestColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Physical warmest limit, read through the same helper and default.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_CT_PHYSICAL_WARMEST, 0xFFFF);
            }
        }
        public int getCoolestColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Coolest limit, read through the same helper and default.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_CT_COOLEST, 0xFFFF);
            }
        }
        public int getPhysicalCoolestColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Physical coolest limit, read through the same helper and default.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_CT_PHYSICAL_COOLEST, 0xFFFF);
            }
        }
        /// <summary>
        /// The increment is a one-byte quantity, so the byte query is used. 0xFFFF still marks
        /// failure because it lies outside 0..255.
        /// </summary>
        public int getColorTemperatureIncrement(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Uses the single-byte helper, so success gives 0..255 and failure gives 0xFFFF.
                return daliQueryDT8ByteValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_CT_INCREMENT, 0xFFFF);
            }
        }
        public int getCurrentColorTemperature(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Current colour temperature, read as one 16-bit query with 0xFFFF on failure.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_COLORTEMPERATURE, 0xFFFF);
            }
        }
        public int getXCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Current x coordinate, read as one 16-bit query.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_X_COORDINATE, 0xFFFF);
            }
        }
        public int getYCoordinate(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Current y coordinate, read as one 16-bit query.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_Y_COORDINATE, 0xFFFF);
            }
        }
        public int getCurrentPrimNDimLevel(DALIAddress addr, int pNo)
        {
            // Same 0..5 guard as the temporary and report forms, returning 0xFFFF without locking.
            if ((pNo < 0) || (pNo > 5))
            {
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // For example, pNo=0 reads PRIMARYN_DIMLV0 itself.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_PRIMARYN_DIMLV0 + pNo, 0xFFFF);
            }
        }
        /// <summary>
        /// Primary index 0..5 times three is added to the selector for primary 0. Any other index returns
        /// 0xFFFF without a bus exchange.
        /// </summary>
        public int getPrimN_TYValue(DALIAddress addr, int pNo)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // The stride of three means pNo=2 reads the selector six above TY_PRIMN0.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_TY_PRIMN0 + pNo * 3, 0xFFFF);
            }
        }
        public int getPrimN_XCoordinate(DALIAddress addr, int pNo)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                // Guard identical to the TY read: an invalid index returns 0xFFFF.
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // Same stride of three from the x base. pNo=1 reads X_COOR_PRIMN0+3.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_X_COOR_PRIMN0 + pNo * 3, 0xFFFF);
            }
        }
        public int getPrimN_YCoordinate(DALIAddress addr, int pNo)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                return 0xFFFF;
            }
            lock (this.daliController)
            {
                // Same stride of three from the y base. pNo=4 reads Y_COOR_PRIMN0+12.
                return daliQueryDT8ValueCommand(addr, DALIOpCodes.DALI209Color_ColorValue_Y_COOR_PRIMN0 + pNo * 3, 0xFFFF);
            }
        }
        /// <summary>
        /// Returns -1 when no valid reply arrives. Otherwise it returns the byte the gear reports
        /// for channel chnl.
        /// </summary>
        public int getChannelColor(DALIAddress addr, int chnl)
        {
            lock (this.daliController)
            {
                // chnl is cast to a byte with no range check, so 256 is sent as 0 and 257 as 1.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryAssignColor, (byte)chnl);
                if (!r.isReplyValid(0))
                {
                    // -1 cannot clash with a real reply, which is always 0..255.
                    return -1;
                }
                return r.GetReplyData(0);
            }
        }

        /// <summary>
        /// The command is queued first and the queue handle is then awaited for up to 1000 ms. The
        /// final argument 2 is passed unchanged to every device-type send in this class.
        /// </summary>
        public bool copyReportToTemp(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // No data registers are used, so all three slots are -1, and false selects the
                // single rather than repeated form.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_CopyReportToTemp, false, -1, -1, -1, false, false, false, 2);
                // The bytes returned by checkResponse are wrapped in a new AccessReply. Only the
                // processed flag is consulted, so any reply content is ignored.
                AccessReply r = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// On no reply the freshly constructed status is returned unchanged, so callers cannot tell
        /// a silent gear from one reporting the default byte.
        /// </summary>
        public DALI209ColorFeatureStatus getFeatureStatus(DALIAddress addr)
        {
            // The object is built before the lock so that a default instance exists to return when
            // the gear is silent.
            DALI209ColorFeatureStatus tp = new DALI209ColorFeatureStatus();
            lock (this.daliController)
            {
                // Three-argument device-type command with no data byte. Only reply index 0 is
                // used.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryGearFeaturesStatus);
                if (r.isReplyValid(0))
                {
                    // CopyFromByte fills the status object from the single reply byte.
                    tp.CopyFromByte(r.GetReplyData(0));
                }
                return tp;
            }
        }
        public DALI209ColorStatus getColorStatus(DALIAddress addr)
        {
            // Same pattern as getFeatureStatus: on no reply, a default DALI209ColorStatus is
            // returned.
            DALI209ColorStatus tp = new DALI209ColorStatus();
            lock (this.daliController)
            {
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorStatus);
                if (r.isReplyValid(0))
                {
                    tp.CopyFromByte(r.GetReplyData(0));
                }
                return tp;
            }
        }
        public DALI209ColorTypeFeature getColorTypeFeature(DALIAddress addr)
        {
            // Same pattern: on no reply, a default colour-type feature object is returned.
            DALI209ColorTypeFeature tp = new DALI209ColorTypeFeature();
            lock (this.daliController)
            {
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorTypFeatures);
                if (r.isReplyValid(0))
                {
                    tp.CopyFromByte(r.GetReplyData(0));
                }
                return tp;
            }
        }
        public DALI209ColorRGBWAFControl getRGBWAFControl(DALIAddress addr)
        {
            // Same pattern: on no reply, a default control object is returned.
            DALI209ColorRGBWAFControl tp = new DALI209ColorRGBWAFControl();
            lock (this.daliController)
            {
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryRGBWAFControl);
                if (r.isReplyValid(0))
                {
                    tp.CopyFromByte(r.GetReplyData(0));
                }
                return tp;
            }
        }
        /// <summary>
        /// Both frames are queued before any response is awaited, so activation follows the control
        /// byte on the bus without a gap. Success requires every queued frame to have been
        /// processed.
        /// </summary>
        public bool setRGBWAFControl(DALIAddress addr, DALI209ColorRGBWAFControl vl, bool activate = true)
        {
            lock (this.daliController)
            {
                // The control object's byte goes in the first data register, and the two unused
                // slots get -1 as elsewhere in this class.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempRGBWAFControl, false, vl.ToAsByte(), -1, -1, false, false, false, 2);
                // Left at 0 when activate is false. In that case it is never passed to
                // checkResponse.
                uint tmp1 = 0;
                if (activate)
                {
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }
                // The control frame's response is awaited first. Each wait may take up to 1000 ms,
                // so with activation the call can block about two seconds.
                AccessReply r = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                if (activate)
                {
                    AccessReply rd = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r.isSuccessfullyProcessed() && rd.isSuccessfullyProcessed();
                }
                return r.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Splits the packed value using the layout of getTempRGBWAF: red in bits 0-7 up to free in
        /// bits 40-47. Bits above 47 are ignored. RGB and WAF go in two frames, each carrying three
        /// data-register bytes, and only the activate frame makes the gear apply them.
        /// </summary>
        public bool setColorRGBWAF(DALIAddress addr, long rgbwaf, bool activate = true)
        {
            lock (this.daliController)
            {
                // Example: rgbwaf=0x0A0B0C gives red 0x0C, green 0x0B and blue 0x0A, while white,
                // amber and free are 0.
                byte vl_Red = (byte)(rgbwaf & 0xFF);
                byte vl_Green = (byte)((rgbwaf >> 8) & 0xFF);
                byte vl_Blue = (byte)((rgbwaf >> 16) & 0xFF);
                byte vl_White = (byte)((rgbwaf >> 24) & 0xFF);
                byte vl_Amber = (byte)((rgbwaf >> 32) & 0xFF);
                byte vl_Free = (byte)((rgbwaf >> 40) & 0xFF);
                // Red, green and blue fill all three data registers of the first frame.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempRGB, false, vl_Red, vl_Green, vl_Blue, false, false, false, 2);
                // White, amber and free follow in a second frame with the same register order.
                uint tmp2 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempWAF, false, vl_White, vl_Amber, vl_Free, false, false, false, 2);
                uint tmp1 = 0;
                if (activate)
                {
                    // The activate frame is queued after both data frames, so it reaches the gear
                    // only after every temporary channel value is loaded.
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }
                // Responses are collected in send order after all frames are queued. Every handle
                // is checked, so a timeout on any frame makes the whole call return false.
                byte[] r1s = this.daliController.checkResponse(tmp, 1000);
                // Waited on only after the first handle's wait has returned, keeping responses in
                // send order.
                byte[] r2s = this.daliController.checkResponse(tmp2, 1000);
                AccessReply r1 = new AccessReply(r1s);
                AccessReply r2 = new AccessReply(r2s);
                if (activate)
                {
                    // The activate handle is awaited last. Success needs all three frames
                    // processed.
                    AccessReply r3 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed() && r3.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Only bits 0-23 of rgbwaf are used. White, amber and free keep whatever temporary values
        /// the gear already holds.
        /// </summary>
        public bool setColorRGB(DALIAddress addr, long rgbwaf, bool activate = true)
        {
            // Bytes are extracted before the lock, since they depend only on the argument.
            // Example: 0x123456 gives red 0x56, green 0x34 and blue 0x12.
            byte vl_Red = (byte)(rgbwaf & 0xFF);
            byte vl_Green = (byte)((rgbwaf >> 8) & 0xFF);
            byte vl_Blue = (byte)((rgbwaf >> 16) & 0xFF);
            lock (this.daliController)
            {
                // A single RGB frame. No WAF frame is sent.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempRGB, false, vl_Red, vl_Green, vl_Blue, false, false, false, 2);
                uint tmp1 = 0;
                
                if (activate)
                {
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }

                // The data frame is checked first. With activate=false only this one handle is
                // awaited.
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                if (activate)
                {
                    AccessReply r2 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed();
            }
        }

        /// <summary>
        /// Coordinates are 16-bit values sent low byte first. For example, x = 0x5A3C gives LSB
        /// 0x3C and MSB 0x5A. Bits above 15 are dropped.
        /// </summary>
        public bool setXYCoordinate(DALIAddress addr, int xCoor, int yCoor, bool activate = true)
        {
            // Negative inputs are masked too: xCoor=-1 sends LSB 0xFF and MSB 0xFF, so it acts as
            // 0xFFFF.
            byte vl_LSB1 = (byte)(xCoor & 0xFF);
            byte vl_MSB1 = (byte)((xCoor >> 8) & 0xFF);
            byte vl_LSB2 = (byte)(yCoor & 0xFF);
            byte vl_MSB2 = (byte)((yCoor >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Only two data registers are needed, so the third is -1.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempXCoordinate, false, vl_LSB1, vl_MSB1, -1, false, false, false, 2);
                // The y frame mirrors the x frame with its own opcode.
                uint tmp2 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempYCoordinate, false, vl_LSB2, vl_MSB2, -1, false, false, false, 2);
                uint tmp1 = 0;

                if (activate)
                {
                    // Queued after both coordinate frames, so the gear applies x and y together.
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }

                // x, then y, then activate are awaited in that order.
                byte[] r1s = this.daliController.checkResponse(tmp, 1000);
                byte[] r2s = this.daliController.checkResponse(tmp2, 1000);
                AccessReply r1 = new AccessReply(r1s);
                AccessReply r2 = new AccessReply(r2s);
                if (activate)
                {
                    AccessReply r3 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed() && r3.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// The temperature is sent as a 16-bit value, low byte first. Values above 0xFFFF lose
        /// their upper bits.
        /// </summary>
        public bool setColorTemperature(DALIAddress addr, int ct, bool activate = true)
        {
            // Example: ct=370 is 0x0172, so LSB 0x72 and MSB 0x01 are sent.
            byte vl_LSB = (byte)(ct & 0xFF);
            byte vl_MSB = (byte)((ct >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Two data registers hold the temperature, and the third slot is unused.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempColorTemperature, false, vl_LSB, vl_MSB, -1, false, false, false, 2);
                uint tmp1 = 0;
                if (activate)
                {
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }

                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                if (activate)
                {
                    AccessReply r2 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Steps the temporary colour temperature and, by default, activates it in the same locked
        /// sequence so the step takes effect at once.
        /// </summary>
        public bool doColorTemperatureWarmer(DALIAddress addr, bool activate = true)
        {
            lock (this.daliController)
            {
                // The step command carries no data, so all three registers are -1.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_ColorTemperatureWarmer, false, -1, -1, -1, false, false, false, 2);
                uint tmp1 = 0;

                if (activate)
                {
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }

                // With activate=false the stepped value stays temporary until activateChange is
                // called.
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                if (activate)
                {
                    AccessReply r2 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool doColorTemperatureCooler(DALIAddress addr, bool activate = true)
        {
            lock (this.daliController)
            {
                // Same sequence as doColorTemperatureWarmer with the cooler opcode.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_ColorTemperatureCooler, false, -1, -1, -1, false, false, false, 2);
                uint tmp1 = 0;

                if (activate)
                {
                    tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                }

                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                if (activate)
                {
                    AccessReply r2 = new AccessReply(this.daliController.checkResponse(tmp1, 1000));
                    return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed();
                }
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// All four limit setters use one store command. The third data byte selects which limit is
        /// written: 0 coolest, 1 warmest, 2 physical coolest, 3 physical warmest. Passing true
        /// marks these as commands sent in the repeated form.
        /// </summary>
        public bool setWarmestColorTemperature(DALIAddress addr, int ct)
        {
            // Example: ct=0x1234 sends 0x34 first, then 0x12.
            byte vl_LSB = (byte)(ct & 0xFF);
            byte vl_MSB = (byte)((ct >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Third data byte 1 selects the warmest limit. No activate frame follows, since
                // the store command applies directly.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreColorTempTCLimit, true, vl_LSB, vl_MSB, 1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool setCoolestColorTemperature(DALIAddress addr, int ct)
        {
            byte vl_LSB = (byte)(ct & 0xFF);
            byte vl_MSB = (byte)((ct >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Third data byte 0 selects the coolest limit.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreColorTempTCLimit, true, vl_LSB, vl_MSB, 0, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool setPhysicalWarmestColorTemperature(DALIAddress addr, int ct)
        {
            byte vl_LSB = (byte)(ct & 0xFF);
            byte vl_MSB = (byte)((ct >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Third data byte 3 selects the physical warmest limit.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreColorTempTCLimit, true, vl_LSB, vl_MSB, 3, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool setPhysicalCoolestColorTemperature(DALIAddress addr, int ct)
        {
            byte vl_LSB = (byte)(ct & 0xFF);
            byte vl_MSB = (byte)((ct >> 8) & 0xFF);
            lock (this.daliController)
            {
                // Third data byte 2 selects the physical coolest limit.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreColorTempTCLimit, true, vl_LSB, vl_MSB, 2, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        
        /// <summary>
        /// The send happens before the lock is taken, so this frame can be queued between another
        /// thread's multi-frame sequence. activate is accepted but not used.
        /// </summary>
        public bool setColorTemperatureIncrement(DALIAddress addr, int inx, bool activate = true)
        {
            // inx is cast to short and placed in the first data register. The value is not
            // range-checked here.
            uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetColorTemperatureIncrement, true, (short)inx, -1, -1, false, false, false, 2);
            lock (this.daliController)
            {
                // Only the response wait is inside the lock.
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// The data registers carry the primary index then the level. Indices outside 0..5 return
        /// false without a send.
        /// </summary>
        public bool setPrimNDimLevel(DALIAddress addr, int pNo, int vl)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                return false;
            }
            lock (this.daliController)
            {
                // vl is cast to short with no range check. The index occupies the first register
                // and the level the second.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempPrimaryN, true, (short)pNo, (short)vl, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool setPrimNTYValue(DALIAddress addr, int pNo, int vl)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                return false;
            }
            lock (this.daliController)
            {
                // Same register layout and repeated form as setPrimNDimLevel, with the store-TY
                // opcode.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreTYPrimaryN, true, (short)pNo, (short)vl, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Loads x and y into the temporary coordinates, then stores them as primary pNo's
        /// coordinates. The temporary values must be set first because the store takes its
        /// coordinates from them.
        /// </summary>
        public bool setPrimNTXCoordinate(DALIAddress addr, int pNo, int xCoor, int yCoor)
        {
            if ((pNo < 0) || (pNo > 5))
            {
                return false;
            }
            // Bytes are split before the lock, low byte first, exactly as in setXYCoordinate.
            byte vl_LSB1 = (byte)(xCoor & 0xFF);
            byte vl_MSB1 = (byte)((xCoor >> 8) & 0xFF);
            byte vl_LSB2 = (byte)(yCoor & 0xFF);
            byte vl_MSB2 = (byte)((yCoor >> 8) & 0xFF);
            lock (this.daliController)
            {
                // The x coordinate is loaded into the temporary register first.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempXCoordinate, false, vl_LSB1, vl_MSB1, -1, false, false, false, 2);
                // Then the y coordinate is loaded into its temporary register.
                uint tmp2 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_SetTempYCoordinate, false, vl_LSB2, vl_MSB2, -1, false, false, false, 2);
                // The store frame uses the repeated form and carries pNo in its first register. It
                // is queued last so that both temporaries are loaded before it.
                uint tmp1 = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreXYCoordinatePrimN, true, (short)pNo, -1, -1, false, false, false, 2);
                // All three handles are awaited in send order. Any unprocessed frame makes the
                // whole call return false.
                byte[] r1s = this.daliController.checkResponse(tmp, 1000);
                byte[] r2s = this.daliController.checkResponse(tmp2, 1000);
                byte[] r3s = this.daliController.checkResponse(tmp1, 1000);
                AccessReply r1 = new AccessReply(r1s);
                AccessReply r2 = new AccessReply(r2s);
                AccessReply r3 = new AccessReply(r3s);
                return r1.isSuccessfullyProcessed() && r2.isSuccessfullyProcessed() && r3.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Applies whatever temporary colour values were set earlier with activate=false. Batching
        /// several set calls and then one activate changes the output in a single step.
        /// </summary>
        public bool activateChange(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Only the activate frame, with no data registers. What it applies depends on
                // earlier set calls made with activate=false.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_Activate, false, -1, -1, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool startCalibration(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Sent in the repeated form with no data. The call returns after the single
                // processed check, without waiting for calibration to finish.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StartCalibration, true, -1, -1, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// The scene index is used directly on both scene tables, so it must be within their bounds
        /// or an exception is thrown. The colour scene's temporary output is sent first so that
        /// storing the scene level captures that colour. If that step fails, the level is not
        /// stored.
        /// </summary>
        public bool setScene(DALI102Gear gr, int sceneID)
        {
            // Holding the lock across both steps keeps them together relative to other code that
            // also locks this controller.
            lock (this.daliController)
            {
                // The colour scene writes its temporary output through the shared controller and
                // the gear's short address. A false result skips the scene-level store.
                if (!gr.DT8Color.Scenes[sceneID].setTempOutput(this.daliController, gr.ShortAddress))
                {
                    return false;
                }
                // The level comes from gr.Scenes at the same index. The store goes through the
                // controller's CtrlGear rather than the access layer used elsewhere.
                return this.daliController.CtrlGear.setDeviceSceneLevel(gr.ShortAddress, sceneID, gr.Scenes[sceneID]);
            }
        }
        /// <summary>
        /// Only the low byte of val is sent. Higher bits are discarded by the cast.
        /// </summary>
        public bool setGearFeatures(DALIAddress addr, int val)
        {
            lock (this.daliController)
            {
                // Stored in the repeated form with a single data byte.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreGearFeatures, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        public bool setEnabledChannels(DALIAddress addr, int val)
        {
            lock (this.daliController)
            {
                // Same layout as setGearFeatures. Example: val=0x13F sends 0x3F.
                uint tmp = this.physicalLaer.sendDALI102DeviceTypeCommandWithDTRs(this.ChannelID, 8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_StoreEnabledChannels, true, (byte)val, -1, -1, false, false, false, 2);
                AccessReply r1 = new AccessReply(this.daliController.checkResponse(tmp, 1000));
                return r1.isSuccessfullyProcessed();
            }
        }
        /// <summary>
        /// Returns 0 when there is no reply, which reads the same as all channels disabled.
        /// </summary>
        public int getEnabledChannels(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Enabled channels are read through the colour-value query with their own
                // selector. Only reply index 0 is used.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_ENABLED_CHANNELS);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        /// <summary>
        /// As with the other single-byte reads below, 0 stands for both no reply and a genuine
        /// zero.
        /// </summary>
        public int getDeratingFactor(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Single-byte read. 0 is returned on an invalid reply.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_DERATING_FACTOR);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getPowerRatio(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Same single-byte pattern with the power-ratio selector.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_POWER_RATIO);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportRedLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for red. No reply returns 0.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_RED);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportGreenLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for green, with the same 0 fallback.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_GREEN);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportBlueLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for blue, with the same 0 fallback.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_BLE);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportWhiteLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for white, with the same 0 fallback.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_WHITE);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportAmberLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for amber, with the same 0 fallback.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_AMBER);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
        public int getReportFreeLightOutput(DALIAddress addr)
        {
            lock (this.daliController)
            {
                // Report light output for free, with the same 0 fallback.
                AccessReply r = daliController.direct102DeviceTypeCommand(8, (byte)(addr.toCommandShortAddress() | 1), (byte)DALIOpCodes.DALI209Color_QueryColorValue, (byte)DALIOpCodes.DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_FREE);
                if (!r.isReplyValid(0))
                {
                    return 0;
                }
                return r.GetReplyData(0);
            }
        }
    }
}
