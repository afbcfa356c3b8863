using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlraVio
{
	[Designer(typeof(ChartControlDesigner))]
	public class ChartControl : System.Windows.Forms.Control
	{
		#region Constants
		private const int MIN_WIDTH = 170;
		private const int MIN_HEIGHT = 120;
		#endregion

		#region Initialization
		protected override void OnSizeChanged(EventArgs e) 
		{
			if(Size.Height < MIN_HEIGHT) 
			{
				Size = new System.Drawing.Size(
					Size.Width,
					MIN_HEIGHT
					);
			}
			if(Size.Width < MIN_WIDTH) 
			{
				Size = new System.Drawing.Size(
					(int)MIN_WIDTH,
					Size.Height
					);
			}
			base.OnSizeChanged (e);
		}
		#endregion

		#region Callback registration
		public delegate void PreDrawOverlayEventHandler(object sender, System.EventArgs e);
		public void RegisterPreDrawOverlay(PreDrawOverlayEventHandler handler) 
		{
			chartBackend.PreDrawOverlay = handler;
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private ChartBackend chartBackend;
		public ChartControl()
		{
			InitializeComponent();

			// This turns off the control's background so all of the drawing is done manually
			SetStyle(ControlStyles.UserPaint|ControlStyles.OptimizedDoubleBuffer,true);

			chartBackend = new ChartBackend();
		}
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Localizable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public List<Overlay> Overlays 
		{
			get 
			{
				return chartBackend.Overlays;
			}	
			set 
			{ 
				chartBackend.Overlays = value;
			}}

		#endregion
		#region Mouse and Keyboard events - ranges does not allow for input to be taken locally

		private void ChartControl_KeyPress(object sender , KeyPressEventArgs e)
		{
		}
		#endregion
		
		public void SetSeries(Series series)
		{
			this.chartBackend.Series = series;
		}
		public Series GetSeries()
		{
			return this.chartBackend.Series;
		}

		public List<Series> GetSeriesList()
		{
			return this.chartBackend.SeriesList;
		}
		public void SetSeriesList(List<Series> list)
		{
			this.chartBackend.SeriesList = list;
		}
		

		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			if(DesignMode)
			{
				using (Pen redPen = new Pen(Color.Black))
				{
					Rectangle rect = new Rectangle(ClientRectangle.X,ClientRectangle.Y,ClientRectangle.Width,ClientRectangle.Height);
					rect.Inflate(-2,-2);
					e.Graphics.DrawRectangle(redPen,rect);
				}
			}
			chartBackend.Draw(e.Graphics, ClientRectangle);
		}
		
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			chartBackend.OnMouseUp(mevent);
			base.OnMouseUp (mevent);
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			Focus();
			chartBackend.OnMouseDown(mevent);
			base.OnMouseDown (mevent);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			bool isRedrawRequired = chartBackend.OnMouseMove(e);
			if (isRedrawRequired) Invalidate();

			base.OnMouseMove (e);
		}

		#endregion

		#region Keyboard ranging
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '-')
			{
                chartBackend.ZoomOut();
				Invalidate();
			}

			if (e.KeyChar == '+' || e.KeyChar == '=')
			{
                chartBackend.ZoomIn();
				Invalidate();
			}
			
			base.OnKeyPress(e);
		}
		#endregion
		#region BL Interactions
		
		public void ScrollToEnd()
		{
			chartBackend.ScrollToEnd(this.chartBackend.Series);	
		}
		
		public void ClearSeries()
		{
            chartBackend.ClearSeries();
            Invalidate();
		}
		#endregion	
		#region Graph Dimensions
		/// <summary>
		/// Sets the pad offset for the axis from the top. 
		/// This affects the strategy for calculating the size and shape of the plotarea.
		/// </summary>
		public int PadOffsetForAxisTop
		{
			get
			{
				return chartBackend.PadOffsetForAxisTop;
			}
			set
			{
				chartBackend.PadOffsetForAxisTop=value;
			}
		}

		/// <summary>
		/// Sets the pad offset for the axis from the bottom. 
		/// This affects the strategy for calculating the size and shape of the plotarea.
		/// </summary>
		public int PadOffsetForAxisBottom
		{
			get
			{
				return chartBackend.PadOffsetForAxisBottom;
			}
			set
			{
				chartBackend.PadOffsetForAxisBottom=value;
			}
		}
		/// <summary>
		/// Sets the pad offset for the axis from the left. 
		/// This affects the strategy for calculating the size and shape of the plotarea.
		/// </summary>
		public int PadOffsetForAxisLeft
		{
			get
			{
				return chartBackend.PadOffsetForAxisLeft;
			}
			set
			{
				chartBackend.PadOffsetForAxisLeft = value;
			}
		}
		/// <summary>
		/// Sets the pad offset for the axis from the right. 
		/// This affects the strategy for calculating the size and shape of the plotarea.
		/// </summary>
		public int PadOffsetForAxisRight
		{
			get
			{
				return chartBackend.PadOffsetForAxisRight;
			}
			set
			{
				chartBackend.PadOffsetForAxisRight = value;
			}
		}

		/// <summary>
		/// Returns a rectangle relative to the control's client area where the graph area is defined. 
		/// </summary>
		public Rectangle GetGraphArea()
		{
			return chartBackend.GetGraphArea(this.ClientRectangle);
		}
		#endregion

		#region Axis Properties
		/// <summary>
		/// Returns the axis info object held by the Backend class. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Localizable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public AxisInfo Axis
		{
			get
			{
				return chartBackend.Axis;
			}
			set
			{
				chartBackend.Axis = value;
			}
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
	#region Designer
	/// <summary>
	/// This provides a custom designer for the custom graph object. 
	/// </summary>
	public class ChartControlDesigner :  ParentControlDesigner
	{
		public override SelectionRules SelectionRules
		{
			get
			{
				return SelectionRules.Moveable |
					SelectionRules.BottomSizeable |
					SelectionRules.LeftSizeable |
					SelectionRules.RightSizeable;
			}
		}
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties (properties);
		}
	}
	#endregion
}
