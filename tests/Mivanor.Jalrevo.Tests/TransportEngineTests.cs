/*
 * These xUnit tests cover the scene-script compilers and the gateway connections. The V3 tests
 * split script lines into tokens with MacroCode_Syntex.tokenParser and compile them with
 * MacroCompiler into 16-byte instructions. They then read fields back through MicroInstruction.
 * The V4 tests pass whole scripts to SerialSmartEngineCompiler and compare the emitted bytes or
 * CompileErrorLines. The connection tests start a StandInGatewayHost in a using block, connect to
 * it on loopback with its port and password, use one feature, and go offline before the host is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.config.codegen;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.implement.v3old;
using mivanor.jalrevo.implement.v3old.dscompiler;
using mivanor.jalrevo.smartengine;
using Xunit;

namespace mivanor.jalrevo.tests
{
    public class TransportEngineTests
    {
        /// <summary>
        /// Runs tokenParser on each script string and keeps only the lines that yield at least one
        /// token. compileMacro's return value and error index therefore count this filtered list,
        /// not the strings passed in.
        /// </summary>
        private static List<List<string>> tokenize(params string[] script)
        {
            List<List<string>> lines = new List<List<string>>();
            foreach (string s in script)
            {
                List<string> t = MacroCode_Syntex.tokenParser(s);
                // A line with no tokens is dropped here, so it never reaches the compiler and
                // shifts later line indices down by one.
                if (t.Count > 0)
                {
                    lines.Add(t);
                }
            }
            return lines;
        }

        [Fact]
        public void V3SceneScriptCompilesToOneInstructionPerStatement()
        {
            // Three of the lines are labels, and labels take no instruction slot. The remaining
            // eleven statements are numbered 0 to 10, so #DALIEventCheckPoint resolves to 2 and
            // #Handler to 6.
            List<List<string>> lines = tokenize(
                "# Region-Hall >> GV#0",
                "#RootStartPoint",
                "GV0 = NVM0",
                "Wait 1S",
                "#DALIEventCheckPoint",
                "Trace.GetData LV11, LV12, LV13, LV14 ",
                "If (LV11 IsDALI.Available[ANY, NEW]) Jump #Handler",
                "if (GV0==3) JUMP #DALIEventCheckPoint",
                "Jump #DALIEventCheckPoint",
                "#Handler",
                "LV15 = LV13 & 0x00FFFFFF",
                "LV11 = SetByte(100, 1)",
                "Dali.Arc L[1], G[2], 200",
                "DALI.Direct L[0], 3, LV9",
                "Jump #RootStartPoint");
            List<byte> code = new List<byte>();
            List<string> labels = new List<string>();
            List<string> addresses = new List<string>();

            // On success compileMacro returns the number of token lines; the error test below
            // shows it returns the index of the failing line otherwise. It appends bytecode to
            // code and label names to labels, while addresses is not inspected here.
            Assert.Equal(lines.Count, new MacroCompiler().compileMacro(lines, code, labels, addresses));

            // Each statement compiles to exactly 16 bytes, so 11 statements give 11 × 16 = 176
            // bytes.
            Assert.Equal(11 * 16, code.Count);
            MicroInstruction[] mi = new MicroInstruction[11];
            for (int i = 0; i < mi.Length; i++)
            {
                mi[i] = new MicroInstruction();
                // Instruction i is decoded from byte offset i × 16; for example, instruction 6
                // starts at byte 96.
                mi[i].CopyFromBytes(code.ToArray(), i * 16);
            }
            // "Wait 1S" waits 1000 ms.
            Assert.Equal(MacroCode_Definition.BMACRO_OPCODE_TIME, mi[1].OpcodeType);
            Assert.Equal(1000u, mi[1].Value5);
            // The check jumps forward to #Handler, instruction 6; the jump back to #DALIEventCheckPoint, 2.
            Assert.Equal(MacroCode_Definition.BMACRO_OPCODE_CHECK, mi[3].OpcodeType);
            Assert.Equal(6u, mi[3].Value5);
            Assert.Equal(MacroCode_Definition.BMACRO_OPCODE_JUMP_EQ, mi[4].OpcodeSubtype);
            Assert.Equal(2u, mi[4].Value5);
            // The wide mask goes in Value5, the variables in their slots.
            Assert.Equal(0x00FFFFFFu, mi[6].Value5);
            // For "LV15 = LV13 & 0x00FFFFFF", Value2 carries 13, the number of the source variable
            // LV13.
            Assert.Equal(13, mi[6].Value2);
            // Group 2 is target 64 + 2.
            Assert.Equal(66, mi[8].Value2);
            // Labels are listed in the order they appear. The "# Region-Hall >> GV#0" line is not
            // counted among them.
            Assert.Equal(new[] { "#RootStartPoint", "#DALIEventCheckPoint", "#Handler" }, labels.ToArray());
        }

        [Fact]
        public void GeneratedV3UserInterfaceScriptCompiles()
        {
            // The gateway gets an empty channel array, and the test connects to nothing. Only the
            // generate and compile steps run, in that order.
            MivanorGateway g = new MivanorGateway(new MivanorV3AccessImp("127.0.0.1", 1));
            g.Channels = new DALIChannelControl[0];
            MivanorConfiguration c = new MivanorConfiguration();
            c.Gateways.Add(g);
            LORBETOR3UIScriptGeneratorV3 gen = new LORBETOR3UIScriptGeneratorV3(c, g);
            bool cancel = false;
            Assert.True(gen.step6GenerateCodes(ref cancel));
            // step7CompileCodes runs after step6GenerateCodes has succeeded and is expected to
            // return -1.
            Assert.Equal(-1, gen.step7CompileCodes(false, ref cancel));
        }

        [Fact]
        public void GeneratedV3UserInterfacePackageLoadsBack()
        {
            // The gateway is built through the LORBETOR3 factory, and the one region named "Hall"
            // is the value checked after the round trip.
            MivanorGateway g = MivanorGatewayManager.createGatewayConnectionByLORBETOR3("127.0.0.1", 1, 1, "gw", "gw", "belnovan", "pass");
            g.UIConfig.Regions.Add(new UICnfRegion { Name = "Hall" });
            MivanorConfiguration c = new MivanorConfiguration();
            c.Gateways.Add(g);
            // The generator writes into two streams, ui and full, and the same two streams are
            // later handed to loadStreamFile.
            System.IO.MemoryStream ui = new System.IO.MemoryStream(), full = new System.IO.MemoryStream();
            bool cancel = false;
            Assert.True(LORBETOR3UIScriptGeneratorV3.step_GenerateSmartPhoneUIDescription(c, g, new List<string>(), ui, full, ref cancel, false, false, false));

            MivanorConfiguration loaded = new MivanorConfiguration();
            // Loading fills a fresh configuration; the region name must come back unchanged on the
            // first gateway's first region.
            Assert.True(LORBETOR3UIScriptGeneratorV3.loadStreamFile(ui, full, loaded));
            Assert.Equal("Hall", loaded.Gateways[0].UIConfig.Regions[0].Name);
            // The loaded gateway's notifier is stopped before the test returns.
            loaded.Gateways[0].stopDaemonNotifier();
        }

        [Fact]
        public void V3SceneScriptErrorsReportTheirLine()
        {
            List<byte> code = new List<byte>();
            MacroCompiler mc = new MacroCompiler();
            // An unknown label, an operator the language lacks, and a short module call.
            Assert.Equal(2, mc.compileMacro(tokenize("#A", "LV1 = 2", "Jump #B"), code, new List<string>(), new List<string>()));
            Assert.Equal(0, mc.compileMacro(tokenize("LV1 = LV2 ** 3"), code, new List<string>(), new List<string>()));
            Assert.Equal(0, mc.compileMacro(tokenize("Trace.GetData LV1, LV2"), code, new List<string>(), new List<string>()));
            // The same code list is reused across all three failing compiles and stays empty, so a
            // failed compile appends no bytes.
            Assert.Empty(code);
        }
        [Fact]
        public void V4SmartEngineScriptCompilesToBytecode()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // The declaration block binds #RGVAR_0 to RAM[0,0], and @Loop is the first code line.
            // Both the IF and the final GOTO refer back to that label.
            ScriptTokenBlock stb = cl.compileCodes(
                "#@DECLARATION\n" +
                "SHORT #RGVAR_0 @RAM[0,0]\n" +
                "#@END\n" +
                "@Loop:\n" +
                "LV#0 = LV#15 & 0x010000\n" +
                "IF (LV#0 != 0) GOTO @Loop\n" +
                "#RGVAR_0 = 5\n" +
                "GOTO @Loop\n");
            Assert.Empty(cl.CompileErrorLines);
            // The closing GOTO is patched to the absolute address of @Loop, the start of the code.
            Assert.Equal(new byte[] { 0x78, 0, 0, 0 }, stb.Codes.GetRange(stb.Codes.Count - 4, 4).ToArray());

            cl.compileCodes("LV#1 = 1\nNOSUCHFUNCTION(1)\n");
            Assert.Equal(new[] { 1 }, cl.CompileErrorLines.ToArray());
            // An undeclared name in a short IF condition is an error line, not a crash or the constant 0.
            cl.compileCodes("LV#1 = 1\nIF (NOSUCHVAR > 0) GOTO @A\n@A:\n");
            Assert.Equal(new[] { 1 }, cl.CompileErrorLines.ToArray());
            cl.compileCodes("LV#1 = 1\nGOTO @NOWHERE\n");
            Assert.Equal(new[] { 1 }, cl.CompileErrorLines.ToArray());
            // Bare calls compile as their bracketed forms, "%" included, also inside an expression.
            Assert.Equal(cl.compileCodes("D.S2(0,0xFF,0)\nD.SS(0,1,2,50%)\nLV#1 = LV#2 + D.G2S(0,5) + 1\n").Codes,
                cl.compileCodes("D.S2 0 0xFF 0\nD.SS 0 1 2 50%\nLV#1 = LV#2 + D.G2S 0 5 + 1\n").Codes);
        }
        [Fact]
        public void V4CompoundAssignmentAppliesItsOperatorToTheTarget()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // The compound form must emit the same bytes as the expanded form with the right side
            // in brackets. So LV#1 += LV#2 * LV#3 adds the whole product to LV#1, not LV#2 alone.
            List<byte> compound = cl.compileCodes("LV#1 += LV#2 * LV#3\n").Codes;
            Assert.Empty(cl.CompileErrorLines);
            Assert.Equal(cl.compileCodes("LV#1 = LV#1 + (LV#2 * LV#3)\n").Codes, compound);
        }
        [Fact]
        public void V4AssemblerArithmeticIsNoErrorLine()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // Local 1 is worked on in place; global 1 is loaded into local 0, worked on there and written back.
            ScriptTokenBlock stb = cl.compileCodes("MC#.ARITH LV#1 += 2\nMC#.ARITH GV#1 -= LV#2\n");
            Assert.Empty(cl.CompileErrorLines);
            Assert.Equal(new byte[] { 0x0F, 0xC1, 2, 0 }, stb.Codes.GetRange(0, 4).ToArray());
            // "%" compiles with both a constant and a local as its right operand, and with "="
            // into a different local.
            cl.compileCodes("MC#.ARITH LV#3 = LV#1 + 3\nMC#.ARITH LV#3 = LV#1 % 3\nMC#.ARITH LV#3 = LV#1 % LV#2\n");
            Assert.Empty(cl.CompileErrorLines);
        }
        [Fact]
        public void V4AssemblerLineWithAnUndeclaredNameIsAnErrorLine()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            foreach (string line in new[] { "MC#.CJUMP NOSUCH > 5 , 0", "MC#.ARITH NOSUCH ++", "MC#.ARITH LV#1 += NOSUCH", "MC#.ARITH LV#1 = LV#2 + NOSUCH",
                "MC#.DALI.SEND NOSUCH , 16 , 0", "MC#.DALI.SEND 1 , 16 , NOSUCH", "MC#.DALI.SENDTWICE NOSUCH , 16 , 0", "MC#.DALI.SENDTWICE 1 , 16 , NOSUCH", "MC#.TIMER NOSUCH , 500MS" })
            {
                cl.compileCodes(line + "\n");
                Assert.Equal(new[] { 0 }, cl.CompileErrorLines.ToArray());
            }
        }
        [Fact]
        public void V4AssemblerTimerTakesWholeSecondsOnTheSecondsTimer()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // 3000 ms and 2 s are whole numbers of seconds, so 0x63 carries 3 and 2; 20 ms stays on the millisecond timer 0x62.
            ScriptTokenBlock stb = cl.compileCodes("MC#.TIMER LV#3 , 3000MS\nMC#.TIMER LV#3 , 20MS\nMC#.TIMER LV#3 , 2S\n");
            Assert.Empty(cl.CompileErrorLines);
            // Each timer instruction is four bytes, so the three lines give twelve; the second
            // byte in each is the local number 3.
            Assert.Equal(new byte[] { 0x63, 3, 3, 0, 0x62, 3, 20, 0, 0x63, 3, 2, 0 }, stb.Codes.ToArray());
        }
        [Fact]
        public void V4AssemblerSendTwiceFlagsTheBitCountRegister()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // As in the constant form and DALI.SENDTWICE, 0x80 is ORed into the bit count, here local 5, and not into the address in local 4.
            Assert.Equal(new byte[] { 0x0F, 0x35, 0x80, 0, 0x92, 0x45 }, cl.compileCodes("MC#.DALI.SENDTWICE LV#4 , LV#5\n").Codes.ToArray());
            // The three-operand form still ORs 0x80 into local 5 first; only the instruction after
            // it differs, and it carries locals 4, 5 and 6 as three bytes.
            Assert.Equal(new byte[] { 0x0F, 0x35, 0x80, 0, 0x91, 4, 5, 6 }, cl.compileCodes("MC#.DALI.SENDTWICE LV#4 , LV#5 , LV#6\n").Codes.ToArray());
            Assert.Empty(cl.CompileErrorLines);
        }
        [Fact]
        public void V4StoreOfAConstantIntoATypedLocalNamesThatLocal()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            ScriptTokenBlock stb = cl.compileCodes("MC#.STORE LV#3.S1 , 7\n");
            Assert.Empty(cl.CompileErrorLines);
            // 7 is loaded into local 0, then stored to local 3 as its upper short (type code 2).
            Assert.Equal(new byte[] { 0x1C, 0, 7, 0, 0x21, 3, 0, 2, 0, 0 }, stb.Codes.ToArray());
        }
        [Fact]
        public void V4StoreToAGlobalOrNVMAddressAbove65535KeepsItsThirdByte()
        {
            // 70000 is 0x011170, so the address bytes are 70 11 01.
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // The store's opcode and three address bytes start at byte 6 of the output; the first
            // six bytes are not checked.
            Assert.Equal(new byte[] { 0x1A, 0x70, 0x11, 1 }, cl.compileCodes("MC#.STORE GV#70000 , LV#5\n").Codes.GetRange(6, 4).ToArray());
            Assert.Equal(new byte[] { 0x18, 0x70, 0x11, 1 }, cl.compileCodes("MC#.STORE NVM#70000 , LV#5\n").Codes.GetRange(6, 4).ToArray());
            // A plain assignment to a global is a single six-byte instruction: the opcode, three
            // address bytes, then 0 and the local number 5.
            Assert.Equal(new byte[] { EngineConstants.CODE_MOVE_ADD_LV32_TO_GDATA_32, 0x70, 0x11, 1, 0, 5 }, cl.compileCodes("GV#70000 = LV#5\n").Codes.ToArray());
            List<byte> added = cl.compileCodes("NVM#70000 += LV#2\n").Codes;
            // The compound NVM form ends in its store instruction; its opcode and three address
            // bytes start six bytes before the end.
            Assert.Equal(new byte[] { EngineConstants.CODE_MOVE_ADD_LV32_TO_NVMDATA_32, 0x70, 0x11, 1 }, added.GetRange(added.Count - 6, 4).ToArray());
            Assert.Empty(cl.CompileErrorLines);
        }
        [Fact]
        public void V4AssemblerConditionalJumpComparesTheOperandsAsWritten()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // In each pair, m[0] is the operator written with the constant first and m[1] the one
            // that means the same with the variable first.
            string[][] mirrors = { new[] { ">", "<" }, new[] { "<", ">" }, new[] { ">=", "<=" }, new[] { "<=", ">=" } };
            foreach (string v in new[] { "LV#3", "GV#1" })
            {
                foreach (string[] m in mirrors)
                {
                    // "5 > v" jumps when v < 5, so it compiles as "v < 5" does.
                    Assert.Equal(cl.compileCodes("MC#.CJUMP " + v + " " + m[1] + " 5 , 0\n").Codes, cl.compileCodes("MC#.CJUMP 5 " + m[0] + " " + v + " , 0\n").Codes);
                }
            }
            // Local 20 does not fit the compare byte, so it goes to local 1 and local 5 to local 0.
            Assert.Equal(new byte[] { 0x11, 1, 20, 0, 0x11, 0, 5, 0, 0x03, 0x01, 0, 0 }, cl.compileCodes("MC#.CJUMP LV#5 > LV#20 , 0\n").Codes.ToArray());
            Assert.Empty(cl.CompileErrorLines);
        }
        [Fact]
        public void V4BracedIfBodyKeepsTheStatementAfterAnInnerIf()
        {
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            // The inner IF has no braces, so its body is the single statement on its line, and
            // LV#3 = 4 belongs to the outer braced body.
            ScriptTokenBlock stb = cl.compileCodes("IF (LV#0 != 0) {\nIF (LV#1 > 0) LV#2 = 1\nLV#3 = 4\n}\n");
            Assert.Empty(cl.CompileErrorLines);
            // LV#3 must appear as a sub-block of the outer IF's body, which shows the inner IF did
            // not take it in.
            Assert.Contains("LV#3", stb.SubBlocks[0].SubBlocks.Select(b => b.FuncToken[0].Token));
            // A braced inner body ends at its own brace, and a closing brace may end a statement's line.
            Assert.Equal(stb.Codes, cl.compileCodes("IF (LV#0 != 0) {\nIF (LV#1 > 0) {\nLV#2 = 1\n}\nLV#3 = 4\n}\n").Codes);
            Assert.Equal(stb.Codes, cl.compileCodes("IF (LV#0 != 0) {\nIF (LV#1 > 0) LV#2 = 1\nLV#3 = 4 }\n").Codes);
        }
        [Fact]
        public void V4FlashReadOverIPTakesACountOfNoWholeBlocks()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 0);
                gw.setOnline();
                Assert.True(gw.signIn("", host.Gateway.Password));
                // 640 bytes, as a thread's code of five 128-byte pages: two 512-byte ISP blocks.
                List<byte> flash = new List<byte>();
                Assert.True(gw.SmartEngineV4.readFlashStorage(0, 640, flash, 0));
                // All 640 requested bytes must arrive, and each must be 0xFF.
                Assert.Equal(Enumerable.Repeat((byte)0xFF, 640), flash.GetRange(0, 640));
                gw.setOffline();
            }
        }
        [Fact]
        public void V4ParameterSaveFailsWhenTheOldSlotIsNotErased()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 0);
                gw.setOnline();
                Assert.True(gw.signIn("", host.Gateway.Password));
                // The stand-in's table puts the parameter slots at blocks 4 and 5; the first save
                // goes to block 4, the next to block 5, and then block 4 is erased.
                Assert.True(gw.SmartEngineV4.Flash.initExtFlash());
                Assert.True(gw.SmartEngineV4.Flash.setParameter(0, "old"));
                Assert.True(gw.SmartEngineV4.Flash.saveParameters());
                // Marking block 4 as worn is what makes the erase of the old slot fail. The first
                // save already went through, so only the second, which is the one that erases
                // block 4, reports false.
                host.Gateway.Device.ExternalFlash.WornBlocks.Add(4);
                Assert.True(gw.SmartEngineV4.Flash.setParameter(0, "new"));
                Assert.False(gw.SmartEngineV4.Flash.saveParameters());
                gw.setOffline();
            }
        }
        [Fact]
        public void V4FirmwareBlockTransferReportsFramesTheGatewayDidNotTake()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorGateway gw = MivanorGatewayManager.createGatewayConnectionByV4SimpleIP("127.0.0.1", host.Gateway.TcpPort, "", host.Gateway.Password, 0);
                gw.setOnline();
                Assert.True(gw.signIn("", host.Gateway.Password));
                byte[] block = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                Assert.True(gw.Channels[0].CtrlFirmwareUpdate.TransferBlocks(block));
                // The gateway goes away in the middle of an update.
                host.Gateway.Stop();
                // Once the host is stopped, the same transfer must report false instead of
                // success.
                Assert.False(gw.Channels[0].CtrlFirmwareUpdate.TransferBlocks(block));
                gw.setOffline();
            }
        }
        [Fact]
        public void V3GatewayConnectionTestSignInAndDALIFrames()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                MivanorV3AccessImp v3 = new MivanorV3AccessImp("127.0.0.1", host.Gateway.V3Port);
                v3.setOnline();
                // The gateway guards its commands until a sign-in.
                Assert.Equal(TestConnectionResult.LOGIN_REQUIRED, v3.sendTest(1000));
                Assert.False(v3.signIn("belnovan", "wrong"));
                Assert.True(v3.signIn("belnovan", host.Gateway.Password));
                Assert.Equal(TestConnectionResult.LOGIN_PASSED, v3.sendTest(1000));

                // DAPC 77 to gear 0 of channel 0, then its actual level is queried.
                byte[] reply;
                DateTime at;
                // checkResponse waits up to 2000 ms on channel 0 for the reply to the frame just
                // sent, and gives back its bytes and arrival time.
                Assert.True(v3.checkResponse(0, v3.sendDALI102Command(0, 0x00, 77), out reply, out at, 2000));
                Assert.Equal(77, host.Gateway.Channels[0].Gears[0].Actual);
                Assert.True(v3.checkResponse(0, v3.sendDALI102Command(0, 0x01, 0xA0), out reply, out at, 2000));
                // Bytes 8 and 9 of the query's reply must be 1 and 77, the level set by the DAPC
                // just before.
                Assert.Equal(new byte[] { 1, 77 }, new[] { reply[8], reply[9] });
                // A part read of bank 0 takes the byte count: the GTIN at locations 3 to 8.
                DALIChannelControl ch = MivanorGatewayManager.createGatewayConnection(v3, 1).Channels[0];
                // The arguments after the address are bank 0, start location 3 and a count of 6,
                // and exactly six bytes must come back.
                Assert.Equal(new byte[] { 4, 1, 0x23, 0x45, 0x67, 0x86 }, ch.CtrlGear.readBankMemoryRange(DALIAddress.fromIndividualShortAddress(0), 0, 3, 6));
                v3.setOffline();
            }
        }

        [Fact]
        public void V3TracerTargetsTellADeviceFromAGroupAsTheBusFramesDo()
        {
            // Frames to gear 1 and to group 1, as the tracer reports their targets.
            LORBETOR3DALITraceNotice frame = new LORBETOR3DALITraceNotice { DataSize = 2, DataBuf = new byte[] { 0x03, 0x90 } };
            Assert.Equal(frame.getTargetAddress(), LORBETOR3SmartDALITracerSubCtrl.TargetDevice(1));
            frame.DataBuf = new byte[] { 0x83, 0x90 };
            Assert.Equal(frame.getTargetAddress(), LORBETOR3SmartDALITracerSubCtrl.TargetGropup(1));
        }

        [Fact]
        public void V3SignInIsRepeatedOnANewConnection()
        {
            using (StandInGatewayHost host = new StandInGatewayHost())
            {
                // The LORBETOR3ServerTCP class is used directly here, so its own reconnect
                // handling is what is tested.
                LORBETOR3ServerTCP svr = new LORBETOR3ServerTCP("127.0.0.1", host.Gateway.V3Port);
                svr.setOnline();
                Assert.True(svr.signIn("belnovan", host.Gateway.Password));
                // Closing the connection drops the session that the sign-in set up.
                svr.closeConnection();
                // The next command reconnects and signs in again before it is sent.
                Assert.True(svr.DALITracer.registerBusMonitor(63u));
                svr.setOffline();
                // Once the server is offline, sending a command returns null rather than a reply.
                Assert.Null(svr.sendCMDAndWaitReply(new LORBETOR3CMD()));
            }
        }
    }
}
