/*
 * Edits floor plans in a Windows Forms control: a tree lists floors and their regions, and
 * selecting a node loads that floor's light or dark background image into pictureBox1, while
 * pictureBox2, a transparent child laid over it, shows the editable outline polygon and the lamp
 * icons. Mouse handlers hit-test the cursor against lamps, polygon vertices and edges, then drag,
 * insert or delete them, writing straight into configuration objects whose lists the control
 * shares. Image and screen coordinates convert through scale factors and centring offsets
 * recomputed on resize, plus a region offset when the image is cropped. setAccessDevice must run
 * before the tree and floor handlers, which read the configuration it stores.
 */
namespace mivanor.jalrevo.configurator.engines {
    using mivanor.jalrevo.configurator.util;
    using mivanor.jalrevo.dali;
    using mivanor.jalrevo.dali.config;
    using mivanor.jalrevo.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class LORBETOR4UI_UIGraphicFloors : UserControl, LanguagChangable {

        /// <summary>
        /// Set while the code itself writes to text boxes or check boxes, so that locX_TextChanged,
        /// flrName_TextChanged and ckbLight_CheckedChanged return at once instead of writing that
        /// text back into the model or reloading the floor.
        /// </summary>
        private bool stopHandleEvents = false;

        #region 元件區
        private IContainer components;
        private SplitContainer splitter;
        private AGTreeView agFloors;
        private Panel panel7;
        private Button btnClear;
        private Button button9;
        private Button button8;
        private Button btnChngFlrPla;
        private Panel panel2;
        private Button btnRstArea;
        private Panel panel1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private ContextMenuStrip popupItems;
        private ToolStripMenuItem dpOption1;
        private ToolStripMenuItem dpOption2;
        private ToolStripMenuItem dpOption3;
        private ToolStripMenuItem dpOption4;
        private AGCheckBox shLuminaires;
        private Label xF3_smpFnt;
        private AGCheckBox ckbDark;
        private AGCheckBox ckbLight;
        private TextBox locY;
        private TextBox locX;
        private Label label2;
        private Button btnRsetLamps;
        private Button btnRsetFlPlan;
        private Label selObject;
        private AGCheckBox ckbAutoZoom;
        private TextBox flrName;
        private Label lbFlName;
        private GroupBoxReorder gboxReoder1;
        private GroupBoxReorder gboxReoder2;
        private GroupBoxReorder gboxReoder3;
        private GroupBox[] groupBoxs1;
        private GroupBox[] groupBoxs2;
        private GroupBox[] groupBoxs3;
        #endregion

        /// <summary>
        /// The background currently shown in pictureBox1, in image pixels. Its size drives
        /// recaculateScale and the full-image outline in button2_Click, and it is replaced, not
        /// edited, on each load.
        /// </summary>
        private Bitmap FloorBitMap = new Bitmap(400, 400);
        /// <summary>
        /// Overlay bitmap sized to pictureBox2 in pictureBox1_Resize; drawAreaLines clears it to
        /// transparent and redraws the outline, selection marks and lamps on each call.
        /// </summary>
        private Bitmap selMap = new Bitmap(100, 100);
        private Pen LinePen;
        private Pen LineSelPen;
        private Pen CirclePen;
        /// <summary>
        /// Outline vertices in floor-image coordinates. After a node is selected this is the very
        /// list object stored on the floor or region, so drags, inserts and deletes change the
        /// configuration directly. Edge i runs from vertex i to vertex (i + 1) % Count, which
        /// closes the shape.
        /// </summary>
        private List<UICnfPoint> ptnList = new List<UICnfPoint>();
        private UIConfiguration cnfFile;
        /// <summary>
        /// 目前選取的平板
        /// </summary>
        private UICnfFloorPlan selFloor;
        private MivanorGateway gateway;
        /// <summary>
        /// Kind of object under the cursor as set by findNearestObject; DRAWSelValue holds its
        /// index into Lamps or ptnList as a boxed int. The mouse and key handlers act on this pair,
        /// drawAreaLines highlights it, and recaculateScale resets it to SELNone.
        /// </summary>
        private DrawSelection DRAWSEL = DrawSelection.SELNone;
        private object DRAWSelValue = (object)0;
        /// <summary>
        /// 0 with no button held, 1 after a left press, 2 after a right press; any nonzero value
        /// makes pictureBox1_MouseMove drag the selection instead of hit-testing.
        /// </summary>
        private int MouseDown = 0;
        /// <summary>
        /// Buttons held at the last press; a held right button turns a drag on an edge into
        /// inserting a vertex.
        /// </summary>
        private MouseButtons ActionBTN = MouseButtons.Left;

        /// <summary>
        /// One-element arrays: index 0 of LuminaireIcons draws ordinary lamps and index 0 of
        /// LuminaireIconsH draws the lamp under the cursor.
        /// </summary>
        private Bitmap[] LuminaireIcons;
        private Bitmap[] LuminaireIconsH;

        /// <summary>
        /// 顯示大小
        /// </summary>
        private int DisplySize = 24;

        /// <summary>
        /// 暗背景顏色
        /// </summary>
        private Color DARK = Color.FromArgb(0xFF, 0x43, 0x47, 0x4A);//67, 71, 74
        /// <summary>
        /// 亮背景顏色
        /// </summary>
        private Color LIGHT =Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);

        /// <summary>
        /// Lamps on the current node: the selected region's members, or the members of all regions
        /// for a floor. The list is rebuilt per selection but holds the configuration's lamp
        /// objects, so moving one updates its stored FloorLocationX and FloorLocationY.
        /// </summary>
        public List<UICnfDeviceAccessParameter> Lamps = new List<UICnfDeviceAccessParameter>();

        /// <summary>
        /// Image-space position of the last press or drag step, -1 when released. An edge drag
        /// moves both end vertices by the difference from this point, then stores the new position
        /// here.
        /// </summary>
        private int PTNSELX = -1;
        private int PTNSELY = -1;

        /// <summary>
        /// 選取觸發半徑
        /// </summary>
        private int MTORRANCE = 10;

        /// <summary>
        /// Margins that centre the scaled image in pictureBox1, set by recaculateScale. Drawing
        /// uses screen = (image - RegionOff) * Scale + OFFSET, and mouse input the inverse, (screen
        /// - OFFSET) / Scale + RegionOff.
        /// </summary>
        private int XOFFSET = 0;
        private int YOFFSET = 0;

        /// <summary>
        /// Screen pixels per image pixel on each axis; ScaleAvg turns the on-screen hit radius into
        /// image units in the isNearAny methods.
        /// </summary>
        private float ScaleX = 1;
        private float ScaleY = 1;
        private float ScaleAvg = 1.0f;

        /// <summary>
        /// Top-left of the floor outline's bounding box when a region node's image is cropped to
        /// it, zero otherwise. Stored coordinates stay in full-image space; this offset is
        /// subtracted only to draw and added back for mouse input.
        /// </summary>
        private int RegionXOff;
        private int RegionYOff;

        /// <summary>
        /// Default English texts for messages and labels keyed msgK01 to msgK08;
        /// changeLanguageTextAtPost may replace the values for the current language, so code reads
        /// them by key rather than as literals.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>(){
                    {"msgK01","The image file is bigger than 10MB. Please, select another file."},
                    {"msgK02","Reset Area Dimensions"},
                    {"msgK03","You are about to reset the dimensions of areas and lamp locations.\r\nPlease, click Yes to continue."},
                    {"msgK04",": Lamp"},
                    {"msgK05",": Point"},
                    {"msgK06","Floor"},
                    {"msgK07","Please, confirm that you would like to clean up all floors. \r\nPlease, click on Yes to remove all."},
                    {"msgK08","Clean Up All Floors"},
        };

        public LORBETOR4UI_UIGraphicFloors()
        {
            InitializeComponent();
            changeLanguageTextAtPost();

            // Adding pictureBox2 to pictureBox1's Controls makes it a child painted over the floor
            // image, and Fill docking keeps it the same size. It is kept disabled here and in
            // ckbAutoZoom_CheckedChanged, while all mouse handlers are attached to pictureBox1.
            this.Controls.Remove(pictureBox2);
            this.pictureBox1.Controls.Add(pictureBox2);
            pictureBox2.Dock = DockStyle.Fill;
            pictureBox2.Enabled = false;            


            // Placeholder square from (100,100) to (200,200), shown until a tree node loads a real
            // outline.
            ptnList.Add(new UICnfPoint(100, 100));
            ptnList.Add(new UICnfPoint(200, 100));
            ptnList.Add(new UICnfPoint(200, 200));
            ptnList.Add(new UICnfPoint(100, 200));

            LinePen = new Pen(new SolidBrush(Color.Red), 2);
            LineSelPen = new Pen(new SolidBrush(Color.Red), 5);
            CirclePen = new Pen(new SolidBrush(Color.Red), 2);
            LuminaireIcons = new Bitmap[1] { Resources.Lamp_1 };
            LuminaireIconsH = new Bitmap[1] { Resources.Lamp_1h };
        }

        /// <summary>
        /// Stores the gateway and configuration, then builds the tree. ckbAutoZoom_CheckedChanged
        /// is called with null arguments to apply the zoom mode the check box already holds.
        /// stopHandleEvents stays true while the tree is rebuilt, and the finally clears it even if
        /// the rebuild throws.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway, UIConfiguration uicnf)
        {
            this.gateway= daligateway;
            this.cnfFile = uicnf;

            stopHandleEvents = true;
            ckbAutoZoom_CheckedChanged(null, null);
            try {
                updateDALIText();
            } finally {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// 更新DALI組態 - 區域
        /// </summary>
        public void updateDALIText()
        {
            // Rebuilds the whole tree from cnfFile.Floors: one root per floor tagged with the
            // floor object, one child per region tagged with the region. Every other handler finds
            // its model object through these Tags, and root index equals list index, which the
            // deletion in agFloors_KeyDown depends on. Expansion and selection are not kept;
            // BeginUpdate and EndUpdate hold repainting until the rebuild ends.
            this.SuspendLayout();
            this.agFloors.BeginUpdate();

            this.agFloors.Nodes.Clear();
            for (int i = 0; i < cnfFile.Floors.Count; i++) {

                UICnfFloorPlan uiplan = cnfFile.Floors[i];

                TreeNode rootNode;
                rootNode = this.agFloors.Nodes.Add(uiplan.DisplayName);
                rootNode.Tag = uiplan;

                foreach (UICnfRegion uiregion in uiplan.Regions) {
                    TreeNode trNode = rootNode.Nodes.Add(uiregion.Name);
                    trNode.Tag = uiregion;
                }
            }

            this.agFloors.EndUpdate();
            this.ResumeLayout();
        }

        /// <summary>
        /// 轉換語言at run time
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Applies the "UIV4UIFloors" text set to child controls by name and to the suplTexts
            // values; the context menu is passed on its own because it is a component, not a
            // member of Controls.
            util.ToolDisplayLanguage.roundDisplayTextByName((Control)this, "UIV4UIFloors");
            util.ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "UIV4UIFloors");
            util.ToolDisplayLanguage.roundDisplayTextByName((Control)this.popupItems, "UIV4UIFloors");
        }

        /// <summary>
        /// 依圖檔大小與視窗大小，建立縮放比例、偏移
        /// </summary>
        private void recaculateScale()
        {
            // Fits the image into pictureBox1 keeping its aspect ratio: the axis with the larger
            // image-to-box ratio fills the box. Example: an 800x400 image in a 400x400 box gives
            // RatioX 2 and RatioY 1, so SizeW 400, SizeH 200, both scales 0.5, XOFFSET 0 and
            // YOFFSET 100. The hover selection is dropped because the screen positions it was
            // found at no longer match.
            if (FloorBitMap == null) return;
            int W = pictureBox1.Width;
            int H = pictureBox1.Height;
            if (W <= 0 || H <= 0) return;
            pictureBox2.Width = W;
            pictureBox2.Height = H;

            float RatioX = (float)FloorBitMap.Width / (float)W;
            float RatioY = (float)FloorBitMap.Height / (float)H;
            int SizeW;
            int SizeH;

            if (RatioX > RatioY) {
                SizeW = pictureBox1.Width;
                SizeH = (int)(FloorBitMap.Height / RatioX);
            } else {
                SizeW = (int)(FloorBitMap.Width / RatioY);
                SizeH = pictureBox1.Height;
            }

            ScaleX = SizeW / (float)FloorBitMap.Width;
            ScaleY = SizeH / (float)FloorBitMap.Height;
            ScaleAvg = (ScaleX + ScaleY) / 2.0f;

            XOFFSET = (W - SizeW) / 2;
            YOFFSET = (H - SizeH) / 2;

            DRAWSEL = DrawSelection.SELNone;
        }
        /// <summary>
        /// 轉換為指定點的位置
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        /// <returns></returns>
        private Point caculateFloorImageLocation(int mX, int mY)
        {
            // Screen-to-image conversion without the region offset; non-positive scales are forced
            // to 1 so the division cannot be by zero.
            if (ScaleX <= 0) ScaleX = 1;
            if (ScaleY <= 0) ScaleY = 1;

            float mX2 = (mX - XOFFSET);
            float mY2 = (mY - YOFFSET); // scale the counting of circle center.
            int X = (int)(mX2 / ScaleX);
            int Y = (int)(mY2 / ScaleY);
            return new Point(X, Y);
        }
        /// <summary>
        /// 更換當前平面圖
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e) {
            // Loads a new background for the selected floor. Files over 10 * 1048576 = 10,485,760
            // bytes are refused with a message. Drawing the loaded image into a new bitmap of
            // equal size and resolution gives a copy that is encoded as PNG bytes and stored as
            // the light or dark image, following ckbLight. For a region node agFloors_AfterSelect
            // reruns so the new image is cropped and masked. Exceptions are swallowed, and the
            // scale and overlay are refreshed either way.
            if (this.agFloors.SelectedNode == null) return;

            OpenFileDialog od = new OpenFileDialog();
            od.DefaultExt = "AGJS";
            od.Filter = "Image Files|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All Files(*.*)|*.*";
            if (od.ShowDialog() != DialogResult.OK) return;

            FileInfo inf = new FileInfo(od.FileName);
            if (!inf.Exists) return;
            if (inf.Length > 10 * 1048576) {
                MessageBox.Show(suplTexts["msgK01"]);
                return;
            }

            try {
                Bitmap bmp = new Bitmap(od.FileName);
                Bitmap bm2 = new Bitmap(bmp.Width, bmp.Height);
                bm2.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

                Graphics g = Graphics.FromImage(bm2);
                g.DrawImageUnscaled(bmp, 0, 0, bmp.Width, bmp.Height);
                g.Dispose();

                MemoryStream ms = new MemoryStream();

                bm2.Save(ms, ImageFormat.Png);

                if (selFloor != null) {
                    if (ckbLight.Checked) {
                        selFloor.LightImage = (ms.ToArray());
                    } else {
                        this.selFloor.DarkImage = (ms.ToArray());
                    }
                }

                FloorBitMap = bm2;
                this.pictureBox1.Image = FloorBitMap;
                if (this.agFloors.SelectedNode.Tag is UICnfRegion) {
                    this.agFloors_AfterSelect(null, null);
                }
            } catch (Exception ex) {
                //截斷異常
            }
            recaculateScale();
            drawAreaLines(true, shLuminaires.Checked);
        }

        #region 選取想要移動的燈具
        /// <summary>
        /// 當滑鼠滑動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // With a button held, moves the selected lamp, vertex or edge to the cursor; otherwise
            // hit-tests to choose what is under it. Example: XOFFSET 0, ScaleX 0.5, RegionXOff 100
            // and e.X 60 give 60 / 0.5 + 100 = 220 in image space.
            if (this.FloorBitMap == null) return;
            if (this.MouseDown != 0) {
                this.stopHandleEvents = true;
                if (this.DRAWSEL == DrawSelection.SELLamp && DRAWSelValue is int) {
                    int INX = (int)this.DRAWSelValue;
                    if (INX >= 0 && INX < this.Lamps.Count) {
                        this.Lamps[INX].FloorLocationX = (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
                        this.Lamps[INX].FloorLocationY = (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);

                        // Keys.Shift must be the only modifier held; with Shift+Ctrl no snapping
                        // happens.
                        if (Control.ModifierKeys == Keys.Shift) {
                            this.alignLampToNeibought(INX);
                        }

                        // Pointing both coordinate boxes' Tag at the moved object lets typed
                        // values later move it; the texts are set while stopHandleEvents is true
                        // so they are not parsed back.
                        this.locX.Tag = this.locY.Tag = this.Lamps[INX];
                        this.locX.Text = this.Lamps[INX].FloorLocationX.ToString();
                        this.locY.Text = this.Lamps[INX].FloorLocationY.ToString();
                    }
                } else if (this.DRAWSEL == DrawSelection.SELPoint && DRAWSelValue is int) {
                    int INX = (int)this.DRAWSelValue;
                    if (INX >= 0 && INX < this.ptnList.Count) {
                        this.ptnList[INX].X = (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
                        this.ptnList[INX].Y = (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);

                        if (Control.ModifierKeys == Keys.Shift) {
                            this.alignPointToNeibought(INX);
                        }

                        this.locX.Tag = this.locY.Tag = this.ptnList[INX];
                        this.locX.Text = this.ptnList[INX].X.ToString();
                        this.locY.Text = this.ptnList[INX].Y.ToString();
                    }
                } else if (this.DRAWSEL == DrawSelection.SELLine && DRAWSelValue is int) {
                    int INX = (int)this.DRAWSelValue;
                    if (INX >= 0 && INX < this.ptnList.Count) {
                        // Right drag on an edge inserts a vertex at the cursor after its start
                        // vertex and switches the selection to that vertex, so the next moves of
                        // the same drag take the SELPoint branch and drag it. Example: a drag on
                        // edge 1 of a square inserts at index 2.
                        if (this.ActionBTN == MouseButtons.Right) {
                            //Insert a new Point, and focus the point after.
                            this.ptnList.Insert(
                                INX + 1, new UICnfPoint(
                                (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff),
                                (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff)
                                ));

                            this.DRAWSelValue = INX + 1;
                            this.DRAWSEL = DrawSelection.SELPoint;
                        } else {
                            //Move the Line
                            int X1 = (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
                            int Y1 = (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);

                            // PTNSELX first becomes the step's delta, then the new position.
                            // Example: last position 300 and cursor at 310 give a delta of 10,
                            // both end vertices move 10 to the right, and PTNSELX becomes 310.
                            // Edge INX ends at (INX + 1) % Count, so the closing edge also moves
                            // vertex 0. The entries are replaced with new point objects inside the
                            // shared list.
                            this.PTNSELX = X1 - this.PTNSELX;
                            this.PTNSELY = Y1 - this.PTNSELY;

                            this.ptnList[INX] = new UICnfPoint(
                                    this.ptnList[INX].X + PTNSELX,
                                    this.ptnList[INX].Y + PTNSELY
                                    );

                            this.ptnList[(INX + 1) % this.ptnList.Count] = new UICnfPoint(
                                    this.ptnList[(INX + 1) % this.ptnList.Count].X + PTNSELX,
                                    this.ptnList[(INX + 1) % this.ptnList.Count].Y + PTNSELY
                                    );

                            this.PTNSELX = X1;
                            this.PTNSELY = Y1;
                        }
                    }
                }
                this.stopHandleEvents = false;
            } else {
                this.pictureBox1.Focus();//讓他重新focus自己。
                this.isInsideArea(e.X, e.Y, this.ptnList);
                // Hover only records the nearest object; nothing moves until a button is pressed.
                this.findNearestObject(e.X, e.Y, this.shLuminaires.Checked);
            }
            this.drawAreaLines(true, this.shLuminaires.Checked);
        }

        /// <summary>
        /// 調整縮放比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            // Recomputes the scale, then reallocates the overlay at pictureBox2's new size. The
            // size check comes first because a bitmap cannot be created with a zero width or
            // height, as happens when the control is collapsed.
            recaculateScale();

            if (pictureBox2.Width <= 0 || pictureBox2.Height <= 0) return;
            selMap = new Bitmap(pictureBox2.Width, pictureBox2.Height);
            selMap.MakeTransparent(Color.White);
            pictureBox2.Image = selMap;

            drawAreaLines(true, shLuminaires.Checked);
        }

        /// <summary>
        /// 找尋最近物件，並繪製
        /// </summary>
        /// <param name="mX"></param>
        /// <param name="mY"></param>
        private void findNearestObject(int mX, int mY, bool selLamp)
        {
            // Priority is lamps, then vertices, then edges; lamps are tested only when shown, and
            // with twice the radius (20 screen pixels against 10). Within each kind the lowest
            // matching index wins, and if nothing is near the selection becomes SELNone.
            if (this.ptnList.Count < 2) return;
            int na = -1;

            if (selLamp)
                na = this.isNearAnyLamp(mX, mY, this.MTORRANCE * 2);

            if (na >= 0) {
                DRAWSEL = DrawSelection.SELLamp;
                DRAWSelValue = na;
            } else {
                na = this.isNearAnyPoint(mX, mY, this.MTORRANCE);
                if (na >= 0) {
                    DRAWSEL = DrawSelection.SELPoint;
                    DRAWSelValue = na;
                } else {
                    na = this.isNearAnyLine(mX, mY, this.MTORRANCE);
                    if (na >= 0) {
                        DRAWSEL = DrawSelection.SELLine;
                        DRAWSelValue = na;
                    } else {
                        DRAWSEL = DrawSelection.SELNone;
                    }
                }
            }
        }

        /// <summary>
        /// 繪製區域稜線、選取標記與燈具
        /// </summary>
        /// <param name="drawLine"></param>
        /// <param name="drawLamp"></param>
        private void drawAreaLines(bool drawLine, bool drawLamp)
        {
            // Builds Count + 1 screen points with vertex 0 repeated at the end, so DrawLines
            // closes the outline. Example: a square with 4 vertices gives 5 points. A selected
            // edge INX is drawn from pts[INX] to pts[INX + 1], so the closing edge, INX = Count -
            // 1, reaches the repeated copy without any modulo.
            if (this.ptnList.Count < 2) return;
            int rad = this.MTORRANCE;

            Graphics g = Graphics.FromImage(this.selMap);
            g.Clear(Color.Transparent);

            Point[] pts = new Point[this.ptnList.Count + 1];
            for (int i = 0; i < this.ptnList.Count; i++) {
                pts[i] = new Point(
                    (int)((this.ptnList[i].X - this.RegionXOff) * this.ScaleX) + this.XOFFSET,
                    (int)((this.ptnList[i].Y - this.RegionYOff) * this.ScaleY) + this.YOFFSET);
            }
            pts[pts.Length - 1] = new Point(
                    (int)((this.ptnList[0].X - this.RegionXOff) * this.ScaleX) + this.XOFFSET,
                    (int)((this.ptnList[0].Y - this.RegionYOff) * this.ScaleY) + this.YOFFSET);
            g.DrawLines(this.LinePen, pts);

            if (this.DRAWSEL == DrawSelection.SELPoint && this.DRAWSelValue is int) {
                int INX = (int)this.DRAWSelValue;
                if (INX >= 0 && INX < this.ptnList.Count) {
                    g.DrawEllipse(this.CirclePen,
                        (this.ptnList[INX].X - this.RegionXOff) * this.ScaleX + this.XOFFSET - rad,
                        (this.ptnList[INX].Y - this.RegionYOff) * this.ScaleY + this.YOFFSET - rad,
                        (float)(rad * 2), (float)(rad * 2));
                }
            }
            if (this.DRAWSEL == DrawSelection.SELLine && this.DRAWSelValue is int) {
                int INX = (int)this.DRAWSelValue;
                if (INX >= 0 && INX + 1 < pts.Length) {
                    g.DrawLine(this.LineSelPen, pts[INX], pts[INX + 1]);
                }
            }

            // Unselected lamps are drawn first and the selected one last with the highlight icon,
            // so it stays on top of overlapping icons. Label colours follow the light or dark
            // mode.
            if (drawLamp) {
                int selInx = -1;
                if (this.DRAWSEL == DrawSelection.SELLamp && this.DRAWSelValue is int) {
                    selInx = (int)this.DRAWSelValue;
                }

                Brush bgBrush;
                Brush txtBrush;
                Pen framePen;
                if (this.ckbLight.Checked) {
                    bgBrush = new SolidBrush(this.LIGHT);
                    txtBrush = new SolidBrush(Color.Black);
                    framePen = new Pen(new SolidBrush(Color.Orange));
                } else {
                    bgBrush = new SolidBrush(this.DARK);
                    txtBrush = new SolidBrush(Color.White);
                    framePen = new Pen(new SolidBrush(Color.Orange));
                }

                for (int i = 0; i < this.Lamps.Count; i++) {
                    if (i != selInx) {
                        this.drawLampIcon(g, this.Lamps[i], this.LuminaireIcons[0], bgBrush, txtBrush, framePen);
                    }
                }
                if (selInx >= 0 && selInx < this.Lamps.Count) {
                    this.drawLampIcon(g, this.Lamps[selInx], this.LuminaireIconsH[0], bgBrush, txtBrush, framePen);
                }
            }

            g.Dispose();
            this.pictureBox2.Image = this.selMap;
        }

        /// <summary>
        /// 繪製單一燈具圖示與名稱
        /// </summary>
        private void drawLampIcon(Graphics g, UICnfDeviceAccessParameter lamp, Bitmap icon, Brush bgBrush, Brush txtBrush, Pen framePen)
        {
            // Converts the lamp's image position to screen and centres a 48x48 icon on it
            // (DisplySize 24 on each side), then centres its name in a box padded by 1 pixel just
            // below. Example: px 100, py 50 puts the icon at (76,26) and the label's top at y 74.
            int px = (int)((lamp.FloorLocationX - this.RegionXOff) * this.ScaleX) + this.XOFFSET;
            int py = (int)((lamp.FloorLocationY - this.RegionYOff) * this.ScaleY) + this.YOFFSET;
            g.DrawImage(icon, px - this.DisplySize, py - this.DisplySize, this.DisplySize * 2, this.DisplySize * 2);

            SizeF sz = g.MeasureString(lamp.MemberGear.DisplayName, this.xF3_smpFnt.Font);
            g.FillRectangle(bgBrush, px - sz.Width / 2f - 1f, (float)(py + this.DisplySize - 1), sz.Width + 2f, sz.Height + 2f);
            g.DrawRectangle(framePen, px - sz.Width / 2f - 1f, (float)(py + this.DisplySize - 1), sz.Width + 2f, sz.Height + 2f);
            g.DrawString(lamp.MemberGear.DisplayName, this.xF3_smpFnt.Font, txtBrush, new PointF(px - sz.Width / 2f, (float)(py + this.DisplySize)));
        }

        /// <summary>
        /// 評估是否存在點附近
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int isNearAnyPoint(int x, int y, int tr)
        {
            // Converts the cursor to image coordinates and the tolerance to image units: tr 10 at
            // ScaleAvg 0.5 gives dt 20. A vertex matches inside a square of half-width dt with
            // strict bounds, and the first match in list order is returned. When ScaleAvg exceeds
            // tr, dt truncates to 0 and nothing can match.
            int a2d = (int)(((x - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
            int a2dy = (int)(((y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);
            int dt = (int)(tr / this.ScaleAvg);
            for (int i = 0; i < this.ptnList.Count; i++) {
                UICnfPoint uic = this.ptnList[i];
                if (((a2d - dt) < uic.X && (a2d + dt) > uic.X) && ((a2dy - dt) < uic.Y && (a2dy + dt) > uic.Y)) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 評估是否存在燈具附近
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        private int isNearAnyLamp(int x, int y, int tr)
        {
            // Same square test as isNearAnyPoint, applied to each lamp's stored floor location;
            // returns the first matching index in Lamps or -1.
            int a2d = (int)(((x - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
            int a2dy = (int)(((y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);
            int dt = (int)(tr / this.ScaleAvg);
            for (int i = 0; i < this.Lamps.Count; i++) {
                UICnfDeviceAccessParameter uic = this.Lamps[i];
                if (((a2d - dt) < uic.FloorLocationX && (a2d + dt) > uic.FloorLocationX) && ((a2dy - dt) < uic.FloorLocationY && (a2dy + dt) > uic.FloorLocationY)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 評估是否存在線附近
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="tr"></param>
        /// <returns></returns>
        private int isNearAnyLine(int x, int y, int tr)
        {
            // For each edge, including the closing one, a box around the edge widened by dt
            // cheaply rejects far points; then the cross product divided by the edge length gives
            // the perpendicular distance. Example: A (0,0), B (100,0) and cursor (50,5) give tp
            // 500 and length 100, so distance 5. When A and B coincide the division gives NaN,
            // which is never below dt, so that edge never matches.
            int a2d = (int)(((x - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
            int a2dy = (int)(((y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);
            int dt = (int)(tr / this.ScaleAvg);

            for (int i = 0; i < this.ptnList.Count; i++) {
                UICnfPoint A = this.ptnList[i];
                UICnfPoint B = this.ptnList[(i + 1) % this.ptnList.Count];
                int ux = Math.Max(A.X, B.X) + dt;
                int lx = Math.Min(A.X, B.X) - dt;
                int uy = Math.Max(A.Y, B.Y) + dt;
                int ly = Math.Min(A.Y, B.Y) - dt;
                if ((a2d >= lx && a2dy >= ly) && (a2d <= ux && a2dy <= uy)) {
                    float tp1 = (float)(B.X - A.X) * (float)(A.Y - a2dy);
                    float tp2 = (float)(A.X - a2d) * (float)(B.Y - A.Y);
                    float tp = Math.Abs(tp1 - tp2);
                    float tb = (float)(B.X - A.X) * (float)(B.X - A.X);
                    tp2 = (float)(B.Y - A.Y) * (float)(B.Y - A.Y);
                    double tb2 = Math.Sqrt(tb + tp2);
                    tb2 = tp / tb2;
                    if (tb2 < dt) {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 評估是否位於稜線環繞中
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="polygon"></param>
        /// <returns></returns>
        private bool isInsideArea(int x, int y, List<UICnfPoint> polygon)
        {
            // Even-odd ray test: each edge p1-p2 that straddles mY toggles inside when its
            // crossing x at mY lies at or left of mX. A point exactly on a vertex or on a
            // horizontal edge counts as inside. Example: square 0..10 and point (5,5): only the
            // left edge crosses at x 0 ≤ 5, one toggle, so inside.
            if (polygon.Count <= 0) return false;

            double mX = (double)(x - this.XOFFSET) / (double)this.ScaleX;
            double mY = (double)(y - this.YOFFSET) / (double)this.ScaleY;
            bool inside = false;
            UICnfPoint p1 = polygon[polygon.Count - 1];

            //yi < yk（第一條線低點是y i, 高點是y k），yj>yk（j與i相反） 
            foreach (UICnfPoint p2 in polygon) {
                if (p2.X == mX && p2.Y == mY) {
                    return true;
                }
                if (p2.Y == p1.Y && mY == p1.Y) {
                    if (p1.X <= mX && mX <= p2.X)
                        return true;
                    if (p2.X <= mX && mX <= p1.X)
                        return true;
                }

                if ((p2.Y < mY && p1.Y >= mY) || (p1.Y < mY && p2.Y >= mY)) {
                    //xj+(y-yj)*(xk-xj)/(yk-yj）（也是第一條線，xj是指除了它自己的點的x值
                    //比較「左」X值>mx
                    if (p2.X + (mY - p2.Y) / (p1.Y - p2.Y) * (p1.X - p2.X) <= mX) {
                        inside = !inside;
                    }
                }
                p1 = p2;
            }
            return inside;
        }
        #endregion

        #region 按下鍵盤或滑鼠事件區
        /// <summary>
        /// 第一次按下或是第二次按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Left press records the image-space press point and fills the coordinate boxes for
            // the lamp or vertex under the cursor, with events held so the text is not parsed
            // back. Right press only records the point; other buttons stop any drag. The casts
            // hold because findNearestObject stores an int whenever it sets SELLamp or SELPoint.
            if (e.Button == MouseButtons.Left) {
                this.MouseDown = 1;
                this.PTNSELX = (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
                this.PTNSELY = (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);
                this.stopHandleEvents = true;
                if (this.DRAWSEL == DrawSelection.SELLamp) {
                    int INX = (int)DRAWSelValue;
                    if (INX >= 0 && INX < Lamps.Count) {
                        this.locX.Tag = this.locY.Tag = Lamps[INX];
                        this.locX.Text = Lamps[INX].FloorLocationX.ToString();
                        this.locY.Text = Lamps[INX].FloorLocationY.ToString();
                        this.selObject.Text = suplTexts["msgK04"];
                    }
                }
                if (this.DRAWSEL == DrawSelection.SELPoint) {
                    int INX = (int)this.DRAWSelValue;
                    if (INX >= 0 && INX < ptnList.Count) {
                        this.locX.Tag = this.locY.Tag = this.ptnList[INX];
                        this.locX.Text = this.ptnList[INX].X.ToString();
                        this.locY.Text = this.ptnList[INX].Y.ToString();
                        this.selObject.Text = suplTexts["msgK05"];
                    }
                }
                this.stopHandleEvents = false;
            } else if (e.Button == MouseButtons.Right) {
                this.MouseDown = 2;
                this.PTNSELX = (int)(((e.X - this.XOFFSET) / this.ScaleX) + this.RegionXOff);
                this.PTNSELY = (int)(((e.Y - this.YOFFSET) / this.ScaleY) + this.RegionYOff);
            } else {
                this.MouseDown = 0;
            }
            // Control.MouseButtons gives every button held now, not only the one in e.
            this.ActionBTN = Control.MouseButtons;
        }

        /// <summary>
        /// 放開滑鼠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag; -1 marks the last drag position as unset.
            this.MouseDown = 0;
            this.PTNSELX = -1;
            this.PTNSELY = -1;
        }

        /// <summary>
        /// 送出按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete removes a vertex only while more than 4 remain, so an outline never drops
            // below 4. On a vertex it removes that vertex; on an edge it removes the edge's end
            // vertex INX + 1. For the closing edge INX + 1 equals Count, the check fails and
            // nothing is removed.
            if (e.KeyCode == Keys.Delete) {
                if (this.ptnList.Count > 4) {
                    if (this.DRAWSEL == DrawSelection.SELPoint && this.DRAWSelValue is int) {
                        int INX = (int)DRAWSelValue;
                        if (INX >= 0 && INX < ptnList.Count) {
                            this.ptnList.RemoveAt(INX);
                            this.DRAWSEL = DrawSelection.SELNone;
                            this.drawAreaLines(true, this.shLuminaires.Checked);
                        }
                    } else if (this.DRAWSEL == DrawSelection.SELLine && this.DRAWSelValue is int) {
                        int INX = (int)DRAWSelValue;
                        if ((INX + 1) >= 0 && (INX + 1) < ptnList.Count) {
                            this.ptnList.RemoveAt(INX + 1);
                            this.DRAWSEL = DrawSelection.SELNone;
                            this.drawAreaLines(true, this.shLuminaires.Checked);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 重設區域(決定為圖片大小和全部 X,Y 恢復0)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {

            // After confirmation, rewrites ptnList in place (Clear and Add), so the stored outline
            // changes. A region gets new copies of its floor's outline points, so the two lists
            // share no point objects. A floor gets its image's corners, e.g. (0,0), (599,0),
            // (599,399), (0,399) for 600x400. Anything else gets the placeholder square.
            if (this.agFloors.SelectedNode == null) return;
            if (MessageBox.Show(suplTexts["msgK03"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            object agfObj = this.agFloors.SelectedNode.Tag;
            if (agfObj is UICnfRegion) {
                TreeNode parentNode = this.agFloors.SelectedNode.Parent;
                if (parentNode == null) return;

                object dtm = parentNode.Tag;
                if (!(dtm is UICnfFloorPlan)) return;

                UICnfFloorPlan i_fp = (UICnfFloorPlan)dtm;
                ptnList.Clear();
                foreach (UICnfPoint uicn in i_fp.FloorAreaDimension) {
                    this.ptnList.Add(new UICnfPoint(uicn.X, uicn.Y));
                }
            } else if (agfObj is UICnfFloorPlan) {
                this.ptnList.Clear();
                this.ptnList.Add(new UICnfPoint(0, 0));
                this.ptnList.Add(new UICnfPoint(this.FloorBitMap.Width - 1, 0));
                this.ptnList.Add(new UICnfPoint(this.FloorBitMap.Width - 1, this.FloorBitMap.Height - 1));
                this.ptnList.Add(new UICnfPoint(0, this.FloorBitMap.Height - 1));
            } else {
                this.ptnList.Clear();
                this.ptnList.Add(new UICnfPoint(100, 100));
                this.ptnList.Add(new UICnfPoint(200, 100));
                this.ptnList.Add(new UICnfPoint(200, 200));
                this.ptnList.Add(new UICnfPoint(100, 200));
            }
            this.drawAreaLines(true, this.shLuminaires.Checked);
        }
        private void button8_Click(object sender, EventArgs e)
        {
            // Names the new floor by the localized msgK06 text and count + 1, e.g. "Floor 4" when
            // 3 exist; after deletions the name can repeat one already in use.
            UICnfFloorPlan uiresult = new UICnfFloorPlan();
            uiresult.DisplayName = suplTexts["msgK06"]+" "+(this.cnfFile.Floors.Count + 1);
            this.cnfFile.Floors.Add(uiresult);
            updateDALIText();
        }
        private void button9_Click(object sender, EventArgs e)
        {
            // Count grows each pass, so with 3 floors this adds Floor 4 to Floor 8.
            for (int i = 0; i < 5; i++) {
                UICnfFloorPlan uiresult = new UICnfFloorPlan();
                uiresult.DisplayName = suplTexts["msgK06"] + " " + (this.cnfFile.Floors.Count + 1);
                this.cnfFile.Floors.Add(uiresult);
            }
            updateDALIText();
        }
        private unsafe Bitmap reverseImageColor2(Bitmap tbmp)
        {
            // Walks the pixels as 32-bit ARGB, whose bytes are stored B, G, R, A. Pixels with all
            // three colour bytes below 10 become white, pure white pixels become DARK, and all
            // others, and every alpha byte, stay unchanged. The stride step skips row padding. The
            // bitmap is changed in place and the same instance is returned.
            BitmapData bmd = tbmp.LockBits(new Rectangle(0, 0, tbmp.Width, tbmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int h, w;
            byte* ptr = ((byte*)(void*)(bmd.Scan0));
            for (h = 0; h < bmd.Height; h++) {
                for (w = 0; w < bmd.Width; w++) {

                    if ((*ptr) < 10 && (ptr[1]) < 10 && (ptr[2]) < 10) {
                        *ptr = 255;
                        ptr[1] = 255;
                        ptr[2] = 255;
                    } else if ((*ptr) > 254 && (ptr[1]) > 254 && (ptr[2]) > 254) {
                        *ptr = DARK.B;
                        ptr[1] = DARK.G;
                        ptr[2] = DARK.R;
                    }
                    ptr += 4;
                }
                ptr += bmd.Stride - (bmd.Width * 4);
            }
            tbmp.UnlockBits(bmd);
            return tbmp;
        }

        private void agFloors_AfterSelect(object sender, TreeViewEventArgs e) {
            // Also called with null arguments to reload the selected node after an image load or a
            // light/dark switch. For a region, selFloor becomes its parent floor, the floor
            // outline is copied into polygan for cropping, ptnList becomes the region's own
            // outline and Lamps its members. For a floor, polygan stays empty so nothing is
            // cropped, and Lamps collects the members of all its regions. Outlines with fewer than
            // 4 points are replaced by the placeholder square.
            TreeNode selNode = null;
            if (e == null || e.Node == null) {
                selNode = this.agFloors.SelectedNode;
            } else {
                selNode = e.Node;
            }

            if (selNode == null) {
                this.panel1.Visible = this.panel2.Visible = false;
                return;
            }
            this.panel1.Visible = this.panel2.Visible = true;
            this.panel2.HorizontalScroll.Value = 0;
            this.panel2.VerticalScroll.Value = 0;
            this.pictureBox1.Focus();

            object semObj = selNode.Tag;
            byte[] buff = null;
            byte[] dkbf = null;
            List<Point> polygan = new List<Point>();
            if (semObj is UICnfRegion) {
                TreeNode parentNode = selNode.Parent;
                if (parentNode == null) return;

                object dtm = parentNode.Tag;
                if (!(dtm is UICnfFloorPlan)) return;

                var fp = (UICnfFloorPlan)dtm;
                var sel = (UICnfRegion)semObj;
                this.selFloor = fp;

                if (this.selFloor.FloorAreaDimension.Count < 4) {
                    this.selFloor.FloorAreaDimension.Clear();
                    this.selFloor.FloorAreaDimension.Add(new UICnfPoint(100, 100));
                    this.selFloor.FloorAreaDimension.Add(new UICnfPoint(200, 100));
                    this.selFloor.FloorAreaDimension.Add(new UICnfPoint(200, 200));
                    this.selFloor.FloorAreaDimension.Add(new UICnfPoint(100, 200));
                }
                for (int i = 0; i < this.selFloor.FloorAreaDimension.Count; i++) {
                    polygan.Add(new Point(this.selFloor.FloorAreaDimension[i].X, this.selFloor.FloorAreaDimension[i].Y));
                }
                this.ptnList = sel.FloorAreaDimensions;
                if (this.ptnList.Count < 4) {
                    this.ptnList.Clear();
                    this.ptnList.Add(new UICnfPoint(100, 100));
                    this.ptnList.Add(new UICnfPoint(200, 100));
                    this.ptnList.Add(new UICnfPoint(200, 200));
                    this.ptnList.Add(new UICnfPoint(100, 200));
                }
                buff = this.selFloor.LightImage;
                dkbf = this.selFloor.DarkImage;

                this.Lamps.Clear();
                this.Lamps.AddRange(sel.MemberUIs);
            } else if (semObj is UICnfFloorPlan) {
                UICnfFloorPlan flrPlan = (UICnfFloorPlan)semObj;

                this.stopHandleEvents = true;
                this.selFloor = flrPlan;
                if (selFloor != null) {
                    this.flrName.Text = selFloor.DisplayName;
                } else {
                    this.flrName.Text = "";
                }
                this.stopHandleEvents = false;

                this.ptnList = this.selFloor.FloorAreaDimension;
                if (this.ptnList.Count < 4) {
                    this.ptnList.Clear();
                    this.ptnList.Add(new UICnfPoint(100, 100));
                    this.ptnList.Add(new UICnfPoint(200, 100));
                    this.ptnList.Add(new UICnfPoint(200, 200));
                    this.ptnList.Add(new UICnfPoint(100, 200));
                }
                buff = this.selFloor.LightImage;
                dkbf = this.selFloor.DarkImage;

                this.Lamps.Clear();
                foreach (UICnfRegion ub in flrPlan.Regions) {
                    this.Lamps.AddRange(ub.MemberUIs.ToArray());
                }
            } else {
                return;
            }
            this.RegionXOff = 0;
            this.RegionYOff = 0;
            byte[] ssr = buff;

            // Light mode uses LightImage. Dark mode uses DarkImage and falls back to LightImage
            // when it is empty; the fallback is later inverted by reverseImageColor2.
            if (ckbLight.Checked) {
                this.panel2.BackColor = this.LIGHT;
            } else {
                this.panel2.BackColor = this.DARK;
                ssr = dkbf;
                if (ssr == null || ssr.Length == 0) {
                    ssr = buff;
                }
            }
                
            // With no stored image at all, a blank 600x400 PNG is made so the outline can still be
            // drawn and edited.
            if (ssr == null) {
                Bitmap bm2 = new Bitmap(600, 400);
                MemoryStream ms = new MemoryStream();
                bm2.Save(ms, ImageFormat.Png);
                ssr = ms.ToArray();
            }
            if (ssr != null && ssr.Length != 0) {

                try {
                    Bitmap repeatImage = new Bitmap(new MemoryStream(ssr));
                    if (!ckbLight.Checked) {
                        if (dkbf == null || dkbf.Length == 0) {
                            repeatImage = this.reverseImageColor2(repeatImage);
                        }
                    }

                    // Crops to the floor outline's bounding box. Example: outline
                    // (100,100)-(200,200) gives RegionXOff and RegionYOff 100 and a 100x100 box;
                    // the points shift to 0..100 and the image is drawn at (-100,-100) into a new
                    // 100x100 bitmap. The copy is skipped only when the box already starts at the
                    // origin and matches the image size. 600000 and 0 are starting extremes that
                    // the first point replaces.
                    if (polygan.Count >= 4) {
                        int minX = 600000, minY = 600000, maxX = 0, maxY = 0;
                        foreach (Point ps in polygan) {
                            if (ps.X < minX) minX = ps.X;
                            if (ps.Y < minY) minY = ps.Y;
                            if (ps.X > maxX) maxX = ps.X;
                            if (ps.Y > maxY) maxY = ps.Y;
                        }

                        int wr = maxX - minX;
                        int hr = maxY - minY;
                        this.RegionXOff = minX;
                        this.RegionYOff = minY;
                        if (wr != repeatImage.Width || hr != repeatImage.Height || this.RegionXOff != 0 || this.RegionYOff != 0) {

                            for (int i = 0; i < polygan.Count; i++) {
                                polygan[i] = new Point(polygan[i].X - this.RegionXOff, polygan[i].Y - this.RegionYOff);
                            }
                            Bitmap o_Image = new Bitmap(wr, hr, PixelFormat.Format32bppArgb);
                            o_Image.SetResolution(repeatImage.HorizontalResolution, repeatImage.VerticalResolution);
                            Graphics g = Graphics.FromImage(o_Image);
                            g.DrawImageUnscaled(repeatImage, 0 - minX, 0 - minY);
                            g.Dispose();

                            repeatImage = o_Image;
                        }

                        // The mask bitmap is filled with white at alpha 0xE6 (230 of 255), and the
                        // outline polygon is then cleared to fully transparent. SourceCopy is
                        // needed because a brush with alpha 0 would draw nothing when blending.
                        // Drawn over the image, the mask washes everything outside the floor
                        // outline toward white and leaves the inside unchanged.
                        Bitmap clipImage = new Bitmap(repeatImage.Width, repeatImage.Height, PixelFormat.Format32bppArgb);
                        Graphics cg = Graphics.FromImage(clipImage);

                        cg.DrawImage(repeatImage, 0, 0, clipImage.Width, clipImage.Height);
                        repeatImage = clipImage;

                        clipImage = new Bitmap(repeatImage.Width, repeatImage.Height);
                        Graphics shg = Graphics.FromImage(clipImage);

                        Brush whBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
                        Brush paBrush = new SolidBrush(Color.FromArgb(0xE6, 255, 255, 255));
                        shg.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                        shg.FillRectangle(paBrush, new Rectangle(0, 0, repeatImage.Width, repeatImage.Height));
                        shg.FillPolygon(whBrush, polygan.ToArray());
                        shg.Dispose();
                        cg.DrawImage(clipImage, 0, 0);
                        cg.Dispose();
                    }
                    // The early return skips focusing the tree. On failure a blank 600x400 image
                    // is shown instead and control falls through to focus the tree.
                    FloorBitMap = repeatImage;
                    pictureBox1.Image = FloorBitMap;
                    recaculateScale();
                    drawAreaLines(true, shLuminaires.Checked);
                    return;
                } catch (Exception ex2) {
                    FloorBitMap = new Bitmap(600, 400);
                    pictureBox1.Image = FloorBitMap;
                    recaculateScale();
                    drawAreaLines(true, shLuminaires.Checked);
                }

            }
            this.agFloors.Focus();
            return;
        }
        private void onRegionSelected(object sender, EventArgs e)
        {
            // Toggles a region picked from the context menu: if the floor holds it, removes it
            // from Regions and removes the child node at the same index, which relies on child
            // nodes being in Regions order; otherwise appends it to both.
            if (this.agFloors.SelectedNode == null) return;
            TreeNode trNode = this.agFloors.SelectedNode;
            if (trNode.Tag == null || !(trNode.Tag is UICnfFloorPlan)) return;
            UICnfFloorPlan uiFloor = (UICnfFloorPlan)trNode.Tag;

            if (!(sender is ToolStripItem)) return;
            ToolStripItem tmsNode = (ToolStripItem)sender;
            if (tmsNode.Tag == null || !(tmsNode.Tag is UICnfRegion)) return;
            UICnfRegion uiRegion = (UICnfRegion)tmsNode.Tag;

            int inx = uiFloor.Regions.IndexOf(uiRegion);

            if (inx >= 0) {
                uiFloor.Regions.RemoveAt(inx);
                trNode.Nodes.RemoveAt(inx);
            } else {
                uiFloor.Regions.Add(uiRegion);
                trNode.Nodes.Add(uiRegion.Name).Tag = uiRegion;
            }
        }

        private void shLuminaires_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws only when a node is selected, since before that nothing has been loaded.
            if (this.agFloors.SelectedNode == null) return;
            this.drawAreaLines(true, this.shLuminaires.Checked);
        }

        /// <summary>
        /// 移動時檢查是否有可以對齊的場景設備，讓互相有擦到一邊。
        /// </summary>
        /// <param name="inx"></param>
        private bool alignLampToNeibought(int inx)
        {
            // Snaps a dragged lamp into line with others when nearly horizontal or vertical to
            // one: a gap ratio below 0.1 copies the other lamp's coordinate. Example: lamp
            // (100,103) and other (200,100) give xim 100 and yim 3, ratio 0.03, so Y becomes 100.
            // Each axis snaps at most once, to the first qualifying lamp in list order, and the
            // gaps are recomputed after a Y snap.
            UICnfDeviceAccessParameter lmp = this.Lamps[inx];
            bool hor = false, ver = false;
            for (int i = 0; i < this.Lamps.Count; i++) {
                if (i != inx) {
                    UICnfDeviceAccessParameter lmp2 = this.Lamps[i];

                    //如果X軸比較長
                    int xim = Math.Abs(lmp.FloorLocationX - lmp2.FloorLocationX);
                    int yim = Math.Abs(lmp.FloorLocationY - lmp2.FloorLocationY);
                    if (((xim > yim) && (yim != 0)) && ((float)yim / (float)xim) < 0.1 && !(ver)) {
                        lmp.FloorLocationY = lmp2.FloorLocationY;
                        ver = true;
                    }

                    xim = Math.Abs(lmp.FloorLocationX - lmp2.FloorLocationX);
                    yim = Math.Abs(lmp.FloorLocationY - lmp2.FloorLocationY);
                    if (((xim < yim) && (xim != 0)) && ((float)xim / (float)yim) < 0.1 && !(hor)) {
                        lmp.FloorLocationX = lmp2.FloorLocationX;
                        hor = true;
                    }
                }
            }
            return hor || ver;
        }
        /// <summary>
        /// 移動時檢查是否有可以對齊的場景設備，讓互相有擦到一邊。
        /// </summary>
        /// <param name="inx"></param>
        private bool alignPointToNeibought(int inx)
        {
            // Snaps a dragged vertex against its next and then its previous neighbour, with the
            // previous of vertex 0 being the last vertex, using the same ratio rule as
            // alignLampToNeibought. Assignments through curPtn change the list entry itself, since
            // UICnfPoint members are assigned through the list indexer elsewhere and so it is a
            // reference type.
            var curPtn = this.ptnList[inx];
            var nexPtn = this.ptnList[(inx + 1) % this.ptnList.Count];

            //如果X軸比較長
            int xim = Math.Abs(curPtn.X - nexPtn.X);
            int yim = Math.Abs(curPtn.Y - nexPtn.Y);
            bool hor = false, ver = false;

            if (((xim > yim) && (yim != 0)) && ((float)yim / (float)xim) < 0.1) {
                curPtn.Y = nexPtn.Y;
                ver = true;
            }

            xim = Math.Abs(curPtn.X - nexPtn.X);
            yim = Math.Abs(curPtn.Y - nexPtn.Y);
            if (((xim < yim) && (xim != 0)) && ((float)xim / (float)yim) < 0.1) {
                curPtn.X = nexPtn.X;
                hor = true;
            }

            if (inx == 0) {
                nexPtn = this.ptnList[this.ptnList.Count - 1];
            } else {
                nexPtn = this.ptnList[(inx - 1) % this.ptnList.Count];
            }

            xim = Math.Abs(curPtn.X - nexPtn.X);
            yim = Math.Abs(curPtn.Y - nexPtn.Y);
            if (((xim > yim) && (yim != 0)) && ((float)yim / (float)xim) < 0.1 && (!ver)) {
                curPtn.Y = nexPtn.Y;
                ver = true;
            }

            xim = Math.Abs(curPtn.X - nexPtn.X);
            yim = Math.Abs(curPtn.Y - nexPtn.Y);
            if (((xim < yim) && (xim != 0)) && ((float)xim / (float)yim) < 0.1 && (!(hor))) {
                curPtn.X = nexPtn.X;
                hor = true;
            }

            return hor || ver;
        }

        /// <summary>
        /// Makes the light and dark boxes act as a pair: setting the other box fires this same
        /// handler, which the flag makes return at once. The node is then reloaded to swap the
        /// background image.
        /// </summary>
        private void ckbLight_CheckedChanged(object sender, EventArgs e) {
            if (this.stopHandleEvents) return;
            this.stopHandleEvents = true;
            if (this.ckbLight == sender) {
                this.ckbDark.Checked = !ckbLight.Checked;
            } else {
                this.ckbLight.Checked = !ckbDark.Checked;
            }
            this.agFloors_AfterSelect(null, null);
            this.stopHandleEvents = false;
        }


        /// <summary>
        /// 透過調整參數，強制變更位置。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void locX_TextChanged(object sender, EventArgs e)
        {
            // Shared by locX and locY: parses both boxes into whichever lamp or vertex the Tag
            // holds. int.TryParse writes 0 on failure, so an empty or non-numeric box moves that
            // coordinate to 0.
            if (this.stopHandleEvents) return;
            if (locX.Tag is UICnfDeviceAccessParameter) {
                UICnfDeviceAccessParameter lmp = (UICnfDeviceAccessParameter)locX.Tag;
                int.TryParse(this.locX.Text, out lmp.FloorLocationX);
                int.TryParse(this.locY.Text, out lmp.FloorLocationY);
            }
            if (locX.Tag is UICnfPoint) {
                UICnfPoint ptn = (UICnfPoint)locX.Tag;
                int.TryParse(this.locX.Text, out ptn.X);
                int.TryParse(this.locY.Text, out ptn.Y);
            }
            this.drawAreaLines(true, this.shLuminaires.Checked);
        }

        /// <summary>
        /// 排序燈具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void button1_Click_1(object sender, EventArgs e) {
            // Lays lamps out in rows of 8, 64 image pixels apart from (32,32): lamp i goes to X =
            // 32 + 64 * (i % 8), Y = 32 + 64 * (i / 8). Example: i 10 gives (160,96).
            int SPACE = 64;
            int i = 0;
            foreach (UICnfDeviceAccessParameter dap in Lamps) {

                dap.FloorLocationY = (32 + SPACE * (i / 8));
                dap.FloorLocationX = (32 + (SPACE * (i % 8)));

                i++;
            }
            this.drawAreaLines(true, this.shLuminaires.Checked);
        }

        /// <summary>
        /// 產生全透明的背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click_1(object sender, EventArgs e) {
            // Replaces the floor's background with a blank transparent PNG of the current image's
            // size, each side kept only if below 4096 (width) or 3072 (height), otherwise 1024 or
            // 768. Example: a 5000x600 image gives 1024x600. It becomes the light image and the
            // dark image is cleared.
            try {
                if (selFloor == null) return;
                Bitmap bmp;
                int W = 1024, H = 768;
                if (FloorBitMap != null) {
                    if (FloorBitMap.Width < 1024 * 4)
                        W = FloorBitMap.Width;
                    if (FloorBitMap.Height < 768 * 4)
                        H = FloorBitMap.Height;

                }
                bmp = new Bitmap(W, H);
                bmp.MakeTransparent();
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Png);
                selFloor.LightImage = (ms.ToArray());
                selFloor.DarkImage = (null);

                FloorBitMap = bmp;
                this.pictureBox1.Image = FloorBitMap;
            } catch (Exception ex) {
                //截斷異常
            }
            recaculateScale();
            drawAreaLines(true, shLuminaires.Checked);

        }

        /// <summary>
        /// 自動評估大小，或者開啟靈活顯示模式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbAutoZoom_CheckedChanged(object sender, EventArgs e) {
            // Checked: the image is zoomed to fill the area. Unchecked: pictureBox1 takes the
            // image's own size, so after its resize recaculateScale yields scale 1 and zero
            // offsets.
            if (this.ckbAutoZoom.Checked) {
                this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                this.pictureBox1.Dock = DockStyle.Fill;
                this.pictureBox2.Dock = DockStyle.Fill;
                this.pictureBox2.Enabled = false;
                this.panel1.AutoScroll = false;
            } else {
                this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
                this.pictureBox1.Dock = DockStyle.None;
                this.pictureBox2.Dock = DockStyle.None;
                this.pictureBox2.Enabled = false;
                this.panel1.AutoScroll = true;
            }
        }

        /// <summary>
        /// 按下按鍵事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void agFloors_KeyDown(object sender, KeyEventArgs e) {
            // Plus, numpad plus or Insert alone adds a floor. Minus or Delete removes the selected
            // root floor from gateway.UIConfig.Floors and the tree at the same index, then selects
            // the node now at that index, or the last node when the removed one was last. Child
            // nodes are ignored. Space or Enter moves focus to the name box.
            if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add || e.KeyData == Keys.Insert) {
                this.button8_Click(sender, null);
                return;
            } else if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Delete) {
                if (this.agFloors.SelectedNode == null) return;
                if (this.agFloors.SelectedNode.Parent != null) return;

                this.agFloors.SuspendLayout();
                int inx = this.agFloors.SelectedNode.Index;
                if (inx >= 0 && inx < this.gateway.UIConfig.Floors.Count) {
                    this.gateway.UIConfig.Floors.RemoveAt(inx);
                    this.agFloors.Nodes.Remove(this.agFloors.SelectedNode);
                }
                if (inx >= this.gateway.UIConfig.Floors.Count) {
                    if (this.agFloors.Nodes.Count > 0) {
                        inx = this.agFloors.Nodes.Count - 1;
                        this.agFloors.SelectedNode = this.agFloors.Nodes[inx];
                    }
                } else {
                    this.agFloors.SelectedNode = this.agFloors.Nodes[inx];
                }
                this.agFloors.ResumeLayout();
                return;
            } else if (e.KeyCode == Keys.Up) {

                if (Control.ModifierKeys != Keys.Control) return;
                TreeNode focusnd = this.agFloors.SelectedNode;
                if (focusnd == null || focusnd.Parent == null) return;
                int pre = focusnd.Parent.Nodes.IndexOf(focusnd);
                if (pre <= 0) return;
            } else if (e.KeyCode == Keys.Down) {
                if (Control.ModifierKeys != Keys.Control) return;
            } else {
                if (this.agFloors.SelectedNode == null) return;
                if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) {

                    this.flrName.Focus();
                }
            }
            // With no node left selected, both panels are hidden, since nothing can be edited.
            if (this.agFloors.SelectedNode == null) {
                //知道 平板型態沒有東西存在了。
                this.panel2.Visible = false;
                this.panel1.Visible = false;
            }

        }


        /// <summary>
        /// 輸入區域名稱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flrName_TextChanged(object sender, EventArgs e)
        {
            // Renames the selected floor and the root node whose Tag is that same floor object,
            // matching by reference.
            if (this.stopHandleEvents) return;
            if (this.selFloor == null) return;
            this.selFloor.DisplayName = flrName.Text;
            for (int i = 0; i < this.agFloors.Nodes.Count; i++) {
                if (this.agFloors.Nodes[i].Tag == this.selFloor) {
                    this.agFloors.Nodes[i].Text = flrName.Text;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // After confirmation, empties the floor list and rebuilds the tree from cnfFile with
            // events held.
            if (MessageBox.Show(suplTexts["msgK07"], suplTexts["msgK08"], MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            this.gateway.UIConfig.Floors.Clear();
            this.stopHandleEvents = true;
            try {
                updateDALIText();
            } finally {
                this.stopHandleEvents = false;
            }
        }

        private void dpOption1_Click(object sender, EventArgs e)
        {
            // Adds to this floor each region in cnfFile.Regions that no floor yet holds, then adds
            // nodes only for regions past the current child count, assuming existing children
            // match the first Regions entries. Example: 2 child nodes and 5 regions add nodes for
            // regions 2, 3 and 4.
            if (this.agFloors.SelectedNode == null) return;
            TreeNode trNode = this.agFloors.SelectedNode;
            if (trNode.Tag == null || !(trNode.Tag is UICnfFloorPlan)) return;
            UICnfFloorPlan uiFloor = (UICnfFloorPlan)trNode.Tag;

            bool floorContainLock;
            for (int i = 0; i < this.cnfFile.Regions.Count; i++) {
                floorContainLock = false;
                for (int j = 0; j < this.cnfFile.Floors.Count; j++) {
                    floorContainLock |= this.cnfFile.Floors[j].Regions.Contains(this.cnfFile.Regions[i]);
                    if (floorContainLock) break;
                }
                if (!floorContainLock)
                    uiFloor.Regions.Add(this.cnfFile.Regions[i]);
            }
            for (int i = 0; i < uiFloor.Regions.Count; i++) {
                if (trNode.Nodes.Count <= i) {
                    trNode.Nodes.Add(uiFloor.Regions[i].Name).Tag = uiFloor.Regions[i];
                }
            }
        }

        private void dpOption2_Click(object sender, EventArgs e)
        {
            // Like dpOption1_Click but takes only unassigned regions whose name starts with the
            // floor's display name; "Floor 1" also matches names starting "Floor 10".
            if (this.agFloors.SelectedNode == null) return;
            TreeNode trNode = this.agFloors.SelectedNode;
            if (trNode.Tag == null || !(trNode.Tag is UICnfFloorPlan)) return;
            UICnfFloorPlan uiFloor = (UICnfFloorPlan)trNode.Tag;

            bool floorContainLock;
            for (int i = 0; i < this.cnfFile.Regions.Count; i++) {
                if (this.cnfFile.Regions[i].Name.StartsWith(uiFloor.DisplayName)) {
                    floorContainLock = false;
                    for (int j = 0; j < this.cnfFile.Floors.Count; j++) {
                        floorContainLock |= this.cnfFile.Floors[j].Regions.Contains(this.cnfFile.Regions[i]);
                        if (floorContainLock) break;
                    }
                    if (!floorContainLock) 
                        uiFloor.Regions.Add(this.cnfFile.Regions[i]);
                }
            }
            for (int i = 0; i < uiFloor.Regions.Count; i++) {
                if (trNode.Nodes.Count <= i) {
                    trNode.Nodes.Add(uiFloor.Regions[i].Name).Tag = uiFloor.Regions[i];
                }
            }
        }

        /// <summary>
        /// Right-click selects the node and rebuilds the two submenus: dpOption4 lists regions this
        /// floor holds, and dpOption3 lists regions held by no floor. Each item is tagged with its
        /// region and wired to onRegionSelected. Clearing first drops the items of the last popup,
        /// and the menu opens at the click point.
        /// </summary>
        private void agFloors_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                if (!e.Node.IsSelected) {
                    this.agFloors.SelectedNode = e.Node;
                }
                if (this.agFloors.SelectedNode == null) return;
                TreeNode trNode = this.agFloors.SelectedNode;
                if (trNode.Tag == null || !(trNode.Tag is UICnfFloorPlan)) return;
                UICnfFloorPlan uiFloor = (UICnfFloorPlan)trNode.Tag;

                this.dpOption3.DropDownItems.Clear();
                this.dpOption4.DropDownItems.Clear();

                bool floorContainLock;
                for (int i = 0; i < this.cnfFile.Regions.Count; i++) {
                    if (uiFloor.Regions.Contains(this.cnfFile.Regions[i])) {
                        ToolStripItem tmsSet2;
                        tmsSet2 = this.dpOption4.DropDownItems.Add(this.cnfFile.Regions[i].Name);
                        tmsSet2.Tag = this.cnfFile.Regions[i];
                        tmsSet2.Click += this.onRegionSelected;
                    } else {
                        floorContainLock = false;
                        for (int j = 0; j < this.cnfFile.Floors.Count; j++) {
                            if (this.cnfFile.Floors[j].Regions.Contains(this.cnfFile.Regions[i])) {
                                floorContainLock = true;
                                break;
                            }
                        }
                        if (!floorContainLock) {
                            ToolStripItem tmsSet2 = this.dpOption3.DropDownItems.Add(this.cnfFile.Regions[i].Name);
                            tmsSet2.Tag = this.cnfFile.Regions[i];
                            tmsSet2.Click += this.onRegionSelected;
                        }
                    }
                }

                this.popupItems.Show(this.agFloors, e.Location);
            }
        }

        /// <summary>
        /// components holds the context menu, which is not a child control; the child controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the sample floor and region nodes are replaced by updateDALIText.
        /// Wiring: Change Floor Plan runs button1_Click, Reset Area button2_Click, Reset Lamps
        /// button1_Click_1, Reset Floor Plan button2_Click_1, +1 button8_Click and +5
        /// button9_Click. locX and locY share locX_TextChanged, ckbLight and ckbDark share
        /// ckbLight_CheckedChanged, and dpOption3 and dpOption4 only host the submenus built on
        /// right-click.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            TreeNode treeNode1 = new TreeNode("Region 1");
            TreeNode treeNode2 = new TreeNode("Region 2");
            TreeNode treeNode3 = new TreeNode("Region 3");
            TreeNode treeNode4 = new TreeNode("Floor 1", new TreeNode[] { treeNode1, treeNode2, treeNode3 });
            this.splitter = new SplitContainer();
            this.panel7 = new Panel();
            this.btnClear = new Button();
            this.button9 = new Button();
            this.button8 = new Button();
            this.panel2 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.flrName = new TextBox();
            this.lbFlName = new Label();
            this.btnRsetFlPlan = new Button();
            this.selObject = new Label();
            this.btnRsetLamps = new Button();
            this.locY = new TextBox();
            this.btnRstArea = new Button();
            this.locX = new TextBox();
            this.label2 = new Label();
            this.xF3_smpFnt = new Label();
            this.btnChngFlrPla = new Button();
            this.popupItems = new ContextMenuStrip(this.components);
            this.dpOption1 = new ToolStripMenuItem();
            this.dpOption2 = new ToolStripMenuItem();
            this.dpOption3 = new ToolStripMenuItem();
            this.dpOption4 = new ToolStripMenuItem();
            this.agFloors = new AGTreeView();
            this.ckbAutoZoom = new AGCheckBox();
            this.ckbDark = new AGCheckBox();
            this.ckbLight = new AGCheckBox();
            this.shLuminaires = new AGCheckBox();
            ((ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.popupItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.BorderStyle = BorderStyle.FixedSingle;
            this.splitter.Dock = DockStyle.Fill;
            this.splitter.FixedPanel = FixedPanel.Panel1;
            this.splitter.Location = new Point(0, 0);
            this.splitter.Name = "splitter";
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.agFloors);
            this.splitter.Panel1.Controls.Add(this.panel7);
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.panel2);
            this.splitter.Panel2.Controls.Add(this.panel1);
            this.splitter.Size = new Size(1071, 683);
            this.splitter.SplitterDistance = 200;
            this.splitter.SplitterWidth = 10;
            this.splitter.TabIndex = 13;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnClear);
            this.panel7.Controls.Add(this.button9);
            this.panel7.Controls.Add(this.button8);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 639);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(198, 42);
            this.panel7.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Location = new Point(101, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(60, 32);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // button9
            // 
            this.button9.FlatStyle = FlatStyle.Flat;
            this.button9.Location = new Point(53, 6);
            this.button9.Name = "button9";
            this.button9.Size = new Size(42, 32);
            this.button9.TabIndex = 1;
            this.button9.Text = "+5";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.FlatStyle = FlatStyle.Flat;
            this.button8.Location = new Point(5, 6);
            this.button8.Name = "button8";
            this.button8.Size = new Size(42, 32);
            this.button8.TabIndex = 0;
            this.button8.Text = "+1";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(859, 578);
            this.panel2.TabIndex = 4;
            this.panel2.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(69, 62);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(859, 587);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.pictureBox1_PreviewKeyDown);
            this.pictureBox1.Resize += new EventHandler(this.pictureBox1_Resize);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flrName);
            this.panel1.Controls.Add(this.lbFlName);
            this.panel1.Controls.Add(this.ckbAutoZoom);
            this.panel1.Controls.Add(this.btnRsetFlPlan);
            this.panel1.Controls.Add(this.selObject);
            this.panel1.Controls.Add(this.btnRsetLamps);
            this.panel1.Controls.Add(this.locY);
            this.panel1.Controls.Add(this.btnRstArea);
            this.panel1.Controls.Add(this.locX);
            this.panel1.Controls.Add(this.ckbDark);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ckbLight);
            this.panel1.Controls.Add(this.xF3_smpFnt);
            this.panel1.Controls.Add(this.shLuminaires);
            this.panel1.Controls.Add(this.btnChngFlrPla);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 578);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(859, 103);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // flrName
            // 
            this.flrName.BackColor = Color.LightCyan;
            this.flrName.BorderStyle = BorderStyle.FixedSingle;
            this.flrName.Location = new Point(133, 70);
            this.flrName.Name = "flrName";
            this.flrName.Size = new Size(146, 23);
            this.flrName.TabIndex = 10;
            this.flrName.TextChanged += new EventHandler(this.flrName_TextChanged);
            // 
            // lbFlName
            // 
            this.lbFlName.Location = new Point(3, 71);
            this.lbFlName.Name = "lbFlName";
            this.lbFlName.Size = new Size(124, 23);
            this.lbFlName.TabIndex = 9;
            this.lbFlName.Text = "Floor Name:";
            this.lbFlName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnRsetFlPlan
            // 
            this.btnRsetFlPlan.FlatStyle = FlatStyle.Flat;
            this.btnRsetFlPlan.Location = new Point(453, 3);
            this.btnRsetFlPlan.Name = "btnRsetFlPlan";
            this.btnRsetFlPlan.Size = new Size(144, 32);
            this.btnRsetFlPlan.TabIndex = 12;
            this.btnRsetFlPlan.Text = "Reset Floor Plan";
            this.btnRsetFlPlan.UseVisualStyleBackColor = true;
            this.btnRsetFlPlan.Click += new EventHandler(this.button2_Click_1);
            // 
            // selObject
            // 
            this.selObject.Location = new Point(523, 70);
            this.selObject.Name = "selObject";
            this.selObject.Size = new Size(197, 23);
            this.selObject.TabIndex = 11;
            this.selObject.Text = ":";
            this.selObject.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRsetLamps
            // 
            this.btnRsetLamps.FlatStyle = FlatStyle.Flat;
            this.btnRsetLamps.Location = new Point(303, 3);
            this.btnRsetLamps.Name = "btnRsetLamps";
            this.btnRsetLamps.Size = new Size(144, 32);
            this.btnRsetLamps.TabIndex = 10;
            this.btnRsetLamps.Text = "Reset Lamps";
            this.btnRsetLamps.UseVisualStyleBackColor = true;
            this.btnRsetLamps.Click += new EventHandler(this.button1_Click_1);
            // 
            // locY
            // 
            this.locY.BackColor = Color.LightCyan;
            this.locY.BorderStyle = BorderStyle.FixedSingle;
            this.locY.Location = new Point(437, 71);
            this.locY.Name = "locY";
            this.locY.Size = new Size(80, 23);
            this.locY.TabIndex = 9;
            this.locY.TextChanged += new EventHandler(this.locX_TextChanged);
            // 
            // btnRstArea
            // 
            this.btnRstArea.FlatStyle = FlatStyle.Flat;
            this.btnRstArea.Location = new Point(153, 3);
            this.btnRstArea.Name = "btnRstArea";
            this.btnRstArea.Size = new Size(144, 32);
            this.btnRstArea.TabIndex = 1;
            this.btnRstArea.Text = "Reset Area";
            this.btnRstArea.UseVisualStyleBackColor = true;
            this.btnRstArea.Click += new EventHandler(this.button2_Click);
            // 
            // locX
            // 
            this.locX.BackColor = Color.LightCyan;
            this.locX.BorderStyle = BorderStyle.FixedSingle;
            this.locX.Location = new Point(351, 71);
            this.locX.Name = "locX";
            this.locX.Size = new Size(80, 23);
            this.locX.TabIndex = 8;
            this.locX.TextChanged += new EventHandler(this.locX_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new Point(285, 71);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 23);
            this.label2.TabIndex = 7;
            this.label2.Text = "X,Y:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // xF3_smpFnt
            // 
            this.xF3_smpFnt.Font = new Font("Microsoft JhengHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            this.xF3_smpFnt.Location = new Point(726, 7);
            this.xF3_smpFnt.Name = "xF3_smpFnt";
            this.xF3_smpFnt.Size = new Size(130, 23);
            this.xF3_smpFnt.TabIndex = 5;
            this.xF3_smpFnt.Text = "Distribution:";
            this.xF3_smpFnt.Visible = false;
            // 
            // btnChngFlrPla
            // 
            this.btnChngFlrPla.FlatStyle = FlatStyle.Flat;
            this.btnChngFlrPla.Location = new Point(3, 3);
            this.btnChngFlrPla.Name = "btnChngFlrPla";
            this.btnChngFlrPla.Size = new Size(144, 32);
            this.btnChngFlrPla.TabIndex = 0;
            this.btnChngFlrPla.Text = "Change Floor Plan";
            this.btnChngFlrPla.UseVisualStyleBackColor = true;
            this.btnChngFlrPla.Click += new EventHandler(this.button1_Click);
            // 
            // popupItems
            // 
            this.popupItems.Items.AddRange(new ToolStripItem[] {
                            this.dpOption1,
                            this.dpOption2,
                            this.dpOption3,
                            this.dpOption4});
            this.popupItems.Name = "popupItems";
            this.popupItems.Size = new Size(193, 92);
            // 
            // dpOption1
            // 
            this.dpOption1.Name = "dpOption1";
            this.dpOption1.Size = new Size(192, 22);
            this.dpOption1.Tag = "R1";
            this.dpOption1.Text = "Add Available Regions";
            this.dpOption1.Click += new EventHandler(this.dpOption1_Click);
            // 
            // dpOption2
            // 
            this.dpOption2.Name = "dpOption2";
            this.dpOption2.Size = new Size(192, 22);
            this.dpOption2.Tag = "R5";
            this.dpOption2.Text = "Add Similar Regions";
            this.dpOption2.Click += new EventHandler(this.dpOption2_Click);
            // 
            // dpOption3
            // 
            this.dpOption3.Name = "dpOption3";
            this.dpOption3.Size = new Size(192, 22);
            this.dpOption3.Tag = "R10";
            this.dpOption3.Text = "Add Regions";
            // 
            // dpOption4
            // 
            this.dpOption4.Name = "dpOption4";
            this.dpOption4.Size = new Size(192, 22);
            this.dpOption4.Tag = "RC";
            this.dpOption4.Text = "Remove Regions";
            // 
            // agFloors
            // 
            this.agFloors.BackColor = Color.LightCyan;
            this.agFloors.BorderStyle = BorderStyle.None;
            this.agFloors.CheckBoxList = new bool[0];
            this.agFloors.Dock = DockStyle.Fill;
            this.agFloors.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.agFloors.FullRowSelect = true;
            this.agFloors.HideSelection = false;
            this.agFloors.ItemHeight = 28;
            this.agFloors.Location = new Point(0, 0);
            this.agFloors.Name = "agFloors";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Region 1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Region 2";
            treeNode3.Name = "Node4";
            treeNode3.Text = "Region 3";
            treeNode4.Name = "Node0";
            treeNode4.Text = "Floor 1";
            this.agFloors.Nodes.AddRange(new TreeNode[] {
                            treeNode4});
            this.agFloors.ReadOnly = false;
            this.agFloors.RingColor = Color.OrangeRed;
            this.agFloors.Size = new Size(198, 639);
            this.agFloors.TabIndex = 0;
            this.agFloors.AfterSelect += new TreeViewEventHandler(this.agFloors_AfterSelect);
            this.agFloors.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.agFloors_NodeMouseClick);
            this.agFloors.KeyDown += new KeyEventHandler(this.agFloors_KeyDown);
            // 
            // ckbAutoZoom
            // 
            this.ckbAutoZoom.Checked = true;
            this.ckbAutoZoom.CheckState = CheckState.Checked;
            this.ckbAutoZoom.EditableColor = Color.LightCyan;
            this.ckbAutoZoom.LeftAlight = true;
            this.ckbAutoZoom.Location = new Point(547, 41);
            this.ckbAutoZoom.Name = "ckbAutoZoom";
            this.ckbAutoZoom.ReadOnly = false;
            this.ckbAutoZoom.Size = new Size(158, 24);
            this.ckbAutoZoom.TabIndex = 13;
            this.ckbAutoZoom.Text = "Fit to display area";
            this.ckbAutoZoom.TickColor = SystemColors.ControlText;
            this.ckbAutoZoom.UseVisualStyleBackColor = true;
            this.ckbAutoZoom.CheckedChanged += new EventHandler(this.ckbAutoZoom_CheckedChanged);
            // 
            // ckbDark
            // 
            this.ckbDark.EditableColor = Color.LightCyan;
            this.ckbDark.LeftAlight = true;
            this.ckbDark.Location = new Point(383, 41);
            this.ckbDark.Name = "ckbDark";
            this.ckbDark.ReadOnly = false;
            this.ckbDark.Size = new Size(158, 24);
            this.ckbDark.TabIndex = 6;
            this.ckbDark.Text = "Dark Floor Plan";
            this.ckbDark.TickColor = SystemColors.ControlText;
            this.ckbDark.UseVisualStyleBackColor = true;
            this.ckbDark.CheckedChanged += new EventHandler(this.ckbLight_CheckedChanged);
            // 
            // ckbLight
            // 
            this.ckbLight.Checked = true;
            this.ckbLight.CheckState = CheckState.Checked;
            this.ckbLight.EditableColor = Color.LightCyan;
            this.ckbLight.LeftAlight = true;
            this.ckbLight.Location = new Point(219, 41);
            this.ckbLight.Name = "ckbLight";
            this.ckbLight.ReadOnly = false;
            this.ckbLight.Size = new Size(158, 24);
            this.ckbLight.TabIndex = 5;
            this.ckbLight.Text = "Light Floor Plan";
            this.ckbLight.TickColor = SystemColors.ControlText;
            this.ckbLight.UseVisualStyleBackColor = true;
            this.ckbLight.CheckedChanged += new EventHandler(this.ckbLight_CheckedChanged);
            // 
            // shLuminaires
            // 
            this.shLuminaires.Checked = true;
            this.shLuminaires.CheckState = CheckState.Checked;
            this.shLuminaires.EditableColor = Color.LightCyan;
            this.shLuminaires.LeftAlight = true;
            this.shLuminaires.Location = new Point(3, 41);
            this.shLuminaires.Name = "shLuminaires";
            this.shLuminaires.ReadOnly = false;
            this.shLuminaires.Size = new Size(210, 24);
            this.shLuminaires.TabIndex = 4;
            this.shLuminaires.Text = "Show Luminaires";
            this.shLuminaires.TickColor = SystemColors.ControlText;
            this.shLuminaires.UseVisualStyleBackColor = true;
            this.shLuminaires.CheckedChanged += new EventHandler(this.shLuminaires_CheckedChanged);
            // 
            // LORBETOR4UI_UIGraphicFloors
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.splitter);
            this.Font = new Font("Microsoft JhengHei", 9F);
            this.Name = "LORBETOR4UI_UIGraphicFloors";
            this.Size = new Size(1071, 683);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.popupItems.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Kind of object the cursor is on; findNearestObject tests them as Lamp, then Point, then
        /// Line.
        /// </summary>
        private enum DrawSelection {
            SELNone,
            SELPoint,
            SELLine,
            SELLamp,
        }
    }
}
