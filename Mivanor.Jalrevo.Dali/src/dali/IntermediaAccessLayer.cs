namespace mivanor.jalrevo.dali;

using System;
using System.Collections.Generic;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.objs;
using static mivanor.jalrevo.dali.api.APIMivanorGateway;


/// <summary>
/// Contract for building and sending raw DALI frames to the gateway. Each send returns a UInt32
/// serial number that can later be handed to checkResponse to collect the reply.
/// </summary>
public interface IntermediaDALIControlLayer
{



	/// <summary>
	/// DALI 102 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	/// <param name="DALI102Target">
	/// 0~63 表示短地址
	/// 64~127 表示分组地址
	/// 128 | code 表示分组Code
	/// </param>
	/// <param name="DALI102Command">DALI 102 调光命令码</param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <param name="repeattimes">重复次数，当此值为0时，无重复</param>
	/// <returns></returns>
	UInt32 sendDALI102Command(UInt16 channel, Byte DALI102Target, Byte DALI102Command, Int16 priorty = 2, Int16 repeattimes = 0);



	/// <summary>
	/// DALI 102 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	/// <param name="DALI102Target">
	/// 0~63 表示短地址
	/// 64~127 表示分组地址
	/// 128 | code 表示分组Code
	/// </param>
	/// <param name="DALI102Command">DALI 102 调光命令码</param>
	/// <param name="twice">DALI 命令是否要发送两次</param>
	/// <param name="DTR0">0~FF [0~255]</param>
	/// <param name="DTR1">0~FF [0~255]</param>
	/// <param name="DTR2">0~FF [0~255]</param>
	/// <param name="queryDTR0">回读DTR0</param>
	/// <param name="queryDTR1">回读DTR1</param>
	/// <param name="queryDTR2">回读DTR2</param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <returns></returns>
	UInt32 sendDALI102CommandWithDTRs(UInt16 channel, Byte DALI102Target, Byte DALI102Command,
		bool twice = false, Int16 DTR0 = -1, Int16 DTR1 = -1, Int16 DTR2 = -1,
		bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
		Int16 priorty = 2);

	/// <summary>
	/// DALI 102 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	///<param name="DeviceType">DALI驱动的DeviceType </param>
	/// <param name="DALI102Target">
	/// 0~63 表示短地址
	/// 64~127 表示分组地址
	/// 128 | code 表示分组Code
	/// </param>
	/// <param name="DALI102Command">DALI 102 调光命令码</param>
	/// <param name="twice">DALI 命令是否要发送两次</param>
	/// <param name="DTR0">0~FF [0~255]</param>
	/// <param name="DTR1">0~FF [0~255]</param>
	/// <param name="DTR2">0~FF [0~255]</param>
	/// <param name="queryDTR0">回读DTR0</param>
	/// <param name="queryDTR1">回读DTR1</param>
	/// <param name="queryDTR2">回读DTR2</param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <returns></returns>
	UInt32 sendDALI102DeviceTypeCommandWithDTRs(UInt16 channel, Byte DeviceType, Byte DALI102Target, Byte DALI102Command,
		bool twice = false, Int16 DTR0 = -1, Int16 DTR1 = -1, Int16 DTR2 = -1,
		bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
		Int16 priorty = 2);


	/// <summary>
	/// DALI 103 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	/// <param name="DALI103Target">
	/// 0~63 表示短地址
	/// 64~127 表示分组地址
	/// 128 | code 表示分组Code
	/// </param>
	/// <param name="DALI103OpCode">command code / operation code for DT8</param>
	/// <param name="DALI103Command">Channel 0 or Command DT8</param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <param name="repeattimes">重复次数，当此值为0时，无重复</param>
	/// <returns></returns>
	UInt32 sendDALI103Command(UInt16 channel, Byte DALI103Target, Byte DALI103OpCode, Byte DALI103Command, Int16 priorty = 2, Int16 repeattimes = 0);


	/// <summary>
	/// DALI 103 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	/// <param name="DALI103Target">
	/// 0~63 表示短地址
	/// 64~127 表示分组地址
	/// 128 | code 表示分组Code
	/// </param>
	/// <param name="DALI103OpCode">command code / operation code for DT8</param>
	/// <param name="DALI103Command">Channel 0 or Command DT8</param>
	/// <param name="twice">DALI 命令是否要发送两次</param>
	/// <param name="DTR0">0~FF [0~255]</param>
	/// <param name="DTR1">0~FF [0~255]</param>
	/// <param name="DTR2">0~FF [0~255]</param>
	/// <param name="queryDTR0">回读DTR0</param>
	/// <param name="queryDTR1">回读DTR1</param>
	/// <param name="queryDTR2">回读DTR2</param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <returns></returns>
	UInt32 sendDALI103CommandWithDTRs(UInt16 channel, Byte DALI103Target,
		Byte DALI103OpCode, Byte DALI103Command,
		bool twice = false, Int16 DTR0 = -1, Int16 DTR1 = -1, Int16 DTR2 = -1,
		bool queryDTR0 = false, bool queryDTR1 = false, bool queryDTR2 = false,
		Int16 priorty = 2);

	/// <summary>
	/// Send DALI 102 specific Bank data reading command .. with DTRs
	/// </summary>
	/// <param name="channel"></param>
	/// <param name="DALI102Target"></param>
	/// <param name="bank"></param>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <param name="priorty"></param>
	/// <returns></returns>
	UInt32 sendDALI102ReadBank(UInt16 channel,
		Byte DALI102Target,
		Int32 bank, Int32 start, Int32 end,
		short priorty = 2);


	/// <summary>
	/// Send DALI 102 Whole Bank data reading command .. with DTRs
	/// </summary>
	/// <param name="channel"></param>
	/// <param name="DALI102Target"></param>
	/// <param name="bank"></param>
	/// <param name="priorty"></param>
	/// <returns></returns>
	UInt32 sendDALI102ReadWholeBank(UInt16 channel,
		Byte DALI102Target,
		Int32 bank,
		Int16 priorty = 2);

	/// <summary>
	/// Send DALI 103 specific Bank data reading command .. with DTRs
	/// </summary>
	/// <param name="channel"></param>
	/// <param name="DALI102Target"></param>
	/// <param name="bank"></param>
	/// <param name="start"></param>
	/// <param name="end"></param>
	/// <param name="priorty"></param>
	/// <returns></returns>
	UInt32 sendDALI103ReadBank(UInt16 channel,
		Byte DALI102Target,
		Int32 bank, Int32 start, Int32 end,
		Int16 priorty = 2);


	/// <summary>
	/// Send DALI 103 Whole Bank data reading command .. with DTRs
	/// </summary>
	/// <param name="channel"></param>
	/// <param name="DALI102Target"></param>
	/// <param name="bank"></param>
	/// <param name="priorty"></param>
	/// <returns></returns>
	UInt32 sendDALI103ReadWholeBank(UInt16 channel,
		Byte DALI102Target,
		Int32 bank,
		Int16 priorty = 2);


	/// <summary>
	/// DALI 105 命令下达指令
	/// </summary>
	/// <param name="channel">0 ~ 3</param>
	/// <param name="Op1"></param>
	/// <param name="Op2"></param>
	/// <param name="Op3"></param>
	/// <param name="Op4"></param>
	/// <param name="priorty">命令的优先权，0 - 数字越大，优先权越高</param>
	/// <param name="repeattimes">重复次数，当此值为0时，无重复</param>
	/// <returns></returns>
	UInt32 sendDALI105Command(UInt16 channel, Byte Op1, Byte Op2, Byte Op3, Byte Op4, Int16 priorty = 2, Int16 repeattimes = 0);

}

/// <summary>
/// Gateway-level operations that are separate from DALI bus traffic: device information and the
/// gateway's internal clock.
/// </summary>
public interface IntermediaGatewayControlLayer
{
	/// <summary>
	/// Read the device information from the Device
	/// </summary>
	/// <param name="devInfo"></param>
	/// <returns></returns>
	bool readDeviceInformation(ControlDeviceInformation devInfo);

	/// <summary>
	/// Companion to readDeviceInformation; it fills the same ControlDeviceInformation object passed
	/// in rather than returning a new one.
	/// </summary>
	bool readDeviceOpenInformation(ControlDeviceInformation devInfo);

	/// <summary>
	/// Device Clock : the internal clock in the gateway
	/// </summary>
	DeviceClock getDeviceClock();

	/// <summary>
	/// Device Clock : set the Device clock. "true" if success "false" if encounter networking problem
	/// </summary>
	/// <param name="clk"></param>
	/// <returns></returns>
	bool setDeviceClock(DeviceClock clk);
}


/// <summary>
/// Full transport contract: connection state, sign-in, event listeners and raw code sending, on top
/// of the DALI command layer. Callers match each send's returned serial number with checkResponse.
/// </summary>
public interface IntermediaAccessLayer : IntermediaDALIControlLayer
{

	/// <summary>
	/// Serial number as a UInt32, the same type the send methods return.
	/// </summary>
	UInt32 getSerialNumber();


	/// <summary>
	/// The offline flag is kept apart from isConnected, so a connection can exist while the layer
	/// is marked offline.
	/// </summary>
	bool isOffline();
	/// <summary>
	/// setOffline and setOnline only switch that flag; the connection itself is torn down by
	/// closeConnection.
	/// </summary>
	void setOffline();
	void setOnline();
	void closeConnection();
	bool isConnected();

	/// <summary>
	/// Sign-in may be needed when sendTest reports LOGIN_REQUIRED.
	/// </summary>
	bool signIn(String username, String password);

	/// <summary>
	/// Listeners registered here are the ones called by eventNotifier_NotifyListeners.
	/// </summary>
	void registerNotifyListeners(DALIEventListener listener);
	void unregisterNotifyListeners(DALIEventListener listener);
	/// <summary>
	/// Two separate steps: checkEvents polls for pending gateway events, NotifyListeners passes
	/// them on to the listeners.
	/// </summary>
	void eventNotifier_NotifyListeners();
	void eventNotifier_checkEvents();
	/// <summary>
	/// Attaches the gateway object this layer talks to; it should be set before any send is made.
	/// </summary>
	void setMivanorGateway(MivanorGateway gw);

	/// <summary>
	///  发送00 FF FF 23 码
	/// </summary>
	/// <param name="channel">0 ~ 0xF</param>
	/// <param name="barys">00 FF FF 23 and additional code</param>
	/// <returns></returns>
	UInt32 sendCodes(UInt16 channel, List<Byte> barys);


	/// <summary>
	///  发送00 FF FF 23 码
	/// </summary>
	/// <param name="channel">0 ~ 0xF</param>
	/// <param name="barys">00 FF FF 23 and additional code</param>
	/// <returns></returns>
	UInt32 sendCodes(UInt16 channel, Byte[] barys);

	/// <summary>
	/// Check DALI Gateway response
	/// </summary>
	/// <param name="channel"></param>
	/// <param name="serialnumber"></param>
	/// <param name="data"></param>
	/// <param name="time"></param>
	/// <param name="timeout"></param>
	/// <returns></returns>
	bool checkResponse(int channel, UInt32 serialnumber, out Byte[] data, out DateTime time, int timeout = 1000);


	/// <summary>
	/// Sending a test signal to DALI gateway 
	/// </summary>
	/// <param name="timeout"></param>
	/// <returns></returns>
	TestConnectionResult sendTest(int timeout = 600);

	/// <summary>
	/// Clears buffered data, so replies not yet collected with checkResponse may be lost.
	/// </summary>
	void clearBuffers();

	/// <summary>
	/// 停止 所有正在运行的命令
	/// </summary>
	/// <param name="channel"></param>
	/// <returns></returns>
	UInt32 stopAllRunningCommands(UInt16 channel);


	/// <summary>
	/// Capability queries; callers should check them before using Mivanor-specific addressing or
	/// smart-engine features.
	/// </summary>
	bool supportMivanorAddressing();
	bool supportMivanorSmartEngine();

	/// <summary>
	/// Time of the most recent write to the gateway.
	/// </summary>
	DateTime getLastWriteTime();
}
