/*
 * Draws a tab control entirely by hand and lets callers hide tab pages by name, then later restore
 * them in their first order. OnPaint draws a border around the page area, then for each tab builds
 * an outline with GetPath and fills, strokes and labels it. The selected tab, and the tab under
 * the mouse (hoverIndex, set by OnMouseMove and cleared by OnMouseLeave), get bold coloured text.
 * HideTab records every shown page's index in tabHideDictionary the first time it sees that page's
 * Name, then removes the page. UnhideTab rebuilds TabPages from the dictionary in saved-index
 * order, skipping pages still hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlraVio
{
	[ToolboxBitmap(typeof(TabControl))]
	public class WelrevexTabControl : TabControl
	{
		System.Drawing.Font font;
		/// <summary>
		/// Index of the tab under the mouse, or -1 when there is none; PaintTabText reads it to
		/// pick the hover style.
		/// </summary>
		int hoverIndex = -1;

		/// <summary>
		/// Keyed by TabPage.Name, so pages that share a name share one entry. Entries are never
		/// removed, so a page's saved index is the position it had when it was first recorded.
		/// </summary>
		Dictionary<string, TabHideBookkeeping> tabHideDictionary = new Dictionary<string, TabHideBookkeeping>();
		class TabHideBookkeeping:IComparable<TabHideBookkeeping>
		{
			public TabPage page;
			public bool hidden;
			public int savedPageIndex{ get; set; }
			public int CompareTo(TabHideBookkeeping other)
			{
				// Compares other against this, so List.Sort orders by descending savedPageIndex.
				// For example, saved indexes 0,2,1 sort to 2,1,0, and UnhideTab reverses that to
				// 0,1,2.
				return other.savedPageIndex.CompareTo(this.savedPageIndex);
			}
		}
		public WelrevexTabControl()
		{
			// UserPaint sends all drawing to OnPaint and OnPaintBackground; double buffering keeps
			// the repaints caused by hover changes from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			Font = new Font("Arial",9, FontStyle.Regular);
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// In the designer a vertical gradient fills the bounds; at run time the parent's
			// drawing shows through instead.
			if(DesignMode)
			{
				LinearGradientBrush lg = new LinearGradientBrush(Bounds, SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical);
				pevent.Graphics.FillRectangle(lg, Bounds);
				lg.Dispose();
			}
			else{
				PaintTransparentBackground(pevent.Graphics, ClientRectangle);
			}
		}

		/// <summary>
		/// Gives a see-through look by having the parent paint its background and content onto this
		/// control's Graphics. With no parent it falls back to the same gradient used in design
		/// mode.
		/// </summary>
		protected void PaintTransparentBackground(Graphics g, Rectangle clipRect) {
			if (Parent != null) {
				// Moves the clip into parent coordinates. For a control at (10,20), a clip at
				// (0,0) becomes (10,20), and the translate below maps the parent's drawing back so
				// that point lands at (0,0) here.
				clipRect.Offset(Location);
				PaintEventArgs e = new PaintEventArgs(g, clipRect);
				GraphicsState state = g.Save();
				g.SmoothingMode = SmoothingMode.HighSpeed;
				try {
					g.TranslateTransform(-Location.X, -Location.Y);
					InvokePaintBackground(Parent, e);
					InvokePaint(Parent, e);
				}
				finally {
					// Restoring the saved state undoes the translation and smoothing change before
					// the control's own painting.
					g.Restore(state);
					clipRect.Offset(-Location.X, -Location.Y);
				}
			}
			else
			{
					LinearGradientBrush lg = new LinearGradientBrush(Bounds, SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical);
				g.FillRectangle(lg, Bounds);
				lg.Dispose();
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			// Clearing the hover index and repainting drops the hover style once the mouse leaves
			// the control.
			hoverIndex = -1;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			int index = 0;
			Color textColor = System.Drawing.Color.FromArgb(110,37,133);
			// Finds the first tab whose rectangle holds the mouse and repaints only on a hit; over
			// the page area hoverIndex keeps its last value.
			foreach (TabPage page in TabPages)
			{
				Rectangle r = GetTabRect(index);
				if (r.Contains(e.Location))
				{
					hoverIndex = index;
					this.Invalidate();
					break;
				}
				index++;
			}
		}

		protected override void OnPaint(PaintEventArgs pevent)
	   {
			Graphics graph = pevent.Graphics;
			Rectangle newRect = new Rectangle(0,0,this.Bounds.Width,this.Bounds.Height);
		  // Everything below is drawn over a white fill.
		  graph.Clear(Color.White);
		
		   Rectangle tabPageRectangle = Rectangle.Empty;
		// With no pages, only a gray frame one pixel inside the client area is drawn.
		if(TabPages.Count == 0)
		{
			tabPageRectangle = ClientRectangle;
			tabPageRectangle.Inflate(-1, -1);
			using (Pen bodyPen =  new Pen(Color.Gray))
			{
		       graph.DrawRectangle(bodyPen,tabPageRectangle);
			}
			return;
		}
		else
		{
			// The first page's bounds give the page area; inflating by one puts the border just
			// outside it.
			tabPageRectangle = TabPages[0].Bounds;
		}
		
			tabPageRectangle.Inflate(1, 1);
    
		   GraphicsPath borderPath = new GraphicsPath();     
	       borderPath.Reset();
	       // These lines form the left, bottom and right edges of the page border. The top edge
	       // comes from the tab outlines, including the selected tab's added line.
	       borderPath.AddLine(tabPageRectangle.Left-1, tabPageRectangle.Bottom, tabPageRectangle.Left-1, tabPageRectangle.Top);
	       borderPath.AddLine(tabPageRectangle.Left-1, tabPageRectangle.Bottom, tabPageRectangle.Right, tabPageRectangle.Bottom);
	       borderPath.AddLine(tabPageRectangle.Right, tabPageRectangle.Top, tabPageRectangle.Right, tabPageRectangle.Bottom);
		
		   //draw reference line
	       Pen borderPen =  new Pen(SystemColors.ControlDark);
	     graph.DrawPath(borderPen, borderPath);
		    borderPen.Dispose();
		    borderPath.Dispose();
		
	       //draw tab borders 
	        int index = 0;
			int selIndex = 0;
			Color selColor = Color.Blue;
		   foreach (TabPage page in TabPages)
	       {
	           Rectangle tabRect = GetTabRect(index);
	       GraphicsPath path = GetPath(index);
	         
	           if (index == SelectedIndex)
	                   {
	                       // Extends the selected tab's outline along its bottom to the page's
	                       // right edge, closing the top border to the right of the tab.
	                       path.AddLine(tabRect.Right, tabRect.Bottom, tabPageRectangle.Right, tabRect.Bottom);
	                }
	            PaintTabBackground(graph, index,path);
	            PaintTabBorder(graph, index,path);
	            PaintTabText(graph, index);
	            path.Dispose();
	             
	            index++;
	       }
	   }
		 /// <summary>
		 /// Outlines a tab by its left, top and right edges, with the right edge two pixels in.
		 /// Unselected tabs also get a bottom edge; the selected tab has none, so it opens onto the
		 /// page.
		 /// </summary>
		 private GraphicsPath GetPath(int index)
	   {
	       GraphicsPath path = new GraphicsPath();
	       path.Reset();
	       Rectangle tabRect = GetTabRect(index);
	       path.AddLine(tabRect.Left, tabRect.Bottom, tabRect.Left, tabRect.Top);
	       path.AddLine(tabRect.Left, tabRect.Top, tabRect.Right - 2, tabRect.Top);
	       path.AddLine(tabRect.Right - 2, tabRect.Top, tabRect.Right - 2, tabRect.Bottom);

	       if (index != SelectedIndex)
	       {
	           path.AddLine(tabRect.Left, tabRect.Bottom, tabRect.Right, tabRect.Bottom);
	       }
	      
	       return path;
	   }

	   void PaintTabBackground(Graphics graph, int index, GraphicsPath path)
	   {
	       Rectangle tabRect = GetTabRect(index);
	       Brush brush = new LinearGradientBrush(tabRect, SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical);

	       // Unselected tabs get a vertical gradient; the selected tab gets a solid light fill
	       // instead.
	       if (index == SelectedIndex)
	       {
	      brush.Dispose();
	      brush = new SolidBrush(SystemColors.ControlLightLight);
	       }
	       
	       graph.FillPath(brush, path);
	       brush.Dispose();
	   }

	   private void PaintTabBorder(Graphics graph, int index, GraphicsPath path)
	   {
	       Pen border = new Pen(SystemColors.ControlDark);
	       
	       graph.DrawPath(border, path);
	       border.Dispose();
	   }

	   private void PaintTabText(Graphics graph, int index)
	   {
	       Rectangle tabRect = GetTabRect(index);

	       // Text starts 8 pixels in from the tab's left edge and 1 pixel down. Near alignment
	       // with ellipsis trimming cuts long names with an ellipsis.
	       Rectangle tabTextArea = new Rectangle(tabRect.Left +8, tabRect.Top+1, tabRect.Width-6, tabRect.Height);
	       String tabName = TabPages[index].Text;

	       StringFormat stringFormat = new StringFormat();
	       stringFormat.Alignment = StringAlignment.Near;
	       stringFormat.LineAlignment = StringAlignment.Center;
	       stringFormat.Trimming = StringTrimming.EllipsisCharacter;

	       Brush tabBrush = null;

	       // Disabled pages draw in the dark system colour. This brush is used only when the tab
	       // is neither selected nor hovered.
	       if (TabPages[index].Enabled == false)
	       {
	           tabBrush = SystemBrushes.ControlDark;
	       }
	       else
	       {
	           tabBrush = SystemBrushes.ControlText;
	       }
	       
	  
	        Font TabFont = Font;
	       // Selection takes priority over hover, so a selected tab under the mouse keeps the
	       // selected colour.
	       if(index == SelectedIndex)
	       
	       {
	       
	           TabFont = new Font(Font, FontStyle.Bold);
	            
	        using(SolidBrush  sb =  new SolidBrush(Color.FromArgb(0,178,169)))
	       
	       {         
	       
	      
	        graph.DrawString(tabName, TabFont, sb, tabTextArea, stringFormat);
	        }
	       
	       
	       
	       }
	       else if(index == hoverIndex)
	       {
	       
	        TabFont = new Font(Font, FontStyle.Bold);
	       using(SolidBrush sb =  new SolidBrush(Color.FromArgb(110,37,133)))
	       {
	        
	       
	        graph.DrawString(tabName, TabFont, sb, tabTextArea, stringFormat);
	        
	       
	        }
	       }
	       else
	       {
	        graph.DrawString(tabName, TabFont, tabBrush, tabTextArea, stringFormat);
	        }
	       stringFormat.Dispose();
	       if (TabFont != Font)
	       {
	           TabFont.Dispose();
	       }
	       
	   }
	// Records each shown page at its current position unless its Name is already known. A page
	// added after an earlier call is therefore recorded at the index it holds now.
	private void RecordShownPages()
	{
		for(int i = 0; i < TabPages.Count;i++)
		{
			if(!tabHideDictionary.ContainsKey(TabPages[i].Name))
			{
				
				TabHideBookkeeping tabHide = new TabHideBookkeeping();
				tabHide.page = TabPages[i];
				tabHide.savedPageIndex = i;
				tabHide.hidden = false;
				tabHideDictionary.Add(TabPages[i].Name,tabHide);
			}
		}
	}
	   public void HideTab(string tabName)
	{
		RecordShownPages();
		if(tabHideDictionary.ContainsKey(tabName))
		{
			// Hiding a tab that is already hidden returns without any change.
			if(tabHideDictionary[tabName].hidden)
			{
				return;
			}
		}
		// Looks the page up by Name. A missing name throws, after the loop above has already
		// recorded the shown pages.
		TabPage page = (TabPage)this.TabPages[tabName];
		if(page == null)
		{
			throw new Exception("tab name not found :" + tabName);
		}
		if(!tabHideDictionary.ContainsKey(tabName))
		{
			
			TabHideBookkeeping tabHide = new TabHideBookkeeping();
			tabHideDictionary.Add(tabName,tabHide);
			
		}
		TabHideBookkeeping tabHiding = tabHideDictionary[tabName];
		tabHiding.page = this.TabPages[tabName];
		tabHiding.hidden = true;
		// The page leaves TabPages but stays referenced in the dictionary, so UnhideTab can add it
		// back.
		this.TabPages.Remove(tabHiding.page);
		
	}
	
	public void UnhideTab(string tabName)
	{
		// Names that were never hidden, or are not hidden now, are ignored.
		if(!tabHideDictionary.ContainsKey(tabName))
		{
			return;
		}
		
		TabHideBookkeeping tabHiding = tabHideDictionary[tabName];
		if(!tabHiding.hidden)
		{
			return;
		}
			
		tabHiding.hidden = false;
		RecordShownPages();
		List<TabHideBookkeeping> tabList = new List<TabHideBookkeeping>();
		foreach(var i in tabHideDictionary.Values)
		{
			tabList.Add(i);
		}
		// Sort gives descending saved index through CompareTo, and Reverse turns that into
		// ascending order, which is the pages' first order.
		tabList.Sort();
		tabList.Reverse();
		// Clears all pages and re-adds every visible page, so the restored tab lands in its saved
		// slot. Layout is suspended during the rebuild.
		this.SuspendLayout();
		this.TabPages.Clear();
		foreach(var i in tabList)
		{
			if(i.hidden==false)
			{
				this.TabPages.Add(i.page);
			}
		}
		this.ResumeLayout(true);
	}
	}
}
