/*
 * Issues the smart-trigger group of commands (op type 4) through a server connection. Each method
 * builds a LORBETOR3CMD with a random serial, an opcode from the constants here and, where needed,
 * a 4-byte little-endian argument, then blocks on server.sendCMDAndWaitReply. A reply is decoded
 * only if it is non-null, has status FUNC_STATE_OK_WITH_REPLY and has enough content bytes.
 * Otherwise the method returns 0, null or false. The trigger getters choose a LORBETOR3Trigger
 * subclass from the reply's type byte before decoding.
 */
using System;
namespace mivanor.jalrevo.implement.v3old;

public class LORBETOR3SmartTriggerSubCtrl
{
	/// <summary>
	/// This op type is shared by every command in this class; the other constants are opcodes
	/// within it.
	/// </summary>
	public static readonly uint FUNC_TYPE_SMART_TRIGGER = 4u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_GET_SIZE = 0u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_SET_SIZE = 1u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_GET_TRIGGER = 2u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_SET_TRIGGER = 3u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_RELOAD_SETTING = 4u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_GET_BUFFER_SIZE = 5u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_PAUSE_BY_TIME = 6u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_PAUSE_BY_CONNECTION = 7u;

	public static readonly uint FUNC_TYPE_SMART_TRIGGER_GET_ACTIVE_TRIGGER = 8u;

	/// <summary>
	/// Every request goes through this server's random generator and its send-and-wait call.
	/// </summary>
	private LORBETOR3Server server;

	public LORBETOR3SmartTriggerSubCtrl(LORBETOR3Server sv)
	{
		server = sv;
	}

	/// <summary>
	/// Returns 0 both when the device reports 0 and on any failure, so a caller cannot tell the two
	/// apart.
	/// </summary>
	public uint getMaxTriggerSize()
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		// Random.Next returns a non-negative int; the ushort cast keeps its low 16 bits.
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_GET_SIZE;
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 4)
		{
			return reply.asInt(0);
		}
		return 0u;
	}

	/// <summary>
	/// Sends the requested size and returns the uint read from the reply's first four bytes, or 0
	/// on failure.
	/// </summary>
	public uint reallocatMaxTriggerSize(uint newsize)
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_SET_SIZE;
		cmd.Content = new byte[4];
		cmd.setUINTContent(0, newsize);
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 4)
		{
			return reply.asInt(0);
		}
		return 0u;
	}

	/// <summary>
	/// The reply must hold at least 24 bytes before it is decoded as a trigger.
	/// </summary>
	public LORBETOR3Trigger getTrigger(uint sceneID)
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_GET_TRIGGER;
		cmd.Content = new byte[4];
		cmd.setUINTContent(0, sceneID);
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 24)
		{
			// This first instance is replaced in every branch below.
			LORBETOR3Trigger trigger = new LORBETOR3Trigger();
			// Byte 1 of the reply is the trigger type and picks the subclass; unknown types fall
			// back to the plain LORBETOR3Trigger.
			if (reply.Content[1] == LORBETOR3Trigger.TYPE_IMMEDIATELY)
			{
				trigger = new LORBETOR3TriggerImmediately();
			}
			else if (reply.Content[1] == LORBETOR3Trigger.TYPE_DALI)
			{
				trigger = new LORBETOR3TriggerDALICMD();
			}
			else if (reply.Content[1] == LORBETOR3Trigger.TYPE_TIME)
			{
				trigger = new LORBETOR3TriggerTimer();
			}
			else
			{
				trigger = new LORBETOR3Trigger();
			}
			// TriggerID is assigned after decoding, so the returned trigger always carries the
			// requested sceneID.
			trigger.CopyFromChars(reply.Content, 0);
			trigger.TriggerID = sceneID;
			return trigger;
		}
		return null;
	}

	public LORBETOR3Trigger setTrigger(uint sceneID, LORBETOR3Trigger agt)
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_SET_TRIGGER;
		// The layout is 4 bytes of sceneID, then the trigger's own encoding starting at offset 4,
		// which leaves it 24 bytes.
		cmd.Content = new byte[28];
		cmd.setUINTContent(0, sceneID);
		agt.CopyToChars(cmd.Content, 4);
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 24)
		{
			// The reply is decoded as a plain LORBETOR3Trigger whatever its type byte says: byte 0 is
			// State, byte 1 is Type, parameters start at byte 2.
			LORBETOR3Trigger trigger = new LORBETOR3Trigger();
			trigger.State = reply.Content[0];
			trigger.Type = reply.Content[1];
			for (int i = 0; i < trigger.Parameters.Length; i++)
			{
				trigger.Parameters[i] = reply.Content[i + 2];
			}
			return trigger;
		}
		return null;
	}

	/// <summary>
	/// Succeeds on an OK status alone; no reply content is read.
	/// </summary>
	public bool reloadTriggers()
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_RELOAD_SETTING;
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// As with getMaxTriggerSize, 0 stands for both an empty result and a failure.
	/// </summary>
	public uint getActiveBufferSize()
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_GET_BUFFER_SIZE;
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 4)
		{
			return reply.asInt(0);
		}
		return 0u;
	}

	/// <summary>
	/// Decodes the reply exactly as getTrigger does, but sends opcode GET_ACTIVE_TRIGGER instead.
	/// </summary>
	public LORBETOR3Trigger getActiveTrigger(uint sceneID)
	{
		LORBETOR3CMD cmd = new LORBETOR3CMD();
		cmd.SerialNo = (ushort)server.random.Next();
		cmd.OpCodeType = (ushort)FUNC_TYPE_SMART_TRIGGER;
		cmd.OpCode = (ushort)FUNC_TYPE_SMART_TRIGGER_GET_ACTIVE_TRIGGER;
		cmd.Content = new byte[4];
		cmd.setUINTContent(0, sceneID);
		LORBETOR3ReplyData reply = server.sendCMDAndWaitReply(cmd);
		if (reply != null && reply.ResponseStatus == (ushort)LORBETOR3ReplyData.FUNC_STATE_OK_WITH_REPLY && reply.Content.Length >= 24)
		{
			LORBETOR3Trigger trigger = new LORBETOR3Trigger();
			if (reply.Content[1] == LORBETOR3Trigger.TYPE_IMMEDIATELY)
			{
				trigger = new LORBETOR3TriggerImmediately();
			}
			else if (reply.Content[1] == LORBETOR3Trigger.TYPE_DALI)
			{
				trigger = new LORBETOR3TriggerDALICMD();
			}
			else if (reply.Content[1] == LORBETOR3Trigger.TYPE_TIME)
			{
				trigger = new LORBETOR3TriggerTimer();
			}
			else
			{
				trigger = new LORBETOR3Trigger();
			}
			trigger.CopyFromChars(reply.Content, 0);
			trigger.TriggerID = sceneID;
			return trigger;
		}
		return null;
	}
}
