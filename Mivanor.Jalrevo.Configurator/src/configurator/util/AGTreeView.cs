/*
 * Owner-draws every row of a TreeView with its own expand arrows, optional per-level check boxes,
 * and a coloured ring round the selected node. CheckBoxList decides by node depth which rows get a
 * box. The same flags govern drawing in OnDrawNode and toggling by Space, while OnNodeMouseClick
 * toggles from a hit test built on the same Indent and ItemHeight arithmetic. A parent row's box
 * shows whether all, none or some of its children are checked. The class's own Enabled flag
 * cancels selection, expansion and collapse while false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
	public class AGTreeView : System.Windows.Forms.TreeView
	{
		/// <summary>
		/// The index is the node Level: true at index n gives every node of depth n a box, and
		/// depths at or past the array's length get none. E.g. {false, true} leaves roots bare and
		/// boxes their children.
		/// </summary>
		public bool[] CheckBoxList
		{
			get{ return checkBoxList; }
			set{ checkBoxList = value; }
		}

		private bool[] checkBoxList = new bool[]{};



		/// <summary>
		/// Blocks toggling by Space and by mouse click; drawing is unaffected.
		/// </summary>
		public bool ReadOnly
		{
			get{return readOnly;}
			set{ readOnly = value;}
		}

		private bool readOnly = false;


		/// <summary>
		/// Pen colour of the 2-pixel ring drawn round the selected node.
		/// </summary>
		private Color ringColor = Color.Red;
		public Color RingColor
		{
			get{return this.ringColor;}
			set{this.ringColor = value;}
		}

		List<Object> listNs = new List<Object>();

		private bool enabled = true;
		/// <summary>
		/// A separate Enabled; assigning it does not change the base control's Enabled. While it is
		/// false, the Before* overrides cancel selection, expansion and collapse, and the setter
		/// invalidates the control so it repaints.
		/// </summary>
		public bool Enabled
		{
			get
			{ 
				return this.enabled;
			}
			set
			{
				this.enabled = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// OwnerDrawAll routes every row through OnDrawNode. The built-in check boxes are turned
		/// off because boxes are drawn and hit-tested here, and HideSelection false keeps the
		/// selected node marked when focus leaves.
		/// </summary>
		public AGTreeView()
		{
			this.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackColor = SystemColors.Info;
			this.CheckBoxes = false;
			this.FullRowSelect = true;
			this.HideSelection = false;
		}

		protected override void OnKeyDown( System.Windows.Forms.KeyEventArgs e )
		{
            listNs.Clear();
			if ( this.SelectedNode != null )
			{
				// Space flips the selected node's Checked only when its depth has a box and the
				// view is not ReadOnly; the key still reaches the base handler afterwards.
				if ( e.KeyCode == System.Windows.Forms.Keys.Space )
				{	
					if ( this.SelectedNode.Level < checkBoxList.Length && !readOnly )
					{
						if ( checkBoxList[ this.SelectedNode.Level ]  )
						{
							this.SelectedNode.Checked = !this.SelectedNode.Checked;
						}
					}
				}
			}
			
			base.OnKeyDown ( e );
		}

		protected override void OnBeforeSelect ( TreeViewCancelEventArgs e )
		{
			listNs.Clear();
			base.OnBeforeSelect ( e );
			// The base handler runs first, and then the cancel flag is also set when disabled, so a
			// handler's cancel is kept.
			e.Cancel = e.Cancel || !this.enabled;
		}

		/// <summary>
		/// Same cancel rule as OnBeforeSelect, applied to expanding; OnBeforeCollapse applies it to
		/// collapsing.
		/// </summary>
		protected override void OnBeforeExpand( TreeViewCancelEventArgs e )
		{
			listNs.Clear();
			base.OnBeforeExpand ( e );
			e.Cancel = e.Cancel || !this.enabled;
		}

		protected override void OnBeforeCollapse( TreeViewCancelEventArgs e )
		{
			listNs.Clear();
			base.OnBeforeCollapse ( e );
			e.Cancel = e.Cancel || !this.enabled;
		}

		protected override void OnPaint (PaintEventArgs e) 
		{
			listNs.Clear();
			if(!this.enabled)
			{
				using (HatchBrush hb = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, Color.Black, Color.LightGray))
				{
				}
			}
			else 
			{ 
				base.OnPaint (e);
			}
		}

		const int WM_PAINT = 0x0F; 

		protected override void WndProc(ref Message m)
		{ 
			base.WndProc(ref m);
			if (m.Msg == WM_PAINT) 
			{
				if(!this.enabled)
				{
					listNs.Clear();

					using (Graphics g = this.CreateGraphics())
					{ 
						using (HatchBrush hb = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, Color.DarkGray, Color.Transparent))
						{
							return;
						}
					} 
				}
			}

		}
		protected override void OnNodeMouseClick(System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			listNs.Clear();
			if ( e.Button != System.Windows.Forms.MouseButtons.Right )
			{
				if ( e.Button == System.Windows.Forms.MouseButtons.Left ) 
				{
					System.Windows.Forms.TreeNode clickedNode = e.Node;

					bool previousCheckState = clickedNode.Checked;

					if ( e == null )
					{
						return;
					}


					// Hit box for the check square: with ItemHeight 16 and Indent 19, imagesize is
					// 12 and offset 2, so at depth 0 clicks at x 21–33 and row-relative y 2–14
					// count, close to the 11-pixel square OnDrawNode draws at x 21.
					int itemheight = this.ItemHeight;
					int imagesize = itemheight * 3 /4;
					int offset =  ( itemheight - imagesize ) / 2;
					int checkBoxClickX = e.Location.X;
					// Subtracting the node's top makes y relative to its row.
					int checkBoxClickY = ( e.Location.Y - e.Node.Bounds.Y );

					if ( checkBoxClickX >= offset + ( e.Node.Level + 1 ) * this.Indent && checkBoxClickY >= offset  &&
						e.Button == System.Windows.Forms.MouseButtons.Left && 
						checkBoxClickX <= imagesize + offset + ( e.Node.Level + 1 ) * this.Indent && checkBoxClickY <= imagesize + offset && !readOnly )
					{
						// The toggle calls OnAfterCheck itself with TreeViewAction.ByMouse, so
						// AfterCheck handlers see mouse toggles.
						clickedNode.Checked = ( !previousCheckState );
						System.Windows.Forms.TreeViewEventArgs TVAe = new System.Windows.Forms.TreeViewEventArgs( e.Node, System.Windows.Forms.TreeViewAction.ByMouse );
						OnAfterCheck( TVAe );
					}
						

					// Clicks at least ItemHeight past the check column (x 35 in the example above)
					// and within the box's vertical band select the node.
					if ( checkBoxClickX >= this.ItemHeight + ( e.Node.Level + 1 ) * this.Indent &&
						checkBoxClickY >= offset && checkBoxClickY <= imagesize + offset  )
					{
						this.SelectedNode = e.Node;
					}
				} 
			}

			
			
			base.OnNodeMouseClick( e );
		}

		protected override void OnDrawNode(System.Windows.Forms.DrawTreeNodeEventArgs e)
		{
			// Rows with empty bounds or not visible are skipped; a zero-sized Bitmap could not be
			// created for them.
			if(e.Node.Bounds.IsEmpty) return;
			if(!e.Node.IsVisible) return;

			// Each row is composed in an off-screen bitmap at origin (0, 0) and copied to e.Bounds
			// in one DrawImage call.
			Bitmap objBitmap = new Bitmap( e.Bounds.Width, e.Bounds.Height); 
			Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap); 
			Rectangle rectangle = new Rectangle( 0, 0, e.Bounds.Width, e.Bounds.Height );

			// The tree colour goes down first, so a node whose BackColor is Color.Empty (fully
			// transparent) shows it.
			objGraphics.FillRectangle( new SolidBrush( this.BackColor ), rectangle );
			objGraphics.FillRectangle( new SolidBrush( e.Node.BackColor ), rectangle );
			using (Pen focusPen = new Pen(this.RingColor, 2.0f))
			{
				if(e.Node == e.Node.TreeView.SelectedNode)
				{
					// The rectangle is inset so the 2-pixel pen stays inside the bitmap.
					Rectangle focusRect = new Rectangle(1, 1, e.Bounds.Width-3, e.Bounds.Height-2);
					objGraphics.DrawRectangle(focusPen, focusRect);

				}
			}

			using ( SolidBrush bsh = new SolidBrush( this.ForeColor ) )
			{
				Pen blackPen = new Pen( this.ForeColor );
				Pen tickPen = new Pen( this.ForeColor, 2.0f );
				int levelOffset = this.Indent * ( e.Node.Level + 1 ) ;

				// Nodes with children get an arrow in the indent column of their depth. With
				// Indent 19 and ItemHeight 16 (imagesize 14, offset 5, itemheight 12, itemoffset
				// 4), an expanded node at depth 0 draws a V from (5, 4) through (9, 12) to (14,
				// 4), and a collapsed one a > from (5, 4) through (14, 8) to (5, 12).
				if ( e.Node.Nodes.Count > 0 )
				{
					int imagesize = this.Indent * 3 / 4;
					int offset = this.Indent - imagesize;
							
					int itemheight = this.ItemHeight * 3 / 4;
					int itemoffset = this.ItemHeight - itemheight;

					int levelIndent = this.Indent * e.Node.Level;

					if ( e.Node.IsExpanded )
					{
						objGraphics.DrawLine(blackPen,	rectangle.Left + offset + levelIndent, rectangle.Top + itemoffset, 
							rectangle.Left + levelIndent + this.Indent / 2, rectangle.Top + itemheight 	);
						objGraphics.DrawLine(blackPen,	rectangle.Left + levelIndent + this.Indent / 2, rectangle.Top + itemheight, 
							rectangle.Left + levelIndent + imagesize, rectangle.Top + itemoffset );
					}
					else
					{
						objGraphics.DrawLine(blackPen,	rectangle.Left + levelIndent + offset, rectangle.Top + itemoffset, 
							rectangle.Left + levelIndent + imagesize, rectangle.Top + this.ItemHeight / 2);
						objGraphics.DrawLine(blackPen,	rectangle.Left + levelIndent + imagesize, rectangle.Top + this.ItemHeight / 2, 
							rectangle.Left + levelIndent + offset, rectangle.Top + itemheight 	);
					}
				}


				if(e.Node.Level < checkBoxList.Length && checkBoxList[ e.Node.Level ])
				{ 
					int itemheight = this.ItemHeight;
					// The square is one pixel smaller than the click area and centred vertically;
					// with ItemHeight 16 it is 11 pixels at offset 2.
					int imagesize = itemheight * 3 / 4 - 1;
					int offset =  ( itemheight - imagesize ) / 2;

					Rectangle drawRect = new Rectangle( rectangle.Left + offset + levelOffset, rectangle.Top + offset , imagesize, imagesize );
					int CheckOnState = 0; //Check on status 0:OFF,1:ON, 2:ON&&OFF
					// A leaf shows its own Checked. For a parent, if the next depth has boxes the
					// state counts checked children, otherwise it follows the parent's own Checked
					// as all or none. E.g. 1 of 3 children checked gives 2, drawn as a circle, and
					// 3 of 3 gives the tick.
					if ( e.Node.Nodes.Count == 0 )
					{
						CheckOnState = e.Node.Checked ? 1 : 0;
					}
					else
					{
						int cntChildNode = 0;
						int cntAllNodes = e.Node.Nodes.Count;
						if ( e.Node.Level + 1 < checkBoxList.Length && checkBoxList[ e.Node.Level + 1 ] )
						{
							foreach ( TreeNode tn in e.Node.Nodes )
							{
								if ( tn.Checked )
									cntChildNode ++;
							}
						}
						else
						{
							cntChildNode = e.Node.Checked ? cntAllNodes : 0;
						}

						if ( cntChildNode == cntAllNodes )
						{
							CheckOnState = 1;
						}
						else if ( cntChildNode == 0 )
						{
							CheckOnState = 0;
						}
						else
						{
							CheckOnState = 2;
						}
					}

					objGraphics.DrawRectangle( blackPen, drawRect );
					if ( CheckOnState == 1 )
					{
						objGraphics.DrawLine(tickPen,	drawRect.X + drawRect.Width / 5, drawRect.Y + drawRect.Height / 2, 
							drawRect.X + drawRect.Width * 2 / 5, drawRect.Y + drawRect.Height * 4 / 5);
						objGraphics.DrawLine(tickPen,	drawRect.X + drawRect.Width * 2 / 5, drawRect.Y + drawRect.Height * 4 / 5, 
							drawRect.X + drawRect.Width * 4 / 5, drawRect.Y + drawRect.Height / 5 );
					}
					else if ( CheckOnState == 2 )
					{
						// The partial-state circle is half the row height and sits roughly over
						// the square; with ItemHeight 16 it is 8 pixels wide at x = levelOffset +
						// 4.
						Rectangle drawRectCenter = new Rectangle( rectangle.Left + levelOffset + itemheight / 4, rectangle.Top + itemheight / 4 , itemheight / 2, itemheight / 2 );
						objGraphics.DrawEllipse( blackPen, drawRectCenter );
					}

					float height = this.Font.GetHeight();
					// Centres the font's line height in the row; the text starts 4 pixels past the
					// check column, which is ItemHeight wide.
					int Samaritti = (int)( (ItemHeight - height)/2 );
					objGraphics.DrawString( e.Node.Text, this.Font, 
						bsh, 
						rectangle.Left + 4 + itemheight + levelOffset, rectangle.Top + Samaritti);
				}
				else
				{
					float height = this.Font.GetHeight();
					int Samaritti = (int)( (ItemHeight - height)/2 );

					// Rows without a box start their text 4 pixels past the level offset.
					objGraphics.DrawString( e.Node.Text, this.Font, bsh, rectangle.Left + 4 + levelOffset, rectangle.Top + Samaritti );
				}
			}
			objGraphics.Dispose();

			// Copies the finished row to the screen, after which the bitmap is released.
			e.Graphics.DrawImage(objBitmap, e.Bounds);
			objBitmap.Dispose();
		}
	}
}
