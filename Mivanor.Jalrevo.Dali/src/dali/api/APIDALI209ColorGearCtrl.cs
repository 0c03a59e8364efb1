namespace mivanor.jalrevo.dali.api;

using System;
using mivanor.jalrevo.dali.objs;


/// <summary>
/// DALI colour gear (DT8) queries and settings. The Temp prefix reads the temporary colour values,
/// the Report prefix reads the reported ones, and Current reads the live state.
/// </summary>
public interface APIDALI209ColorGearCtrl
{

	/// <summary>
	/// Return the result combining TC and XY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getTempColorType(DALIAddress addr);

	/// <summary>
	/// Retrieve from TC, all channel levels.
	/// Figure equivalent values for XY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int64 getTempRGBWAF(DALIAddress addr);

	/// <summary>
	/// Retrieve from TC, RGB only
	/// Figure equivalent values for XY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int64 getTempRGB(DALIAddress addr);

	/// <summary>
	/// Retrieve from TC, only Color Temperature
	/// No XY translation
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getTempColorTemperature(DALIAddress addr);

	/// <summary>
	/// TC 
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getTempXCoordinate(DALIAddress addr);

	/// <summary>
	/// TC 
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getTempYCoordinate(DALIAddress addr);



	/// <summary>
	/// pNo selects the primary channel number; the same numbering is used by every PrimN method.
	/// </summary>
	Int32 getTempPrimNDimLevel(DALIAddress addr, Int32 pNo);



	/// <summary>
	/// Return the result combining RC and RXY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getReportColorType(DALIAddress addr);

	/// <summary>
	/// Retrieve from RC, all channel levels.
	/// Figure equivalent values for RXY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int64 getReportRGBWAF(DALIAddress addr);

	/// <summary>
	/// Retrieve from RC, RGB only
	/// Figure equivalent values for RXY
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int64 getReportRGB(DALIAddress addr);

	/// <summary>
	/// Retrieve from RC, only Color Temperature
	/// No XY translation
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getReportColorTemperature(DALIAddress addr);

	/// <summary>
	/// RC 
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getReportXCoordinate(DALIAddress addr);

	/// <summary>
	/// RC 
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	Int32 getReportYCoordinate(DALIAddress addr);


	/// <summary>
	/// Reported level of primary pNo; the numbering matches getTempPrimNDimLevel.
	/// </summary>
	Int32 getReportPrimNDimLevel(DALIAddress addr, Int32 pNo);

	/// <summary>
	/// RGBWAF is packed into an Int64 because several 8-bit channel levels do not fit in an Int32.
	/// </summary>
	Int64 getCurrentRGBWAF(DALIAddress addr);
	Int64 getCurrentRGB(DALIAddress addr);
	Int32 getCurrentColorTemperature(DALIAddress addr);
	/// <summary>
	/// The Physical limits differ from the plain warmest and coolest values; setters exist for both
	/// pairs.
	/// </summary>
	Int32 getWarmestColorTemperature(DALIAddress addr);
	Int32 getPhysicalWarmestColorTemperature(DALIAddress addr);
	Int32 getCoolestColorTemperature(DALIAddress addr);
	Int32 getPhysicalCoolestColorTemperature(DALIAddress addr);
	Int32 getColorTemperatureIncrement(DALIAddress addr);

	Int32 getXCoordinate(DALIAddress addr);
	Int32 getYCoordinate(DALIAddress addr);
	Int32 getCurrentPrimNDimLevel(DALIAddress addr, Int32 pNo);
	Int32 getPrimN_TYValue(DALIAddress addr, Int32 pNo);
	Int32 getPrimN_XCoordinate(DALIAddress addr, Int32 pNo);
	Int32 getPrimN_YCoordinate(DALIAddress addr, Int32 pNo);


	/// <summary>
	/// chnl selects a single colour channel of the gear.
	/// </summary>
	Int32 getChannelColor(DALIAddress addr, Int32 chnl);

	DALI209ColorFeatureStatus getFeatureStatus(DALIAddress addr);
	DALI209ColorStatus getColorStatus(DALIAddress addr);
	DALI209ColorTypeFeature getColorTypeFeature(DALIAddress addr);

	/// <summary>
	/// Working color 
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	DALI209ColorRGBWAFControl getRGBWAFControl(DALIAddress addr);

	/// <summary>
	/// With activate set to false the value is only stored as temporary; activateChange must be
	/// called later to apply it.
	/// </summary>
	bool setRGBWAFControl(DALIAddress addr, DALI209ColorRGBWAFControl vl, bool activate = true);
	bool setColorRGBWAF(DALIAddress addr, Int64 rgbwaf, bool activate = true);
	bool setColorRGB(DALIAddress addr, Int64 rgbwaf, bool activate = true);
	bool setXYCoordinate(DALIAddress addr, Int32 xCoor, Int32 yCoor, bool activate = true);
	bool setColorTemperature(DALIAddress addr, Int32 ct, bool activate = true);

	/// <summary>
	/// These limit setters have no activate flag, so they take effect without a separate activation
	/// step.
	/// </summary>
	bool setWarmestColorTemperature(DALIAddress addr, Int32 ct);
	bool setCoolestColorTemperature(DALIAddress addr, Int32 ct);

	bool setPhysicalWarmestColorTemperature(DALIAddress addr, Int32 ct);
	bool setPhysicalCoolestColorTemperature(DALIAddress addr, Int32 ct);

	bool setColorTemperatureIncrement(DALIAddress addr, Int32 inx, bool activate = true);
	/// <summary>
	/// Unlike the colour setters, the PrimN setters take no activate flag.
	/// </summary>
	bool setPrimNDimLevel(DALIAddress addr, Int32 pNo, Int32 vl);

	bool setPrimNTYValue(DALIAddress addr, Int32 pNo, Int32 vl);
	bool setPrimNTXCoordinate(DALIAddress addr, Int32 pNo, Int32 xCoor, Int32 yCoor);

	/// <summary>
	/// Applies any temporary colour values that were set with activate set to false.
	/// </summary>
	bool activateChange(DALIAddress addr);

	bool startCalibration(DALIAddress addr);


	/// <summary>
	/// Set gear to the specific scene using 5 commands:
	///  (Set DTR to sceneID), Set Scene, Activate, Go To Scene(only when current active level is not same), Recall Last Active
	/// </summary>
	/// <param name="gr"></param>
	/// <param name="sceneID"></param>
	/// <returns></returns>
	bool setScene(DALI102Gear gr, Int32 sceneID);

};
