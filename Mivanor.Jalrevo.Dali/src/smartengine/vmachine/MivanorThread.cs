/*
 * Holds one thread's program counter, variable slots and byte code as public fields.
 */
using System.Collections.Generic;

namespace mivanor.jalrevo.smartengine.vmachine {
    public class MivanorThread {
        public int ProgramCounter = 0;
        public List<uint> Variables = new List<uint>();
        public List<byte> Code = new List<byte>();
    }
}
