/*
 * Builds a chart-options panel for a DALI 102 gear device. The constructor lays out the designer
 * controls, turns on double buffering and hands the Options and Energy Chart group boxes, with the
 * first check box, to a GroupBoxReorder bound to the scrolling panel. setAccessDevice only records
 * the gateway and channel, and reloadDisplayString has an empty body.
 */
using System;
using System.Windows.Forms;


using mivanor.jalrevo;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

using mivanor.jalrevo.configurator;

using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.gear102 {
    public partial class DALI102DataChartGraph : UserControl {
        private DALIChannelControl channel;
        private MivanorGateway gateway;
        private GroupBox[] groupBoxs;
        private GroupBoxReorder gboxReoder;

        /// <summary>
        /// Sixteen labels, indexed 0 to 15; each label begins with its own index.
        /// </summary>
        public String[] FadeRate = new String[]{
            "0 (N/A)",
            "1 (357 steps/s)",
            "2 (253 steps/s)",
            "3 (178 steps/s)",
            "4 (126 steps/s)",
            "5 (89 steps/s)",
            "6 (63 steps/s)",
            "7 (44 steps/s)",
            "8 (31 steps/s)",
            "9 (22 steps/s)",
            "10 (15.8 steps/s)",
            "11 (11.18 steps/s)",
            "12 (7.90 steps/s)",
            "13 (5.59 steps/s)",
            "14 (3.95 steps/s)",
            "15 (2.79 steps/s)"
        };

        public void setAccessDevice(MivanorGateway daligateway, DALIChannelControl chnl) {
            this.gateway = daligateway;
            this.channel = chnl;
        }

        public void reloadDisplayString() {

        }

        public DALI102DataChartGraph() {
            InitializeComponent();
            this.DoubleBuffered = true;
            // Only these two boxes are passed on; the Timing Chart box is left out, and all three
            // start hidden in the designer.
            groupBoxs = new GroupBox[] { this.gbp2_1, this.gbp2_9 };
            gboxReoder = new GroupBoxReorder(groupBoxs, this.panel1, this.components, this.agCheckBox1, 2);
            gboxReoder.changeGroupBox(groupBoxs);
        }

    }
}
