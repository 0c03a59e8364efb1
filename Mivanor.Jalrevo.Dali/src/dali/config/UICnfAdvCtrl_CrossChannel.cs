/*
 * Holds cross-channel settings and turns its converter strings, each two operands joined by "->",
 * "<-" or "<->", into directed source-to-target links. getConverterStrings groups the links by
 * source through appendItem and drops repeated pairs. regroupConverters flattens them into one
 * "source->target" string per direction. saveToStream and loadFromTokenStream persist the Enabled
 * and RunInGateway flags as TRUE/FALSE strings.
 */
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;

namespace mivanor.jalrevo.dali.config {
    public class UICnfAdvCtrl_CrossChannel : UICnfUserInputControls {
        new public bool Active = false;
        public bool EnableColorCommand = false;
    /// <summary>
    /// Raw converter entries, parsed again on each call to getConverterStrings or
    /// regroupConverters. Spaces stay part of an operand, so "A -&gt; B" yields "A " and " B".
    /// </summary>
    public List<string> Converters=new List<string>();
        public virtual void saveToStream(UIConfiguration owner, System.IO.StreamWriter otBuf) {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "RunInGateway", RunInGateway ? "TRUE" : "FALSE", true);
        }
        /// <summary>
        /// Adds the link l1-&gt;r1 to res, reusing the entry whose LeftOp equals l1 if there is
        /// one. A target already listed for that source is ignored, so each source appears once and
        /// each of its targets once.
        /// </summary>
        private void appendItem(List<UIXChnl_OneMany> res,string l1,string r1) { //l1->r1
            UIXChnl_OneMany om;
            foreach(UIXChnl_OneMany i in res) {
                if(i.LeftOp==l1) {
                    if(i.RightOp.IndexOf(r1)>=0) return; //same combo found
                    i.RightOp.Add(r1);
                    return;
                }
            }
            om = new UIXChnl_OneMany();
            om.LeftOp = l1;
            om.RightOp.Add(r1);
            res.Add(om);
        }
        /// <summary>
        /// Builds the grouped links in Converters order, reversing "&lt;-" so the left side is
        /// always the source and adding both directions for "&lt;-&gt;". For
        /// ["1-&gt;2","3&lt;-1","2&lt;-&gt;4"] the result is 1:[2,3], 2:[4], 4:[2].
        /// </summary>
        public List<UIXChnl_OneMany> getConverterStrings() {
            List<UIXChnl_OneMany> res=new List<UIXChnl_OneMany>();
            foreach(string i in Converters) {
                string operand1 = null;
                string operand2 = null;
                string operator1 = " ";
                // "<->" is tried first because such a string also contains "->" and "<-";
                // searching "->" first would split "A<->B" into "A<" and "B". An operator at index
                // 0 fails the idx > 0 test, and a string with no operator is skipped.
                int idx = i.IndexOf("<->");
                if(idx > 0) {
                    operand1 = i.Substring(0, idx);
                    operand2 = i.Substring(idx + 3);
                    operator1 = "<->";
                } else {
                    idx = i.IndexOf("->");
                    if(idx > 0) {
                        operand1 = i.Substring(0, idx);
                        operand2 = i.Substring(idx + 2);
                        operator1 = "->";
                    } else {
                        idx = i.IndexOf("<-");
                        if(idx>0) { 
                            operand1 = i.Substring(0, idx);
                            operand2 = i.Substring(idx + 2);
                            operator1 = "<-";
                        } else
                            continue;
                    }
                }
                if(operand1!=null && operand2!=null) { //Condition applicable
                    if(operator1=="->") {
                        appendItem(res, operand1, operand2);
                    }
                    if(operator1=="<-") {
                        appendItem(res, operand2, operand1);
                    }
                    if(operator1=="<->") {
                        appendItem(res, operand1, operand2);
                        appendItem(res, operand2, operand1);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Returns one "source-&gt;target" string per direction. "-&gt;" entries are copied
        /// unchanged, "&lt;-" entries are reversed, and "&lt;-&gt;" adds the reversed form and then
        /// the forward one, so "2&lt;-&gt;4" gives "4-&gt;2","2-&gt;4"; repeats are kept.
        /// </summary>
        public List<string> regroupConverters() {
            List<string> res = new List<string>();
            foreach(string i in Converters) {
                string operand1 = null;
                string operand2 = null;
                string operator1 = " ";
                int idx = i.IndexOf("<->");
                if(idx > 0) {
                    operand1 = i.Substring(0, idx);
                    operand2 = i.Substring(idx + 3);
                    operator1 = "<->";
                } else {
                    idx = i.IndexOf("->");
                    if(idx > 0) {
                        operand1 = i.Substring(0, idx);
                        operand2 = i.Substring(idx + 2);
                        operator1 = "->";
                    } else {
                        idx = i.IndexOf("<-");
                        if(idx > 0) {
                            operand1 = i.Substring(0, idx);
                            operand2 = i.Substring(idx + 2);
                            operator1 = "<-";
                        } else
                            continue;
                    }
                }
                if(operand1 != null && operand2 != null) { //Condition applicable
                    if(operator1 == "->") {
                        res.Add(i);
                    }
                    if(operator1 == "<-") {
                        res.Add(operand2 + "->" + operand1);
                    }
                    if(operator1 == "<->") {
                        res.Add(operand2 + "->" + operand1);
                        res.Add(operand1 + "->" + operand2);
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// One source operand and its targets; RightOp starts as an empty list so appendItem can
        /// add to it directly.
        /// </summary>
        public class UIXChnl_OneMany {
            public string LeftOp;
            public List<string> RightOp = new List<string>();
        }
        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks) {
            // Only an exact, case-sensitive "TRUE" sets a flag; a missing token reads as FALSE.
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            RunInGateway = tks.getSubTokenStringByName("RunInGateway", "FALSE") == "TRUE";
        }
    }
}
