/*
 * Groups the machine's code bytes, global and NVM variable lists, and thread list as plain public
 * fields with no behavior.
 */
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.smartengine.vmachine {
    public class MivanorVirtualMachine {
        public List<byte> Codes = new List<byte>();
        public List<uint> GlobalVariables = new List<uint>();
        public List<uint> NVMVariables = new List<uint>();
        public List<Object> Threads = new List<object>();
    }
}
