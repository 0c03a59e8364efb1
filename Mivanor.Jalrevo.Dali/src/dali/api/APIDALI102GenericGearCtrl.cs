/*
 * Declares the DALI 102 control-gear operations, each taking a DALIAddress for the target. Level
 * commands and setters return a bool, status and configuration queries return typed values, and
 * memory banks are read or written by bank number and location. The first member, directCommand,
 * sends raw opcodes and returns an AccessReply instead of a bool.
 */
namespace mivanor.jalrevo.dali.api;

using System;
using mivanor.jalrevo.dali.objs;



/// <summary>
/// DALI 102 interface
/// </summary>
public interface APIDALI102GenericGearCtrl
{
	/// <summary>
	/// Direct command control
	/// Using APIMivanorGateway.OPCODE_XXX
	/// </summary>
	/// <param name="opcode1"></param>
	/// <param name="opcode2"></param>
	/// <param name="twice"></param>
	/// <returns></returns>
	AccessReply directCommand(Byte opcode1, Byte opcode2, bool twice);

	/// <summary>
	/// Level cannot be 255 and 0
	/// </summary>
	/// <param name="addr"></param>
	/// <param name="lv">0 ~ 254</param>
	/// <returns></returns>
	bool dimDirectly(DALIAddress addr, int lv);

	/// <summary>
	/// Make the gear off
	/// </summary>
	/// <param name="addr"></param>
	/// <returns></returns>
	bool turnOff(DALIAddress addr);

	bool dimUp(DALIAddress addr);

	bool dimDown(DALIAddress addr);


	bool stepUp(DALIAddress addr);

	bool stepDown(DALIAddress addr);

	bool recallMax(DALIAddress addr);

	bool recallMin(DALIAddress addr);

	bool stepDownTillOff(DALIAddress addr);

	bool stepUpAndOn(DALIAddress addr);

	bool recallLastActiveLevel(DALIAddress addr);

	/// <summary>
	/// 
	/// </summary>
	/// <param name="addr"></param>
	/// <param name="sceneNo">0~15</param>
	/// <returns></returns>
	bool recallScene(DALIAddress addr, int sceneNo);




	bool resetDevice(DALIAddress addr);

	bool savePersistData(DALIAddress addr);

	bool resetMemoryBank(DALIAddress addr, int bankNo);


	bool identifyDevice(DALIAddress addr);


	/// <summary>
	/// getDeviceStatus returns the whole status as one DALI102GearStatus object, while each
	/// isDevice query below answers a single condition as a bool.
	/// </summary>
	DALI102GearStatus getDeviceStatus(DALIAddress addr);
	bool isDeviceExist(DALIAddress addr);
	bool isDeviceLampError(DALIAddress addr);
	bool isDeviceLampOn(DALIAddress addr);
	bool isDeviceLimitError(DALIAddress addr);
	bool isDeviceAtReset(DALIAddress addr);
	bool isDeviceNoAddress(DALIAddress addr);
	bool isDeviceRepowered(DALIAddress addr);
	bool isDeviceGearError(DALIAddress addr);

	String getDeviceVersion(DALIAddress addr);
	Int32 getDeviceType(DALIAddress addr);
	Int32 getDevicePhysicalMinimumLevel(DALIAddress addr);
	Int32 getDeviceOperationMode(DALIAddress addr);
	Int16[] getDeviceLightSource(DALIAddress addr);
	Int32 getDeviceArcLevel(DALIAddress addr);
	Int32 getDeviceMaxLevel(DALIAddress addr);
	Int32 getDeviceMinLevel(DALIAddress addr);
	Int32 getDevicePowerOnLevel(DALIAddress addr);
	Int32 getDeviceSystemFailureLevel(DALIAddress addr);

	/// <summary>
	/// Fade time and fade rate come back together in a single Int32 rather than through two
	/// queries.
	/// </summary>
	Int32 getDeviceFadeTimeAndRate(DALIAddress addr);
	bool isDeviceAtVendorMode(DALIAddress addr);
	Int32 getDeviceNextType(DALIAddress addr);
	/// <summary>
	/// Unlike getDeviceNextType, which returns one Int32 per call, this returns every device type
	/// at once as an Int16 array.
	/// </summary>
	Int16[] getDeviceAllTypes(DALIAddress addr);
	String getDeviceExtendVersion(DALIAddress addr, Int32 devType);
	Int32 getDeviceExtendFadeTime(DALIAddress addr);
	Int32 getDeviceSceneLevelAt(DALIAddress addr, Int32 sceneNo);
	/// <summary>
	/// Returns the levels of all scenes in one array, whereas getDeviceSceneLevelAt takes a single
	/// scene number.
	/// </summary>
	Int16[] getDeviceAllSceneLevels(DALIAddress addr);
	Int32 getDeviceGroup0To7(DALIAddress addr);
	Int32 getDeviceGroup8To15(DALIAddress addr);
	/// <summary>
	/// Group membership can be read as two halves, groups 0 to 7 and 8 to 15, or through this one
	/// combined query.
	/// </summary>
	Int32 getDeviceGroups(DALIAddress addr);

	bool setOperationMode(DALIAddress addr, Int32 newMode);
	bool joinDeviceGroup(DALIAddress addr, Int32 group);
	bool leaveDeviceGroup(DALIAddress addr, Int32 group);
	bool setDeviceSceneLevel(DALIAddress addr, Int32 scene, Int32 lv);
	bool setFadeTime(DALIAddress addr, Int32 val);
	bool setFadeRate(DALIAddress addr, Int32 val);
	bool setExtFadeTime(DALIAddress addr, Int32 val);
	bool setMaxLevel(DALIAddress addr, Int32 val);
	bool setMinLevel(DALIAddress addr, Int32 val);
	bool setPowerOnLevel(DALIAddress addr, Int32 val);
	bool setSystemFailureLevel(DALIAddress addr, Int32 val);

	/// <summary>
	/// Both the current address and the replacement short address are passed as DALIAddress values.
	/// </summary>
	bool setDeviceNewShortAddress(DALIAddress addr, DALIAddress newAddr);

	Int32 readBankMemoryByte(DALIAddress addr, Int32 bankNo, Int32 dataLoc);

	/// <summary>
	/// The range is given as a start location dataLoc and a length len; def is 255 unless the
	/// caller passes another value.
	/// </summary>
	Byte[] readBankMemoryRange(DALIAddress addr, Int32 bankNo, Int32 dataLoc, Int32 len, Int32 def = 255);

	/// <summary>
	/// Also takes def, which again defaults to 255.
	/// </summary>
	Byte[] readWholeBank(DALIAddress addr, Int32 bankNo, Int32 def = 255);

	bool writeBankMemory(DALIAddress addr, Int32 bankNo, Int32 dataLoc, Int32 data);

	/// <summary>
	/// This overload writes a byte array starting at dataLoc, while the overload above writes one
	/// Int32 value.
	/// </summary>
	bool writeBankMemory(DALIAddress addr, Int32 bankNo, Int32 dataLoc, Byte[] data);
}
