/*
 * Holds one scene's index, state, scene ID and variable list, and moves them through the
 * serializer. saveToStream writes each value under a fixed name ("Index", "State", "SceneID",
 * "VARS"), and loadFromTokenStream reads them back by those same names, so the two methods must
 * keep the names in step.
 */
using System.Collections.Generic;
using System.IO;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.util;
namespace mivanor.jalrevo.implement.v3old;

public class LORBETOR3ActiveSmartScene
{
	public uint Index;

	public uint State;

	public uint SceneID;

	public List<uint> SceneVariables = new List<uint>();

	public static readonly int STATUS_END = 0;

	public static readonly int STATUS_SETUP_RESOURCE = 1;

	public static readonly int STATUS_FETCH_NEXT_INSTRUCTION = 2;

	public static readonly int STATUS_EXECUTING = 0;

	public static readonly int STATUS_TIME_SYNC = 1024;

	public static readonly int STATUS_WAITING = 1280;

	public static readonly int STATUS_CLOSING = 32768;

	public void saveToStream(StreamWriter otBuf)
	{
		SerializeSaver.saveToStream(otBuf, "Index", Index.ToString(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "State", State.ToString(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "SceneID", SceneID.ToString(), addCommon: true);
		SerializeSaver.saveToStream(otBuf, "VARS", SceneVariables.ToArray());
	}

	public void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
	{
		// Each value is read as a ulong and cast to uint; in the default unchecked context only
		// the low 32 bits are kept.
		Index = (uint)tks.getSubTokenULongByName("Index");
		State = (uint)tks.getSubTokenULongByName("State");
		SceneID = (uint)tks.getSubTokenULongByName("SceneID");
		// The list is cleared first so a reload replaces the variables instead of appending. If
		// there is no VARS array (null), the list stays empty.
		SceneVariables.Clear();
		uint[] variables = tks.getSubTokenUINTArrayByName("VARS");
		if (variables != null)
		{
			SceneVariables.AddRange(variables);
		}
	}
}
