/*
 * Reads settings and status from DALI control gear (102) and input devices (103) one query at a
 * time, through the channel's control objects, and stores each answer in the device or instance
 * object passed in. It also writes edited input-device settings back the same way. Larger loaders
 * are built from smaller ones: the gear loaders call the color (209) and scene helpers, and the
 * input loaders call the instance, type and feature readers in a set order. Most steps are
 * followed by a test of a caller-owned cancel flag, passed by reference, so a long read can stop
 * between queries and return false. Progress text comes from templates in which %1% becomes a
 * channel letter followed by an address.
 */
namespace mivanor.jalrevo.dali;


using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali.objs;

/// <summary>
/// Holds the read and write sequences for one channel at a time. Its only instance state is
/// CancelReading; the static helpers work purely on the objects passed to them.
/// </summary>
public class DALIQuickAccess {

    /// <summary>
    /// A second stop flag, separate from the ref cancel parameter. Each instance load method tests
    /// it exactly once, right after the status query, and no later step of that call looks at it
    /// again.
    /// </summary>
    public bool    CancelReading = false;

    /// <summary>
    /// Fills one color-state record from the gear's color report queries. The reported color type
    /// is read first and selects the single group of values that follows: temperature, an x/y pair,
    /// RGBWAF, or six primary levels. Fields that belong to the other types keep whatever they
    /// held. Returns false when cancel turns true between queries; callers ignore the result and
    /// test cancel themselves right after the call.
    /// </summary>
    static bool getColorReportData(DALIChannelControl chnl,
                        DALIAddress saddr,
                        DALI209ColorOutputState cl, ref bool cancel) {
        cl.OutputColorType      = (short)chnl.CtrlColor.getReportColorType(saddr);
        if ( cancel )
            return false;
        // OutputColorType is set once above and not changed afterwards, so at most one of the four
        // type blocks can match. The cancel tests between the blocks only let a stop request cut
        // in before the next query.
        if (cl.OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) {
            cl.ColorTemperature = chnl.CtrlColor.getReportColorTemperature(saddr);
        }
        if ( cancel )
            return false;
        if (cl.OutputColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE) {
            cl.XCoordinate = chnl.CtrlColor.getReportXCoordinate(saddr);
            cl.YCoordinate = chnl.CtrlColor.getReportYCoordinate(saddr);
        }
        if ( cancel )
            return false;
        if (cl.OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF) {
            cl.RGBWAF = chnl.CtrlColor.getReportRGBWAF(saddr);
        }
        if ( cancel )
            return false;
        if (cl.OutputColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER) {
            // The six primaries are read by index 0 to 5, with cancel tested after each one. An
            // early return leaves the later PrimNoDimLevel entries holding their old values.
            for (int i = 0; i < 6; i++) {
                cl.PrimNoDimLevel[i] = chnl.CtrlColor.getReportPrimNDimLevel(saddr, i);
                if ( cancel )
                    return false;
            }
        }
        if ( cancel )
            return false;
        return true;
    }

    /// <summary>
    /// Reads one scene level into dev.Scenes[SceneNo], then the color report for the same address
    /// into the matching DT8Color scene record. The fields are chosen by the reported color type,
    /// as in getColorReportData, but through an else-if chain with no cancel tests between the
    /// branches or inside the primary loop. SceneNo must be a valid index into both arrays; the
    /// callers shown pass 0 to 15.
    /// </summary>
    public static bool loadDALI102OneSceneLevel(DALIChannelControl chnl,
                        DALI102Gear dev, int SceneNo, ref bool cancel) {
        DALIAddress     saddr   = dev.ShortAddress;
        dev.Scenes[SceneNo] = (short)chnl.CtrlGear.getDeviceSceneLevelAt(saddr, SceneNo);
        if ( cancel )
            return false;
        // The color type query comes directly after the scene level query. This class uses the
        // same pairing for the power-on and system-failure levels, each followed at once by its
        // color report.
        dev.DT8Color.Scenes[SceneNo].OutputColorType      = (short)chnl.CtrlColor.getReportColorType(saddr);
        if ( cancel )
            return false;
        if (dev.DT8Color.Scenes[SceneNo].OutputColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) {
            dev.DT8Color.Scenes[SceneNo].ColorTemperature = chnl.CtrlColor.getReportColorTemperature(saddr);
        } else if (dev.DT8Color.Scenes[SceneNo].OutputColorType == DALI209Color.COLOR_TYPE_RGBWAF) {
            dev.DT8Color.Scenes[SceneNo].RGBWAF           = chnl.CtrlColor.getReportRGBWAF(saddr);
        } else if (dev.DT8Color.Scenes[SceneNo].OutputColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE) {
            dev.DT8Color.Scenes[SceneNo].XCoordinate      = chnl.CtrlColor.getReportXCoordinate(saddr);
            dev.DT8Color.Scenes[SceneNo].YCoordinate      = chnl.CtrlColor.getReportYCoordinate(saddr);
        } else if (dev.DT8Color.Scenes[SceneNo].OutputColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER) {
            for (int j = 0; j < 6; j++) {
                dev.DT8Color.Scenes[SceneNo].PrimNoDimLevel[j] = chnl.CtrlColor.getReportPrimNDimLevel(saddr, j);
            }
        }
        if ( cancel )
            return false;

        return true;
    }



    /// <summary>
    /// Full read of one control gear in a fixed order: identity and level settings first, then one
    /// version per device type, then the power-on, system-failure and scene data. How that last
    /// group is read depends on whether the gear lists device type 8. DataIsValid is cleared on
    /// entry and set at the end, so a NoReply status, CancelReading, or a cancel before the color
    /// step returns false with the flag still cleared. Fields already overwritten keep their new
    /// values.
    /// </summary>
    public bool loadDALI102AllAttributes(DALIChannelControl chnl,
                    DALI102Gear dev, ref bool cancel) {
        dev.DataIsValid         = false;
        if ( cancel )
            return false;
        DALIAddress     saddr   = dev.ShortAddress;

        // The status query doubles as a presence check. dev.Status is stored before the NoReply
        // test, so the caller can see the missing reply even though no further query is sent.
        DALI102GearStatus   sts = chnl.CtrlGear.getDeviceStatus(saddr);
        dev.Status          = sts;
        if ( sts.NoReply )
            return false;
        if ( CancelReading )
            return false;

        // The firmware-update query receives the command form of the short address with its lowest
        // bit cleared by & 0xFE. The input-device loader sets that same bit instead.
        dev.FM105Version= chnl.CtrlFirmwareUpdate.QueryFirmwareUpdateVersion(saddr.toCommandShortAddress() & 0xFE);
        if ( cancel )
            return false;
        dev.Version     = chnl.CtrlGear.getDeviceVersion(saddr);
        if ( cancel )
            return false;
        dev.ArcLevel    = (short)chnl.CtrlGear.getDeviceArcLevel(saddr);
        if ( cancel )
            return false;
        dev.copyGroups(chnl.CtrlGear.getDeviceGroups(saddr));
        if ( cancel )
            return false;
        dev.MaxLevel    = (short)chnl.CtrlGear.getDeviceMaxLevel(saddr);
        if ( cancel )
            return false;
        dev.MinLevel    = (short)chnl.CtrlGear.getDeviceMinLevel(saddr);
        if ( cancel )
            return false;
        dev.PhysicalMinLevel= (short)chnl.CtrlGear.getDevicePhysicalMinimumLevel(saddr);
        if ( cancel )
            return false;
        // DeviceTypes is stored before the loop further down, which sizes DeviceTypeVersions from
        // it, and before the hasDeviceType test that picks the color branch.
        dev.DeviceTypes =
                   chnl.CtrlGear.getDeviceAllTypes(saddr);
        if ( cancel )
            return false;
        dev.LightSourcces =
                   chnl.CtrlGear.getDeviceLightSource(saddr);
        if ( cancel )
            return false;
        dev.OperationMode = (short)
                   chnl.CtrlGear.getDeviceOperationMode(saddr);
        if ( cancel )
            return false;
        // One reply carries two 4-bit values: the high nibble becomes FadeTime and the low nibble
        // becomes FadeRate. For example, a reply of 0x37 gives FadeTime 3 and FadeRate 7. Any bits
        // above the low byte are dropped by the masks.
        int ftim = chnl.CtrlGear.getDeviceFadeTimeAndRate(saddr);
        dev.FadeTime    = (short)((ftim >> 4) & 0x000F);
        dev.FadeRate    = (short)( ftim       & 0x000F);
        if ( cancel )
            return false;

        // The extended fade time is split the same way. The high nibble is the multiplier and the
        // low nibble is the base, so 0x24 yields multiplier 2 and base 4.
        ftim = chnl.CtrlGear.getDeviceExtendFadeTime(saddr);
        dev.ExtFadeTimeMultiplier = (short)((ftim >> 4) & 0x000F);
        dev.ExtFadeTimeBase       = (short)( ftim       & 0x000F);
        // The version array is recreated at the length of DeviceTypes and filled in the same
        // order, so DeviceTypeVersions[i] belongs to DeviceTypes[i]. A cancel partway through the
        // loop leaves the later slots null, because a new string array starts out all null.
        dev.DeviceTypeVersions    = new String[dev.DeviceTypes.Length];
        for (int i = 0; i < dev.DeviceTypes.Length; i++) {
            if ( cancel )
                return false;
            dev.DeviceTypeVersions[i] =
                   chnl.CtrlGear.getDeviceExtendVersion(saddr, dev.DeviceTypes[i]);
        }
        if ( cancel )
            return false;
        // Gear with device type 8 run loadDALI209ColorData first. Then the power-on level and the
        // system-failure level are each followed at once by the color report stored with them, and
        // finally all 16 scenes are read one by one. Other gear read the two levels plainly and
        // receive the whole scene array from a single call.
        if (dev.hasDeviceType(DALI102Types.DALI102_TYPE_8)) {
            loadDALI209ColorData(chnl, dev, ref cancel);
            if ( cancel )
                return false;
            dev.PowerOnLevel   = (short)
                   chnl.CtrlGear.getDevicePowerOnLevel(saddr);
            if ( cancel )
                return false;
            getColorReportData(chnl, saddr, dev.DT8Color.PowerOnLevel, ref cancel);
            if ( cancel )
                return false;
            dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
            if ( cancel )
                return false;
            getColorReportData(chnl, saddr, dev.DT8Color.SystemFailureLevel, ref cancel);
            if ( cancel )
                return false;
            // The scenes are read singly here because each one also needs its own color report.
            // The count of 16 matches the scene loop in loadDALI102MostColorData.
            for (int i = 0; i < 16; i++) {
                loadDALI102OneSceneLevel(chnl, dev, i, ref cancel);
                if ( cancel )
                    return false;
            }
        } else {
            dev.PowerOnLevel   = (short)
                   chnl.CtrlGear.getDevicePowerOnLevel(saddr);
            if ( cancel )
                return false;
            dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
            if ( cancel )
                return false;
            // This assigns the returned array to dev.Scenes, replacing the reference. The type 8
            // path instead writes into the existing slots.
            dev.Scenes = chnl.CtrlGear.getDeviceAllSceneLevels(saddr);
        }

        dev.DataIsValid         = true;
        return true;
    }


    /// <summary>
    /// A lighter read covering only levels: status, maximum, minimum and physical minimum, then the
    /// power-on and system-failure levels. For type 8 gear it also reads their color reports and
    /// runs the full loadDALI209ColorData. Identity, groups, fades and scenes are not queried, so
    /// they keep their earlier values. NoReply and CancelReading are handled as in the full read.
    /// </summary>
    public bool loadDALI102CtrlLevels(
        DALIChannelControl chnl,
        DALI102Gear dev, ref bool cancel) {
        dev.DataIsValid         = false;
        if ( cancel )
            return false;
        DALIAddress     saddr   = dev.ShortAddress;

        DALI102GearStatus   sts = chnl.CtrlGear.getDeviceStatus(saddr);
        dev.Status              = sts;
        if ( sts.NoReply )
            return false;
        if ( CancelReading )
            return false;

        dev.MaxLevel    = (short)chnl.CtrlGear.getDeviceMaxLevel(saddr);
        if ( cancel )
            return false;
        dev.MinLevel    = (short)chnl.CtrlGear.getDeviceMinLevel(saddr);
        if ( cancel )
            return false;
        dev.PhysicalMinLevel= (short)chnl.CtrlGear.getDevicePhysicalMinimumLevel(saddr);
        if ( cancel )
            return false;
        // Because this branch calls loadDALI209ColorData, even this short read refreshes the color
        // features, the temperature limits and the current color of type 8 gear.
        if (dev.hasDeviceType(DALI102Types.DALI102_TYPE_8)) {
            loadDALI209ColorData(chnl, dev, ref cancel);
            if ( cancel )
                return false;
            dev.PowerOnLevel   = (short)
                   chnl.CtrlGear.getDevicePowerOnLevel(saddr);
            if ( cancel )
                return false;
            getColorReportData(chnl, saddr, dev.DT8Color.PowerOnLevel, ref cancel);
            if ( cancel )
                return false;
            dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
            if ( cancel )
                return false;
            getColorReportData(chnl, saddr, dev.DT8Color.SystemFailureLevel, ref cancel);
            if ( cancel )
                return false;
        } else {
            dev.PowerOnLevel   = (short)
                   chnl.CtrlGear.getDevicePowerOnLevel(saddr);
            if ( cancel )
                return false;
            dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
            if ( cancel )
                return false;
        }

        dev.DataIsValid         = true;
        return true;
    }



    /// <summary>
    /// Reads nearly the same data as loadDALI102AllAttributes but skips the firmware-update version
    /// query. For type 8 gear it hands the arc level, the power-on and failure colors and the
    /// scenes to loadDALI102MostColorData instead of reading them inline. For other gear the arc
    /// level is read in the else branch, not near the top.
    /// </summary>
    public bool loadDALI102MostData(DALIChannelControl chnl,
                    DALI102Gear dev, ref bool cancel) {
        dev.DataIsValid         = false;
        if ( cancel )
            return false;
        DALIAddress     saddr   = dev.ShortAddress;
        DALI102GearStatus   sts = chnl.CtrlGear.getDeviceStatus(saddr);
        dev.Status              = sts;
        if ( sts.NoReply )
            return false;
        if ( CancelReading )
            return false;

        // Another cancel test before the first identity query; at this point only the status query
        // has been sent.
        if ( cancel )
            return false;
        dev.Version     = chnl.CtrlGear.getDeviceVersion(saddr);
        if ( cancel )
            return false;
        dev.copyGroups(chnl.CtrlGear.getDeviceGroups(saddr));
        if ( cancel )
            return false;
        dev.MaxLevel    = (short)chnl.CtrlGear.getDeviceMaxLevel(saddr);
        if ( cancel )
            return false;
        dev.MinLevel    = (short)chnl.CtrlGear.getDeviceMinLevel(saddr);
        if ( cancel )
            return false;
        dev.PhysicalMinLevel= (short)chnl.CtrlGear.getDevicePhysicalMinimumLevel(saddr);
        if ( cancel )
            return false;
        dev.DeviceTypes =
                   chnl.CtrlGear.getDeviceAllTypes(saddr);
        if ( cancel )
            return false;
        dev.LightSourcces =
                   chnl.CtrlGear.getDeviceLightSource(saddr);
        if ( cancel )
            return false;
        dev.OperationMode = (short)
                   chnl.CtrlGear.getDeviceOperationMode(saddr);
        if ( cancel )
            return false;
        int ftim = chnl.CtrlGear.getDeviceFadeTimeAndRate(saddr);
        dev.FadeTime    = (short)((ftim >> 4) & 0x000F);
        dev.FadeRate    = (short)( ftim       & 0x000F);
        if ( cancel )
            return false;
        ftim = chnl.CtrlGear.getDeviceExtendFadeTime(saddr);
        dev.ExtFadeTimeMultiplier = (short)((ftim >> 4) & 0x000F);
        dev.ExtFadeTimeBase       = (short)( ftim       & 0x000F);
        dev.DeviceTypeVersions    = new String[dev.DeviceTypes.Length];
        for (int i = 0; i < dev.DeviceTypes.Length; i++) {
            if ( cancel )
                return false;
            dev.DeviceTypeVersions[i] =
                   chnl.CtrlGear.getDeviceExtendVersion(saddr, dev.DeviceTypes[i]);
        }
        if ( cancel )
            return false;
        // For type 8 gear the two color helpers run back to back. loadDALI209ColorData reads the
        // features, limits and current color. loadDALI102MostColorData then reads the arc level,
        // the power-on and failure colors, the current color again, and the 16 scenes with their
        // colors.
        if (dev.hasDeviceType(DALI102Types.DALI102_TYPE_8)) {
            loadDALI209ColorData(chnl, dev, ref cancel);
            if ( cancel )
                return false;
            // This call clears DataIsValid and sets it again itself. Its cancel is caught by the
            // check right after it.
            loadDALI102MostColorData(chnl, dev, ref cancel);
            if ( cancel )
                return false;
        } else {
            // Gear without color get the arc level, the two fixed levels and the whole scene
            // array, in the same order as the non-color branch of the full read.
            dev.ArcLevel    = (short)chnl.CtrlGear.getDeviceArcLevel(saddr);
            if ( cancel )
                return false;
            dev.PowerOnLevel   = (short)
                   chnl.CtrlGear.getDevicePowerOnLevel(saddr);
            if ( cancel )
                return false;
            dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
            if ( cancel )
                return false;
            dev.Scenes = chnl.CtrlGear.getDeviceAllSceneLevels(saddr);
        }
        dev.DataIsValid         = true;
        return true;
    }

    /// <summary>
    /// Refreshes the data of color gear that changes at run time. It reads the arc level and the
    /// current color type, then the power-on and system-failure levels each with their color
    /// report, then the color status, the current color in the form its type needs, and all 16
    /// scenes with their colors. Gear without device type 8 return true at once, with no query sent
    /// and DataIsValid left untouched.
    /// </summary>
    public static bool loadDALI102MostColorData(
                    DALIChannelControl chnl,
                    DALI102Gear dev, ref bool cancel) {
        if (!dev.hasDeviceType(DALI102Types.DALI102_TYPE_8))
            return true;
        DALIAddress     saddr   = dev.ShortAddress;
        dev.DataIsValid         = false;
        if ( cancel )
            return false;
        dev.ArcLevel = (short)chnl.CtrlGear.getDeviceArcLevel(saddr);
        if ( cancel )
            return false;
        // CurrentColorType, read here, steers the four type blocks further down. Each block tests
        // it on its own, but only one can match because the value is not changed in between.
        dev.DT8Color.CurrentColorType   = (short)chnl.CtrlColor.getReportColorType(saddr);
        if ( cancel )
            return false;

        dev.PowerOnLevel   = (short)
                    chnl.CtrlGear.getDevicePowerOnLevel(saddr);
        if ( cancel )
            return false;
        getColorReportData(chnl, saddr, dev.DT8Color.PowerOnLevel, ref cancel);
        if ( cancel )
            return false;
        dev.SystemFailureLevel = (short)
                   chnl.CtrlGear.getDeviceSystemFailureLevel(saddr);
        if ( cancel )
            return false;
        getColorReportData(chnl, saddr, dev.DT8Color.SystemFailureLevel, ref cancel);
        if ( cancel )
            return false;
        dev.DT8Color.ColorStatus        = chnl.CtrlColor.getColorStatus(saddr);
        if ( cancel )
            return false;
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) {
            dev.DT8Color.CurrentColorTemperature
                                        = chnl.CtrlColor.getCurrentColorTemperature(saddr);
            // The five temperature-limit queries run only when the four cached limit fields hold
            // exactly 1000, 100, 1000 and 100, in the order tested. If any of them holds another
            // value, for example after loadDALI209ColorData has filled them, the cached limits are
            // kept and only the current temperature is read.
            if (dev.DT8Color.CurrentWarmestColorTemperature == 1000 &&
                dev.DT8Color.CurrentCoolestTemperature == 100 &&
                dev.DT8Color.CurrentPhysicalWarmestTemperature == 1000 &&
                dev.DT8Color.CurrentPhysicalCoolestTemperature == 100) {
                dev.DT8Color.ColorTemperatureIncrement          = chnl.CtrlColor.getColorTemperatureIncrement(saddr);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentWarmestColorTemperature     = chnl.CtrlColor.getWarmestColorTemperature(saddr);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentCoolestTemperature          = chnl.CtrlColor.getCoolestColorTemperature(saddr);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPhysicalCoolestTemperature  = chnl.CtrlColor.getPhysicalCoolestColorTemperature(saddr);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPhysicalWarmestTemperature  = chnl.CtrlColor.getPhysicalWarmestColorTemperature(saddr);
                if ( cancel )
                    return false;
            }
        }
        if ( cancel )
            return false;
        // X and y are read as a pair with no cancel test between them, so a stop request is
        // noticed only after both have been written.
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE) {
            dev.DT8Color.CurrentColorX        = chnl.CtrlColor.getXCoordinate(saddr);
            dev.DT8Color.CurrentColorY        = chnl.CtrlColor.getYCoordinate(saddr);
        }
        if ( cancel )
            return false;
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF) {
            dev.DT8Color.CurrentColorRGBWAF   = chnl.CtrlColor.getCurrentRGBWAF(saddr);
        }
        if ( cancel )
            return false;
        // For primary-number color, each of the six primaries gets four queries: current level, x,
        // y and TY. Cancel is tested after every query, so a stop can leave one primary partly
        // updated.
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER) {
            for (int i = 0; i < 6; i++) {
                dev.DT8Color.CurrentPrimValue[i]    = chnl.CtrlColor.getCurrentPrimNDimLevel(saddr, i);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPrimX[i]        = chnl.CtrlColor.getPrimN_XCoordinate(saddr, i);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPrimY[i]        = chnl.CtrlColor.getPrimN_YCoordinate(saddr, i);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPrimTY[i]       = chnl.CtrlColor.getPrimN_TYValue(saddr, i);
                if ( cancel )
                    return false;
            }
        }
        if ( cancel )
            return false;

        // Scenes 0 to 15 each get their level and their color report. For primary-number scenes
        // that alone is up to eight queries per scene, which makes this loop the largest share of
        // the method's traffic.
        for (int i = 0; i < 16; i++) {
            loadDALI102OneSceneLevel(chnl, dev, i, ref cancel);
            if ( cancel )
                return false;
        }

        if ( cancel )
            return false;
        dev.DataIsValid         = true;
        return true;
    }


    /// <summary>
    /// Reads the LED-gear block into dev.DT6LED, one query per field with a cancel test after each.
    /// It runs only for gear that list device type 6; other gear return true with nothing read. No
    /// method in this class calls it.
    /// </summary>
    public static bool loadDALI207LEDData(DALIChannelControl chnl,
            DALI102Gear dev, ref bool cancel) {
        if (!dev.hasDeviceType(DALI102Types.DALI102_TYPE_6))
            return true;
        DALIAddress     saddr   = dev.ShortAddress;
        dev.DataIsValid         = false;
        if ( cancel )
            return false;

        dev.DT6LED.LEDCurrentProtectorEnabled   = chnl.CtrlLED.getCurrentProtectorEnabled(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDReferenceRunning          = chnl.CtrlLED.getPowerReferenceRunning(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDFastFadingTime            = chnl.CtrlLED.getFastFadeTime(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDDimCurve                  = chnl.CtrlLED.getDimmingCurve(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDPhysicalMinFastFadeTime   = chnl.CtrlLED.getPhysicalMinimunFastFadeTime(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDFailureState              = chnl.CtrlLED.getFailureState(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDFeature                   = chnl.CtrlLED.getFeatures(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDGearType                  = chnl.CtrlLED.getLEDGearType(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDOperatingMode             = chnl.CtrlLED.getOperatingMode(saddr);
        if ( cancel )
            return false;
        dev.DT6LED.LEDSupportMode               = chnl.CtrlLED.getSupportMode(saddr);
        if ( cancel )
            return false;

        return true;
    }

    /// <summary>
    /// Reads capability and current-color data for type 8 gear. The status and feature words come
    /// first. Primary coordinates follow only when the type features report x/y support, and
    /// temperature limits only when they report color-temperature support. Then come the arc level,
    /// the current color type and the current value for that type. Other gear return true with
    /// nothing read, and DataIsValid is set at the end only when every step ran.
    /// </summary>
    public static bool loadDALI209ColorData(DALIChannelControl chnl,
                    DALI102Gear dev, ref bool cancel) {
        if (!dev.hasDeviceType(DALI102Types.DALI102_TYPE_8))
            return true;
        DALIAddress     saddr   = dev.ShortAddress;
        dev.DataIsValid         = false;
        if ( cancel )
            return false;

        dev.DT8Color.ColorStatus        = chnl.CtrlColor.getColorStatus(saddr);
        if ( cancel )
            return false;
        // TypeFeatures is read before the two gated blocks below, which test
        // XYCordinationAvailable and ColorTemperatureAvailable on it.
        dev.DT8Color.TypeFeatures       = chnl.CtrlColor.getColorTypeFeature(saddr);
        if ( cancel )
            return false;
        dev.DT8Color.FeatureStatus      = chnl.CtrlColor.getFeatureStatus(saddr);
        if ( cancel )
            return false;
        dev.DT8Color.RGBWAFControl      = chnl.CtrlColor.getRGBWAFControl(saddr);
        if ( cancel )
            return false;
        dev.DT8Color.EnabledChannels    = chnl.CtrlColor.getEnabledChannels(saddr);
        dev.DT8Color.PowerRatio         = chnl.CtrlColor.getPowerRatio(saddr);
        // All six primaries get their x, y and TY values, with cancel tested after every single
        // query.
        if (dev.DT8Color.TypeFeatures.XYCordinationAvailable) {
            for (int i = 0; i < 6; i++) {
                dev.DT8Color.CurrentPrimX[i]  = chnl.CtrlColor.getPrimN_XCoordinate(saddr, i);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPrimY[i]  = chnl.CtrlColor.getPrimN_YCoordinate(saddr, i);
                if ( cancel )
                    return false;
                dev.DT8Color.CurrentPrimTY[i] = chnl.CtrlColor.getPrimN_TYValue(saddr, i);
                if ( cancel )
                    return false;
            }
        }
        // Unlike loadDALI102MostColorData, this block reads the temperature limits whenever the
        // feature is present, whatever the cached fields hold, and before the current color type
        // is known.
        if (dev.DT8Color.TypeFeatures.ColorTemperatureAvailable) {
            dev.DT8Color.ColorTemperatureIncrement           = chnl.CtrlColor.getColorTemperatureIncrement(saddr);
            if ( cancel )
                return false;
            dev.DT8Color.CurrentWarmestColorTemperature      = chnl.CtrlColor.getWarmestColorTemperature(saddr);
            if ( cancel )
                return false;
            dev.DT8Color.CurrentCoolestTemperature           = chnl.CtrlColor.getCoolestColorTemperature(saddr);
            if ( cancel )
                return false;
            dev.DT8Color.CurrentPhysicalCoolestTemperature   = chnl.CtrlColor.getPhysicalCoolestColorTemperature(saddr);
            if ( cancel )
                return false;
            dev.DT8Color.CurrentPhysicalWarmestTemperature   = chnl.CtrlColor.getPhysicalWarmestColorTemperature(saddr);
            if ( cancel )
                return false;
        }

        dev.ArcLevel = (short)chnl.CtrlGear.getDeviceArcLevel(saddr);
        if ( cancel )
            return false;
        dev.DT8Color.CurrentColorType   = (short)chnl.CtrlColor.getReportColorType(saddr);
        if ( cancel )
            return false;
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE) {
            dev.DT8Color.CurrentColorTemperature
                                        = chnl.CtrlColor.getCurrentColorTemperature(saddr);
        }
        if ( cancel )
            return false;
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_XY_COORDINATE) {
            dev.DT8Color.CurrentColorX        = chnl.CtrlColor.getXCoordinate(saddr);
            dev.DT8Color.CurrentColorY        = chnl.CtrlColor.getYCoordinate(saddr);
        }
        if ( cancel )
            return false;
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_RGBWAF) {
            dev.DT8Color.CurrentColorRGBWAF   = chnl.CtrlColor.getCurrentRGBWAF(saddr);
        }
        if ( cancel )
            return false;
        // The primary levels here come from the report query, with no cancel test inside the loop.
        // loadDALI102MostColorData fills the same array from the current-level query.
        if (dev.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_PRIMARY_NUMBER) {
            for (int i = 0; i < 6; i++) {
                dev.DT8Color.CurrentPrimValue[i]    = chnl.CtrlColor.getReportPrimNDimLevel(saddr, i);
            }
        }
        if ( cancel )
            return false;

        dev.DataIsValid         = true;
        return true;
    }

    //###### All 102 Devices


    public static bool loadAllDALI102Status(
                            DALIChannelControl chnl,
                            util.ProcessStatusControl pmsg,
                            String msgForm = "Luminaire #%1%") {
        // Polls status for each cached gear slot by index, building each address from the slot
        // number, and stores it in chnl.Cache.Gears[i]. The stop signal comes from
        // pmsg.isCancel(), tested before each query. pmsg is used without a null test, so it must
        // always be supplied.
        for (int i = 0; i < chnl.Cache.Gears.Length; i++) {
            if ( pmsg.isCancel() )
                return false;
            // %1% becomes a channel letter, 'A' plus ChannelID, followed by the slot number. For
            // example, channel 1 and slot 12 give "B12", so the default template shows "Luminaire
            // #B12".
            pmsg.setMessage(msgForm.Replace("%1%", (((char)(0x41 + chnl.ChannelID)).ToString())
                                          + i.ToString()));
            DALI102GearStatus sts = chnl.CtrlGear.getDeviceStatus(DALIAddress.fromIndividualShortAddress(i));
            chnl.Cache.Gears[i].Status  = sts;
        }
        return true;
    }




    /// <summary>
    /// Reads the gear's memory banks into dev.Banks. The byte read with arguments 0 and 0x02 is
    /// taken as the highest bank number; a negative answer returns false and leaves dev.Banks as it
    /// was. Otherwise the list is resized and each bank's bytes are replaced. When AllBanks is
    /// false, some middle banks may be skipped. After the loop, checkExtendedEMSData is run on
    /// dev.EMSData.
    /// </summary>
    public static bool loadAllDALI102Banks(
                            DALIChannelControl chnl,
                            DALI102Gear dev, bool AllBanks,
                            util.ProcessStatusControl psc, ref bool cancel,
                            String disTxt = "Luminaire #%1%, Load Banks: #%2%/%3%") {
        int maxBankNo = chnl.CtrlGear.readBankMemoryByte(dev.ShortAddress, 0, 0x02);
        if ( cancel )
            return false;
        if (maxBankNo < 0)
            return false;
        // The answer is turned into a bank count. A reply of 2 means banks 0, 1 and 2, so the list
        // is resized to 3 entries, by adding empty banks or removing them from the end.
        maxBankNo++;
        while (maxBankNo > dev.Banks.Count) {
            dev.Banks.Add(new DALI10xMemoryBank());
        }
        while (maxBankNo < dev.Banks.Count) {
            dev.Banks.RemoveAt(dev.Banks.Count - 1);
        }
        bool    lastBank    = false;
        for (int i = 0; i < dev.Banks.Count; i++) {
            if ( cancel )
                return false;
            if (psc != null) {
                // %2% is the zero-based bank index and %3% is the bank count, so the last of four
                // banks shows 3/4. The message is set even for banks that end up skipped.
                String dispText =
                       disTxt.Replace("%1%", (((char)(0x41 + dev.ChannelID)).ToString())
                                          + dev.ShortAddress.Address)
                             .Replace("%2%", i.ToString())
                             .Replace("%3%", dev.Banks.Count.ToString());
                psc.setMessage(dispText);
            }
            // lastBank records whether the previously read bank returned fewer than two bytes, and
            // it is not updated for skipped banks. So once a bank from 3 to 198 comes back short,
            // every later bank up to 199 is skipped, and reading resumes at bank 200. For example,
            // if bank 3 returns one byte, banks 4 to 199 keep their old Memory contents.
            if (!AllBanks && (i >= 4 && i <= 199) && lastBank) {
                continue;
            }
            dev.Banks[i].Memory.Clear();
            dev.Banks[i].Memory.AddRange(chnl.CtrlGear.readWholeBank(dev.ShortAddress, i, 0xFF));
            lastBank = dev.Banks[i].Memory.Count < 2;
        }
        dev.EMSData.checkExtendedEMSData();
        return true;
    }

    /// <summary>
    /// Refreshes a single bank. It grows dev.Banks with empty banks until index bankno exists,
    /// never shrinks the list, and then replaces that bank's bytes. bankno must not be negative,
    /// because the list index would fail.
    /// </summary>
    public static bool loadDALI102Banks(
                            DALIChannelControl chnl,
                            DALI102Gear dev, int bankno, ref bool cancel) {
        while (bankno + 1 > dev.Banks.Count) {
            dev.Banks.Add(new DALI10xMemoryBank());
        }
        dev.Banks[bankno].Memory.Clear();
        dev.Banks[bankno].Memory.AddRange(chnl.CtrlGear.readWholeBank(dev.ShortAddress, bankno, 0xFF));
        return true;
    }




    //#### All 103 devices
    public static bool loadAllDALI103Status(DALIChannelControl chnl, util.ProcessStatusControl pmsg, String msgForm = "Input Device #%1%") {
        // Polls input-device status by slot index i into chnl.Cache.Inputs[i]. It uses the same
        // channel-letter message and pmsg cancel test as loadAllDALI102Status.
        for (int i = 0; i < chnl.Cache.Gears.Length; i++) {
            if ( pmsg.isCancel() )
                return false;
            pmsg.setMessage(msgForm.Replace("%1%", (((char)(0x41 + chnl.ChannelID)).ToString())
                                          + i.ToString()));
            DALI103InputStatus sts = chnl.CtrlInput.getDeviceStatus(DALIAddress.fromIndividualShortAddress(i));
            chnl.Cache.Inputs[i].Status = sts;
        }
        return true;
    }

    /// <summary>
    /// Reads the device data first, then every instance. The instance step relies on
    /// loadDALI103MostData having resized dev.Instances to the reported count. A false result from
    /// the device step, for example on NoReply, skips the instances. Passing null as the status
    /// control means no per-instance message is set.
    /// </summary>
    public bool loadDALI103AllAttributes(
                        DALIChannelControl chnl, DALI103Inputs dev, ref bool cancel,
                        String msgForm = "Read Input Device #%1%, Instance: #%2%/%3%") {
        if (!loadDALI103MostData(chnl, dev, ref cancel))
            return false;
        if ( cancel )
            return false;
        return loadDALI103Instances(chnl, dev, null, ref cancel, msgForm);
    }

    /// <summary>
    /// Reads one input device's own settings and features, then makes dev.Instances match the
    /// reported instance count without reading the instances themselves. On NoReply the instance
    /// list is emptied before returning false, so a silent device shows no instances.
    /// </summary>
    public bool loadDALI103MostData(DALIChannelControl chnl,
                    DALI103Inputs dev, ref bool cancel) {
        dev.DataIsValid         = false;
        if ( cancel )
            return false;
        DALIAddress         saddr   = dev.ShortAddress;
        DALI103InputStatus  sts = chnl.CtrlInput.getDeviceStatus(saddr);
        dev.Status              = sts;
        if (sts.NoReply) {
            dev.Instances.Clear();
            return false;
        }
        if ( CancelReading )
            return false;

        // The firmware-update query here receives the command address with its lowest bit forced
        // on by | 0x01. The same short address number therefore yields a different argument than
        // in the gear loader.
        dev.FM105Version= chnl.CtrlFirmwareUpdate.QueryFirmwareUpdateVersion(saddr.toCommandShortAddress() | 0x01);
        if ( cancel )
            return false;
        dev.Version     = chnl.CtrlInput.getDeviceVersion(saddr);
        if ( cancel )
            return false;
        dev.Capability  = chnl.CtrlInput.getDeviceCapabilities(saddr);
        if ( cancel )
            return false;
        dev.copyGroups(chnl.CtrlInput.getDeviceGroups(saddr));
        if ( cancel )
            return false;
        dev.OperationMode = (short)
                   chnl.CtrlInput.getDeviceOperationMode(saddr);
        if ( cancel )
            return false;
        if ( cancel )
            return false;
        dev.PowerNotificationOn = chnl.CtrlInput.isPowerCycleNotifierOn(saddr);
        if ( cancel )
            return false;
        // Features is read just before loadDALI103DeviceFeatures, whose only branch tests
        // hasFeature(FEEDBACK_TYPE).
        dev.Features    = chnl.CtrlInput.getDeviceFeatures(saddr);
        if ( cancel )
            return false;

        loadDALI103DeviceFeatures(chnl, dev, ref cancel);
        if ( cancel )
            return false;

        // Existing instance objects are kept, and only the tail of the list is adjusted. New
        // instances get sequence numbers counting up from the current count, and surplus ones are
        // removed from the end. With 2 cached and 4 reported, instances 2 and 3 are added; with 4
        // cached and 2 reported, the last two are dropped. Kept instances are not re-read here.
        int iCnt = chnl.CtrlInput.getInstanceCount(saddr);
        for (int i = dev.Instances.Count; i < iCnt; i++) {
            DALI103InputInstance iinst = new DALI103InputInstance(dev, i);
            dev.Instances.Add(iinst);
        }
        while (dev.Instances.Count > iCnt) {
            dev.Instances.RemoveAt(dev.Instances.Count - 1);
        }
        dev.DataIsValid         = true;
        return true;
    }

    /// <summary>
    /// Reads the device-level feedback settings into dev.Feedback when the device has the feedback
    /// feature. Every feature query is passed the fixed instance argument 252. Cancel is not tested
    /// between the ten queries, and the method always returns true.
    /// </summary>
    public static bool loadDALI103DeviceFeatures(DALIChannelControl chnl,
                        DALI103Inputs dev, ref bool cancel) {
        DALIAddress saddr = dev.ShortAddress;
        if (dev.hasFeature(DALI103Features.FEEDBACK_TYPE)) {
            dev.Feedback.Activated
                = chnl.CtrlFeature.isFeabackActivated(saddr, 252);
            dev.Feedback.ActiveBrightness
                = (ushort)chnl.CtrlFeature.getFeedbackActiveBrightness(saddr, 252);
            dev.Feedback.ActiveColor
                = (ushort)chnl.CtrlFeature.getFeedbackActiveColor(saddr, 252);
            dev.Feedback.ActivePitch
                = (ushort)chnl.CtrlFeature.getFeedbackSoundPitch(saddr, 252);
            dev.Feedback.ActiveVolume
                = (ushort)chnl.CtrlFeature.getFeedbackSoundVolume(saddr, 252);
            dev.Feedback.Capability
                = (ushort)chnl.CtrlFeature.getFeedbackCapability(saddr, 252);
            dev.Feedback.ColorCapability
                = (ushort)chnl.CtrlFeature.getFeedbackColorCapability(saddr, 252);
            dev.Feedback.InactiveBrightness
                = (ushort)chnl.CtrlFeature.getFeedbackInactiveBrightness(saddr, 252);
            dev.Feedback.InactiveColor
                = (ushort)chnl.CtrlFeature.getFeedbackInactiveColor(saddr, 252);
            dev.Feedback.Timing
                = (ushort)chnl.CtrlFeature.getFeedbackTiming(saddr, 252);
        }
        return true;
    }

    /// <summary>
    /// Walks dev.Instances in order and runs three reads on each: the general instance read, then
    /// the type-specific read, then the feature read. The order matters, because
    /// loadDALI103Instance sets the Type that loadDALI103InstanceTypeData branches on, and it reads
    /// the feature type list before the feature step runs. A stop request returns false right after
    /// the step during which it was seen.
    /// </summary>
    public bool loadDALI103Instances(
                        DALIChannelControl chnl, DALI103Inputs dev,
                        util.ProcessStatusControl? psc, ref bool cancel,
                        String msgForm = "Read Input Device #%1%, Instance: #%2%/%3%") {
        for (int i = 0; i < dev.Instances.Count; i++) {
            if (psc != null) {
                String dispText = msgForm.Replace("%1%", (((char)(0x41 + dev.ChannelID)).ToString())
                                                        + dev.ShortAddress.Address)
                                 .Replace("%2%", i.ToString())
                                 .Replace("%3%", dev.Instances.Count.ToString());
                psc.setMessage(dispText);
            }
            loadDALI103Instance (chnl, dev.Instances[i], ref cancel);
            if ( cancel )
                return false;
            loadDALI103InstanceTypeData (chnl, dev.Instances[i], ref cancel);
            if ( cancel )
                return false;
            loadDALI103InstanceFeatures (chnl, dev.Instances[i], ref cancel);
            if ( cancel )
                return false;
        }
        return true;
    }

    /// <summary>
    /// Reads the timers and settings that belong to the instance's Type. At most one block matches,
    /// and types without a block read nothing. Cancel is never tested here, so a block always runs
    /// to its end once started, and the method always returns true.
    /// </summary>
    public bool loadDALI103InstanceTypeData(DALIChannelControl chnl,
        DALI103InputInstance inst, ref bool cancel) {
        DALIAddress saddr = inst.OwnerDevice.ShortAddress;
        if (inst.Type == (int)DALI103Types.TYPE_PUSHBUTTON) {
            inst.PushButtonDoubleTimer      = (ushort)chnl.CtrlInstance.getPushButtonDoubleTimer (saddr, inst.InstanceSequence);
            inst.PushButtonRepeatTimer      = (ushort)chnl.CtrlInstance.getPushButtonRepeatTimer (saddr, inst.InstanceSequence);
            inst.PushButtonShortTimer       = (ushort)chnl.CtrlInstance.getPushButtonShortTimer  (saddr, inst.InstanceSequence);
            inst.PushButtonMinDoubleTimer   = (ushort)chnl.CtrlInstance.getPushButtonMinimumDoubleTimer  (saddr, inst.InstanceSequence);
            inst.PushButtonMinShortTimer    = (ushort)chnl.CtrlInstance.getPushButtonMinimumShortTimer   (saddr, inst.InstanceSequence);
            inst.PushButtonStuckTimer       = (ushort)chnl.CtrlInstance.getPushButtonStuckTimer         (saddr, inst.InstanceSequence);
        }
        if (inst.Type == (int)DALI103Types.TYPE_ABSOLUTE) {
            inst.AbsoluteDeadTimer          = (ushort)chnl.CtrlInstance.getAbsoluteDeadTimer (saddr, inst.InstanceSequence);
            inst.AbsoluteIsSwitch           =         chnl.CtrlInstance.isAbsoluteContainsSwitch (saddr, inst.InstanceSequence);
            inst.AbsoluteReportTimer        = (ushort)chnl.CtrlInstance.getAbsoluteReportTimer (saddr, inst.InstanceSequence);
        }
        if (inst.Type == (int)DALI103Types.TYPE_OCCUPANCY_SENSOR) {
            inst.OccupancyCachingMovement   = chnl.CtrlInstance.isOccupancyCatching(saddr, inst.InstanceSequence);
            inst.OccupancyCapability        = (ushort)chnl.CtrlInstance.getOccupancyCapabilities(saddr, inst.InstanceSequence);
            inst.OccupancyDeadTimer         = (ushort)chnl.CtrlInstance.getOccupancyDeadTimer(saddr, inst.InstanceSequence);
            inst.OccupancyDetectRange       = (ushort)chnl.CtrlInstance.getOccupancyRange(saddr, inst.InstanceSequence);
            inst.OccupancyHoldTimer         = (ushort)chnl.CtrlInstance.getOccupancyHoldTimer(saddr, inst.InstanceSequence);
            inst.OccupancyReportTimer       = (ushort)chnl.CtrlInstance.getOccupancyReportTimer(saddr, inst.InstanceSequence);
            inst.OccupancySensitivity       = (ushort)chnl.CtrlInstance.getOccupancySensitive(saddr, inst.InstanceSequence);
        }
        if (inst.Type == (int)DALI103Types.TYPE_LIGHT_SENSOR) {
            inst.LightDeadTimer             = (ushort)chnl.CtrlInstance.getLightDeadTimer(saddr, inst.InstanceSequence);
            inst.LightHysteresis            = (ushort)chnl.CtrlInstance.getLightHysteresis(saddr, inst.InstanceSequence);
            inst.LightHysteresisMin         = (ushort)chnl.CtrlInstance.getLightHysteresisMinimum(saddr, inst.InstanceSequence);
            inst.LightReportTimer           = (ushort)chnl.CtrlInstance.getLightReportTimer(saddr, inst.InstanceSequence);
        }
        if (inst.Type == (int)DALI103Types.TYPE_GENERAL_SENSOR) {
            inst.GeneralDeadTimer           = (ushort)chnl.CtrlInstance.getGeneralDeadTimer (saddr, inst.InstanceSequence);
            inst.GeneralHysteresis          = (ushort)chnl.CtrlInstance.getGeneralHysteresis (saddr, inst.InstanceSequence);
            inst.GeneralHysteresisMin       = (ushort)chnl.CtrlInstance.getGeneralHysteresisMinimum(saddr, inst.InstanceSequence);
            inst.GeneralReportTimer         = (ushort)chnl.CtrlInstance.getGeneralReportTimer(saddr, inst.InstanceSequence);
            inst.GeneralAlarmReportTimer    = (ushort)chnl.CtrlInstance.getGeneralAlarmReportTimer(saddr, inst.InstanceSequence);
            // The general-sensor measurement variables arrive as a 44-byte sequence: one read at
            // index 0, then 43 next-reads, each giving one byte. The fixed slots below unpack it
            // into single bytes, big-endian 24-bit alarm and hysteresis values, 16-bit extension
            // codes, and 32-bit maximum and minimum values.
            byte[] vars = new byte[44];
            vars[0] = (byte)chnl.CtrlInstance.getGeneralMeasurementVariable(saddr, inst.InstanceSequence, 0);
            for (int j = 1; j < vars.Length; j++) {
                vars[j] = (byte)chnl.CtrlInstance.getGeneralMeasurementVariableNext(saddr, inst.InstanceSequence);
            }
            inst.GeneralAlarmActivation     = (ushort)(vars[0] & 0xFF);
            inst.GeneralAlarmType           = (ushort)(vars[1] & 0xFF);
            // Only bit 0 of slot 2 is kept, as the signed-value flag.
            inst.GeneralMeasureValueSigned  = (vars[2] & 0x01) != 0;
            // Three bytes are combined from high to low. For example, bytes 0x01, 0x02 and 0x03 in
            // slots 3 to 5 give GeneralAlarm0 = 0x010203. The eight 24-bit fields use consecutive
            // triples from slot 3 through slot 26.
            inst.GeneralAlarm0              =  (uint)(((vars[ 3] & 0xFF) << 16)
                                                    | ((vars[ 4] & 0xFF) <<  8)
                                                    |  (vars[ 5] & 0xFF));
            inst.GeneralAlarm1              =  (uint)(((vars[ 6] & 0xFF) << 16)
                                                    | ((vars[ 7] & 0xFF) <<  8)
                                                    |  (vars[ 8] & 0xFF));
            inst.GeneralAlarm2              =  (uint)(((vars[ 9] & 0xFF) << 16)
                                                    | ((vars[10] & 0xFF) <<  8)
                                                    |  (vars[11] & 0xFF));
            inst.GeneralAlarm3              =  (uint)(((vars[12] & 0xFF) << 16)
                                                    | ((vars[13] & 0xFF) <<  8)
                                                    |  (vars[14] & 0xFF));
            inst.GeneralAlarmHysteresis0    =  (uint)(((vars[15] & 0xFF) << 16)
                                                    | ((vars[16] & 0xFF) <<  8)
                                                    |  (vars[17] & 0xFF));
            inst.GeneralAlarmHysteresis1    =  (uint)(((vars[18] & 0xFF) << 16)
                                                    | ((vars[19] & 0xFF) <<  8)
                                                    |  (vars[20] & 0xFF));
            inst.GeneralAlarmHysteresis2    =  (uint)(((vars[21] & 0xFF) << 16)
                                                    | ((vars[22] & 0xFF) <<  8)
                                                    |  (vars[23] & 0xFF));
            inst.GeneralAlarmHysteresis3    =  (uint)(((vars[24] & 0xFF) << 16)
                                                    | ((vars[25] & 0xFF) <<  8)
                                                    |  (vars[26] & 0xFF));
            inst.GeneralMeasurementUnit     =  (ushort)(vars[27] & 0xFF);
            // Slots 28 and 29 form a 16-bit value with slot 28 as the high byte, so 0x12 and 0x34
            // give 0x1234. The quantity-name extension uses slots 31 and 32 the same way.
            inst.GeneralMeasurementUnitExt  =  (uint)(((vars[28] & 0xFF) << 8)
                                                    |  (vars[29] & 0xFF));
            inst.GeneralQuantityName        =  (ushort)(vars[30] & 0xFF);
            inst.GeneralQuantityNameExt     =  (uint)(((vars[31] & 0xFF) << 8)
                                                    | (vars[32] & 0xFF));
            inst.GeneralMagnitude           =  (ushort)(vars[33] & 0xFF);
            inst.GeneralMagnitudePhMax      =  (ushort)(vars[34] & 0xFF);
            inst.GeneralMagnitudePhMin      =  (ushort)(vars[35] & 0xFF);
            // The 32-bit values are built as ulong, using the 0xFFUL masks, so the top byte
            // shifted left by 24 never passes through a signed int. Slots 36 to 39 give the
            // maximum and slots 40 to 43 the minimum.
            inst.GeneralMaxMeasuredValue    =  (((vars[36] & 0xFFUL) << 24)
                                              | ((vars[37] & 0xFFUL) << 16)
                                              | ((vars[38] & 0xFFUL) <<  8)
                                              | ( vars[39] & 0xFFUL));
            inst.GeneralMinMeasuredValue    =  (((vars[40] & 0xFFUL) << 24)
                                              | ((vars[41] & 0xFFUL) << 16)
                                              | ((vars[42] & 0xFFUL) <<  8)
                                              | ( vars[43] & 0xFFUL));
        }
        return true;
    }

    /// <summary>
    /// Performs the same ten feedback reads as the device version, but for one instance. The
    /// instance's own sequence number replaces the fixed 252, and the gate is inst.hasFeature.
    /// Cancel is not tested, and the method always returns true.
    /// </summary>
    public bool loadDALI103InstanceFeatures(DALIChannelControl chnl,
                                DALI103InputInstance inst, ref bool cancel) {
        DALIAddress saddr = inst.OwnerDevice.ShortAddress;
        if (inst.hasFeature(DALI103Features.FEEDBACK_TYPE)) {
            inst.Feedback.Activated
                = chnl.CtrlFeature.isFeabackActivated(saddr, inst.InstanceSequence);
            inst.Feedback.ActiveBrightness
                = (ushort)chnl.CtrlFeature.getFeedbackActiveBrightness(saddr, inst.InstanceSequence);
            inst.Feedback.ActiveColor
                = (ushort)chnl.CtrlFeature.getFeedbackActiveColor(saddr, inst.InstanceSequence);
            inst.Feedback.ActivePitch
                = (ushort)chnl.CtrlFeature.getFeedbackSoundPitch(saddr, inst.InstanceSequence);
            inst.Feedback.ActiveVolume
                = (ushort)chnl.CtrlFeature.getFeedbackSoundVolume(saddr, inst.InstanceSequence);
            inst.Feedback.Capability
                = (ushort)chnl.CtrlFeature.getFeedbackCapability(saddr, inst.InstanceSequence);
            inst.Feedback.ColorCapability
                = (ushort)chnl.CtrlFeature.getFeedbackColorCapability(saddr, inst.InstanceSequence);
            inst.Feedback.InactiveBrightness
                = (ushort)chnl.CtrlFeature.getFeedbackInactiveBrightness(saddr, inst.InstanceSequence);
            inst.Feedback.InactiveColor
                = (ushort)chnl.CtrlFeature.getFeedbackInactiveColor(saddr, inst.InstanceSequence);
            inst.Feedback.Timing
                = (ushort)chnl.CtrlFeature.getFeedbackTiming(saddr, inst.InstanceSequence);
        }
        return true;
    }

    /// <summary>
    /// Stores the instance's input value in inst.Value as a big-endian number built from one byte
    /// per query. Resolution is fetched only while it is still 0. The first byte comes from the
    /// input-value query, and one latch query follows for each further 8 bits. Unlike
    /// getDALI103InstanceInputValue, the result is not shifted down to Resolution bits.
    /// </summary>
    public bool loadDALI103InstanceInputValue(
                        DALIChannelControl chnl,
                        DALI103InputInstance inst, ref bool cancel) {
        DALIAddress saddr = inst.OwnerDevice.ShortAddress;

        if (inst.Resolution <= 0) {
            inst.Resolution = (ushort)
                  chnl.CtrlInstance.getInstanceResolution(saddr, inst.InstanceSequence);
            if ( cancel )
                return false;
        }
        int bt2 = chnl.CtrlInstance.getInstanceInputValue(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        // res counts the bits still to fetch; a Resolution above 32 falls back to 8, so only one
        // byte is read. For example, Resolution 20 reads the first byte and then two latch bytes
        // (res goes 20, 12, 4), giving k = b0<<16 | b1<<8 | b2.
        int res = inst.Resolution;
        if (res < 0 || res > 32)
            res = 8;
        ulong k = 0;
        // A negative first reply means no value: k stays 0 and no latch queries are sent. A
        // negative latch reply ends the loop, leaving k with only the bytes gathered so far.
        if (bt2 < 0) {
            k = 0;
        } else {
            k = (ulong)(bt2 & 0xFF);
            while (res > 8) {
                int bt1 = chnl.CtrlInstance.getInstanceInputValueLatch(saddr, inst.InstanceSequence);
                if ( cancel )
                    return false;
                if (bt1 < 0)
                    break;
                k = (k << 8) | (ulong)(bt1 & 0xFF);
                res -= 8;
            }
        }
        inst.Value          = k;
        return true;
    }

    /// <summary>
    /// Gathers the bytes exactly as loadDALI103InstanceInputValue does, but returns the number
    /// instead of storing it, right-aligned to Resolution bits. If cancel is seen, it returns 0.
    /// </summary>
    public ulong getDALI103InstanceInputValue(
                        DALIChannelControl chnl,
                        DALI103InputInstance inst, ref bool cancel) {
        DALIAddress saddr = inst.OwnerDevice.ShortAddress;

        if (inst.Resolution <= 0) {
            inst.Resolution = (ushort)
                  chnl.CtrlInstance.getInstanceResolution(saddr, inst.InstanceSequence);
            if ( cancel )
                return 0;
        }
        int bt2 = chnl.CtrlInstance.getInstanceInputValue(saddr, inst.InstanceSequence);
        if ( cancel )
            return 0;
        int res = inst.Resolution;
        if (res < 0 || res > 32)
            res = 8;
        ulong k = 0;
        if (bt2 < 0) {
            k = 0;
        } else {
            k = (ulong)(bt2 & 0xFF);
            while (res > 8) {
                int bt1 = chnl.CtrlInstance.getInstanceInputValueLatch(saddr, inst.InstanceSequence);
                if ( cancel )
                    return 0;
                if (bt1 < 0)
                    break;
                k = (k << 8) | (ulong)(bt1 & 0xFF);
                res -= 8;
            }
        }
        // The gathered value is masked to the smallest whole-byte width that holds Resolution
        // bits, then shifted right by the unused low bits. For example, Resolution 12 gathers 0xAB
        // and 0xC0, so k = 0xABC0; masking to 16 bits and shifting by 4 gives 0xABC. Resolution 0
        // shifts by 8 and yields 0. Above 32 no branch applies, and k is returned as gathered.
        if (inst.Resolution <= 8) {
            k = (k & 0xFFUL) >> (8 - inst.Resolution);
        } else if (inst.Resolution <= 16) {
            k = (k & 0xFFFFUL) >> (16 - inst.Resolution);
        } else if (inst.Resolution <= 24) {
            k = (k & 0xFFFFFFUL) >> (24 - inst.Resolution);
        } else if (inst.Resolution <= 32) {
            k = (k & 0xFFFFFFFFUL) >> (32 - inst.Resolution);
        }
        return k;
    }

    /// <summary>
    /// Reads one instance's general settings in a fixed order, ending with the current input value
    /// and the feature-type list. hasdownloaded is cleared first and set only after Features is
    /// stored, so an early return on cancel leaves it false.
    /// </summary>
    public bool loadDALI103Instance(
                        DALIChannelControl chnl,
                        DALI103InputInstance inst, ref bool cancel) {
        DALIAddress saddr = inst.OwnerDevice.ShortAddress;
        inst.hasdownloaded      = false;
        inst.Status             = (ushort)chnl.CtrlInstance.GetInstanceStatus(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.Type               = (ushort)chnl.CtrlInstance.getInstanceType(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        // Resolution is always re-read here, so the input-value read below skips its own
        // resolution query unless this one gave 0.
        inst.Resolution         = (ushort)chnl.CtrlInstance.getInstanceResolution(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.PrimaryGroup       = (ushort)chnl.CtrlInstance.getInstancePrimaryGroup(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.Group1             = (ushort)chnl.CtrlInstance.getInstanceGroup1(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.Group2             = (ushort)chnl.CtrlInstance.getInstanceGroup2(saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.Priority           = (ushort)chnl.CtrlInstance.getInstanceEventPriority (saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        inst.EventScheme        = (ushort)chnl.CtrlInstance.getInstanceEventScheme (saddr, inst.InstanceSequence);
        if ( cancel )
            return false;

        // The event filter is built from up to three bytes. Bits 0-7 always come from the first
        // filter query; bits 8-15 and 16-23 are queried only for TYPE_ALL or types numbered above
        // TYPE_LIGHT_SENSOR. A negative reply counts as 0, and if the middle byte fails the top
        // byte is not queried. For example, replies 0x05 and 0x01 with a failed third give
        // EventFilter 0x000105.
        int c       = 0;
        int d       = 0;
        int e       = 0;
        c           = chnl.CtrlInstance.getInstanceFilter07 (saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        if (c < 0)  c = 0;
        if (inst.Type == (int)DALI103Types.TYPE_ALL ||
            inst.Type > (int)DALI103Types.TYPE_LIGHT_SENSOR) {
            d       = chnl.CtrlInstance.getInstanceFilter815 (saddr, inst.InstanceSequence);
            if ( cancel )
                return false;
            if (d < 0) {
                d   = 0;
            } else {
                e = chnl.CtrlInstance.getInstanceFilter1623 (saddr, inst.InstanceSequence);
                if ( cancel )
                    return false;
                if (e < 0) e = 0;
            }
        }
        inst.EventFilter = (uint)(c & 0xFF) |
                           ((uint)(d & 0xFF) <<  8) |
                           ((uint)(e & 0xFF) << 16);

        // Fills inst.Value using the Resolution read above. Its false result on cancel is caught
        // by the cancel test that follows.
        loadDALI103InstanceInputValue(chnl, inst, ref cancel);
        if ( cancel )
            return false;

        // A first reply from 0 to 0xFD is stored as the only feature. A reply of exactly 0xFF
        // switches to repeated next-feature queries, collecting each answer until one is negative
        // or 0xFE or higher. A first reply of 0xFE or a negative one gives an empty list. Cancel
        // is not tested inside that loop.
        List<ushort>    tmpList = new List<ushort>();
        c = chnl.CtrlInstance.getInstanceFeatureType (saddr, inst.InstanceSequence);
        if ( cancel )
            return false;
        if (c >= 0 && c < 0xFE) {
            tmpList.Add((ushort)c);
        } else if (c == 0xFF) {
            c = chnl.CtrlInstance.getInstanceNextFeatureType (saddr, inst.InstanceSequence);
            while (c >= 0 && c < 0xFE) {
                tmpList.Add((ushort)c);
                c = chnl.CtrlInstance.getInstanceNextFeatureType (saddr, inst.InstanceSequence);
            }
        }
        inst.Features = tmpList.ToArray();
        inst.hasdownloaded      = true;
        return true;
    }

    /// <summary>
    /// The input-device counterpart of loadAllDALI102Banks. It sizes the list the same way from the
    /// byte read with arguments 0 and 0x02 and returns false on a negative answer, but it reads
    /// every bank with no skipping rule and runs no EMS check afterwards.
    /// </summary>
    public bool loadAllDALI103Banks(
                        DALIChannelControl chnl,
                        DALI103Inputs dev, util.ProcessStatusControl? psc, ref bool cancel,
                        String msgForm = "Input Device #%1%, Load Banks: #%2%/%3%") {
        int maxBankNo = chnl.CtrlInput.readBankMemoryByte(dev.ShortAddress, 0, 0x02);
        if ( cancel )
            return false;
        if (maxBankNo < 0)
            return false;
        maxBankNo++;
        while (maxBankNo > dev.Banks.Count) {
            dev.Banks.Add(new DALI10xMemoryBank());
        }
        while (maxBankNo < dev.Banks.Count) {
            dev.Banks.RemoveAt(dev.Banks.Count - 1);
        }
        for (int i = 0; i < dev.Banks.Count; i++) {
            if ( cancel )
                return false;
            if (psc != null) {
                String dispText =
                       msgForm.Replace("%1%", (((char)(0x41 + dev.ChannelID)).ToString())
                                            + dev.ShortAddress.Address)
                              .Replace("%2%", i.ToString())
                              .Replace("%3%", dev.Banks.Count.ToString());
                psc.setMessage(dispText);
            }
            dev.Banks[i].Memory.Clear();
            dev.Banks[i].Memory.AddRange(chnl.CtrlInput.readWholeBank(dev.ShortAddress, i, 0xFF));
        }
        return true;
    }

    /// <summary>
    /// Grows dev.Banks until index bankno exists and replaces only that bank's bytes. The other
    /// banks, and any entries beyond bankno, are left as they are.
    /// </summary>
    public bool loadDALI103Banks(
                        DALIChannelControl chnl,
                        DALI103Inputs dev, int bankno, ref bool cancel) {
        while (bankno + 1 > dev.Banks.Count) {
            dev.Banks.Add(new DALI10xMemoryBank());
        }
        dev.Banks[bankno].Memory.Clear();
        dev.Banks[bankno].Memory.AddRange(chnl.CtrlInput.readWholeBank(dev.ShortAddress, bankno, 0xFF));
        return true;
    }

    /// <summary>
    /// Writes the device-level settings held in actDevice back to the device: operation mode,
    /// groups, the power-cycle notifier, the application controller and, when present, the feedback
    /// settings. Cancel is tested between the first four steps only; once the feedback block
    /// starts, it runs to the end. Nothing is returned, so a caller learns of a stop only through
    /// the cancel flag.
    /// </summary>
    public void uploadDALI103Device(DALIChannelControl chn,
                                        DALI103Inputs actDevice, ref bool cancel,
                                        bool uploadAll = false) {
        DALIAddress saddr = actDevice.ShortAddress;

        chn.CtrlInput.setDeviceOperationMode(saddr, actDevice.OperationMode);
        if ( cancel )
            return;

        chn.CtrlInput.setGroups(saddr, actDevice.Groups);
        if ( cancel )
            return;

        if (actDevice.PowerNotificationOn) {
            chn.CtrlInput.enablePowerCycleNotifier(saddr);
        } else {
            chn.CtrlInput.disablePowerCycleNotifier(saddr);
        }
        if ( cancel )
            return;
        // The application-controller write follows the cached actDevice.Status.ApplicationActive
        // flag. The device is therefore set to match the last status that was read, unless that
        // flag was changed afterwards.
        if (actDevice.Status.ApplicationActive) {
            chn.CtrlInput.enableAppController(saddr);
        } else {
            chn.CtrlInput.disableAppController(saddr);
        }
        if ( cancel )
            return;
        // uploadAll forces every feedback write, whether or not the device reported the feedback
        // feature or the matching capability bit. Without it, each write needs its capability
        // bits; brightness, for example, needs both CAPABLE_VISUAL and CAPABLE_BRIGHTNESS. Every
        // write uses DALIINST_FEATURE_TODEVICE as the instance argument.
        if (actDevice.hasFeature(DALI103Features.FEEDBACK_TYPE) || uploadAll) {
            int     DALIAddr = DALI103Features.DALIINST_FEATURE_TODEVICE;
            DALI103Feedback temp1
                                  = actDevice.Feedback;
            chn.CtrlFeature.setFeabackActivateness (saddr,
                        DALIAddr, temp1.Activated);
            if ((temp1.Capability & DALI103Feedback.CAPABLE_VISUAL) != 0 || uploadAll) {
                if ((temp1.Capability & DALI103Feedback.CAPABLE_BRIGHTNESS) != 0 || uploadAll) {
                    chn.CtrlFeature.setFeedbackActiveBrightness (saddr,
                        DALIAddr, temp1.ActiveBrightness);
                    chn.CtrlFeature.setFeedbackInactiveBrightness (saddr,
                        DALIAddr, temp1.InactiveBrightness);
                }
                if ((temp1.Capability & DALI103Feedback.CAPABLE_COLOR) != 0 || uploadAll) {
                    chn.CtrlFeature.setFeedbackActiveColor (saddr,
                        DALIAddr, temp1.ActiveColor);
                    chn.CtrlFeature.setFeedbackInactiveColor (saddr,
                        DALIAddr, temp1.InactiveColor);
                }
            }
            if ((temp1.Capability & DALI103Feedback.CAPABLE_AUDIO) != 0 || uploadAll) {
                if ((temp1.Capability & DALI103Feedback.CAPABLE_PITCH) !=  0 || uploadAll) {
                    chn.CtrlFeature.setFeedbackSoundPitch (saddr,
                        DALIAddr, temp1.ActivePitch);
                }
                if ((temp1.Capability & DALI103Feedback.CAPABLE_VOLUME) != 0 || uploadAll) {
                    chn.CtrlFeature.setFeedbackSoundVolume (saddr,
                        DALIAddr, temp1.ActiveVolume);
                }
            }
            // Timing is written whenever the feedback block runs, with no capability test.
            chn.CtrlFeature.setFeedbackTiming (saddr,
                        DALIAddr, temp1.Timing);
        }
    }

    /// <summary>
    /// Writes one instance's settings back. Groups, event scheme and enable state are sent for
    /// every type, then a type-specific set, then the feedback settings. It returns false as soon
    /// as cancel is seen between writes; writes already sent stay in effect on the device.
    /// </summary>
    public bool uploadDALI103Instance(DALIChannelControl chn,
                            DALI103InputInstance dinst,
                            ref bool cancel,
                            bool uploadFDBK = false) {
        DALIAddress saddr   = dinst.OwnerDevice.ShortAddress;
        int         iinst   = dinst.InstanceSequence;

        chn.CtrlInstance.setInstancePrimaryGroup (saddr,
                iinst, dinst.PrimaryGroup);
        if ( cancel )
            return false;
        chn.CtrlInstance.setInstanceGroup1 (saddr,
                iinst, dinst.Group1);
        if ( cancel )
            return false;
        chn.CtrlInstance.setInstanceGroup2 (saddr,
                iinst, dinst.Group2);
        if ( cancel )
            return false;
        chn.CtrlInstance.setInstanceEventScheme (saddr,
                iinst, dinst.EventScheme);
        if ( cancel )
            return false;
        chn.CtrlInstance.setInstanceEnableness (saddr,
                iinst, dinst.isEnabled());
        if ( cancel )
            return false;

        // TYPE_ALL sends the whole EventFilter with the long write. The push-button, absolute,
        // occupancy and light types send it with the byte write, and the general-sensor type sends
        // no filter.
        if (dinst.Type == (int)DALI103Types.TYPE_ALL) {
            chn.CtrlInstance.setInstanceEventFilterLong (saddr,
                    iinst, dinst.EventFilter);
            if ( cancel )
                return false;
        }
        if (dinst.Type == (int)DALI103Types.TYPE_PUSHBUTTON) {
            chn.CtrlInstance.setInstanceEventFilterByte (saddr,
                    iinst, dinst.EventFilter);
            if ( cancel )
                return false;
            // Four push-button timers are written: double, repeat, short and stuck, each followed
            // by a cancel test.
            chn.CtrlInstance.setPushButtonDoubleTimer (saddr,
                    iinst, dinst.PushButtonDoubleTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setPushButtonRepeatTimer (saddr,
                    iinst, dinst.PushButtonRepeatTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setPushButtonShortTimer (saddr,
                    iinst, dinst.PushButtonShortTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setPushButtonStuckTimer (saddr,
                    iinst, dinst.PushButtonStuckTimer);
            if ( cancel )
                return false;
        }
        if (dinst.Type == (int)DALI103Types.TYPE_ABSOLUTE) {
            chn.CtrlInstance.setInstanceEventFilterByte (saddr,
                    iinst, dinst.EventFilter);
            if ( cancel )
                return false;
            chn.CtrlInstance.setAbsoluteReportTimer (saddr,
                    iinst, dinst.AbsoluteReportTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setAbsoluteDeadTimer (saddr,
                    iinst, dinst.AbsoluteDeadTimer);
            if ( cancel )
                return false;
        }
        if (dinst.Type == (int)DALI103Types.TYPE_OCCUPANCY_SENSOR) {
            chn.CtrlInstance.setInstanceEventFilterByte (saddr,
                    iinst, dinst.EventFilter);
            if ( cancel )
                return false;
            chn.CtrlInstance.setOccupanyDeadTimer (saddr,
                    iinst, dinst.OccupancyDeadTimer);
            if ( cancel )
                return false;
            if ( cancel )
                return false;
            chn.CtrlInstance.setOccupanyHoldTimer (saddr,
                    iinst, dinst.OccupancyHoldTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setOccupanyReportTimer (saddr,
                    iinst, dinst.OccupancyReportTimer);
            if ( cancel )
                return false;
            // Range and sensitivity are written only when the instance reports support through
            // isOccupancySupportRange and isOccupancySupportSensitive. The dead, hold and report
            // timers are always sent.
            if (dinst.isOccupancySupportRange()) {
                chn.CtrlInstance.setOccupanyDetectRange (saddr,
                        iinst, dinst.OccupancyDetectRange);
            }
            if ( cancel )
                return false;
            if (dinst.isOccupancySupportSensitive()) {
                chn.CtrlInstance.setOccupanySensitive (saddr,
                        iinst, dinst.OccupancySensitivity);
            }
            if ( cancel )
                return false;
        }
        if (dinst.Type == (int)DALI103Types.TYPE_LIGHT_SENSOR) {
            chn.CtrlInstance.setInstanceEventFilterByte (saddr,
                    iinst, dinst.EventFilter);
            if ( cancel )
                return false;
            chn.CtrlInstance.setLightDeadTimer (saddr,
                    iinst, dinst.LightDeadTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setLightReportTimer (saddr,
                    iinst, dinst.LightReportTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setLightHysteresis (saddr,
                    iinst, dinst.LightHysteresis);
            if ( cancel )
                return false;
            chn.CtrlInstance.setLightHysteresisMinimum (saddr,
                    iinst, dinst.LightHysteresisMin);
            if ( cancel )
                return false;
        }
        if (dinst.Type == (int)DALI103Types.TYPE_GENERAL_SENSOR) {
            chn.CtrlInstance.setGeneralAlarmReportTimer (saddr,
                    iinst, dinst.GeneralAlarmReportTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralHysteresis (saddr,
                    iinst, dinst.GeneralHysteresis);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralHysteresisMinimum (saddr,
                    iinst, dinst.GeneralHysteresisMin);
            if ( cancel )
                return false;
            // The magnitude and the alarm and hysteresis values are passed as int. When loaded by
            // loadDALI103InstanceTypeData, the alarm fields hold at most 24 bits, so the cast
            // keeps them non-negative.
            chn.CtrlInstance.setGeneralMagnitude (saddr,
                    iinst, (int)dinst.GeneralMagnitude);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralReportTimer (saddr,
                    iinst, dinst.GeneralReportTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralDeadTimer (saddr,
                    iinst, dinst.GeneralDeadTimer);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarmType (saddr,
                    iinst, dinst.GeneralAlarmType);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm0 (saddr,
                    iinst, (int)dinst.GeneralAlarm0);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm1 (saddr,
                    iinst, (int)dinst.GeneralAlarm1);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm2 (saddr,
                    iinst, (int)dinst.GeneralAlarm2);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm3 (saddr,
                    iinst, (int)dinst.GeneralAlarm3);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm0Hysteresis (saddr,
                    iinst, (int)dinst.GeneralAlarmHysteresis0);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm1Hysteresis (saddr,
                    iinst, (int)dinst.GeneralAlarmHysteresis1);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm2Hysteresis (saddr,
                    iinst, (int)dinst.GeneralAlarmHysteresis2);
            if ( cancel )
                return false;
            chn.CtrlInstance.setGeneralAlarm3Hysteresis (saddr,
                    iinst, (int)dinst.GeneralAlarmHysteresis3);
            if ( cancel )
                return false;
        }
        // Instance feedback is handled like the device upload, with the instance sequence as the
        // feature address and uploadFDBK as the force flag. It writes the active brightness,
        // active color, pitch and volume, each gated by the instance's support checks, with a
        // cancel test after each group.
        if (dinst.hasFeature(DALI103Features.FEEDBACK_TYPE) || uploadFDBK) {
            chn.CtrlFeature.setFeabackActivateness (saddr,
                        iinst, dinst.Feedback.Activated);
            if ( cancel )
                return false;
            if (dinst.isFeedbackSupportVisual() || uploadFDBK) {
                if (dinst.isFeedbackSupportBrightness() || uploadFDBK) {
                    chn.CtrlFeature.setFeedbackActiveBrightness (saddr,
                        iinst, dinst.Feedback.ActiveBrightness);
                }
                if ( cancel )
                    return false;
                if (dinst.isFeedbackSupportColor() || uploadFDBK) {
                    chn.CtrlFeature.setFeedbackActiveColor (saddr,
                        iinst, dinst.Feedback.ActiveColor);
                }
                if ( cancel )
                    return false;
            }
            if (dinst.isFeedbackSupportAudio() || uploadFDBK) {
                if (dinst.isFeedbackSupportPitch() || uploadFDBK) {
                    chn.CtrlFeature.setFeedbackSoundPitch (saddr,
                        iinst, dinst.Feedback.ActivePitch);
                }
                if ( cancel )
                    return false;
                if (dinst.isFeedbackSupportVolume() || uploadFDBK) {
                    chn.CtrlFeature.setFeedbackSoundVolume (saddr,
                        iinst, dinst.Feedback.ActiveVolume);
                }
                if ( cancel )
                    return false;
            }
            // Timing is written for any instance that has the feedback feature, or when uploadFDBK
            // is set, with no capability test.
            chn.CtrlFeature.setFeedbackTiming (saddr,
                        iinst, dinst.Feedback.Timing);
        }
        return true;
    }
}
