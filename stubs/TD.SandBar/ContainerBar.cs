// Stand-in for TD.SandBar.ContainerBar: a docked bar with a caption and a client panel that holds other
// controls. The caption shows the bar's Text (and the client panel's Text after it when that differs) and a
// close box; the close box hides the bar (raising VisibleChanged). A click on the caption gives the bar the
// focus, so it raises KeyDown for the keys pressed then.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// A bar that holds controls in its client panel, laid out below its caption.
	/// </summary>
	public class ContainerBar : ToolBar
	{
		#region Constants

		/// <summary>Height of the caption; the client panel starts below it.</summary>
		internal const int CaptionHeight = 27;

		#endregion

		#region Fields

		private ToolBarLayout mFlow = ToolBarLayout.Horizontal;
		private bool mMovable = true;
		private bool mResizable = true;
		private bool mTearable = true;
		private ContainerBarClientPanel mSelectedClientPanel;
		private bool mClosePressed;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates an empty container bar.
		/// </summary>
		public ContainerBar()
		{
			SetStyle(ControlStyles.Selectable, true);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The flow direction of the bar.
		/// </summary>
		public ToolBarLayout Flow
		{
			get { return mFlow; }
			set { mFlow = value; }
		}

		/// <summary>
		/// Whether the user may drag the bar to another dock (bars stay where they are docked here).
		/// </summary>
		public bool Movable
		{
			get { return mMovable; }
			set { mMovable = value; }
		}

		/// <summary>
		/// Whether the user may resize the bar (bars fill their dock here).
		/// </summary>
		public bool Resizable
		{
			get { return mResizable; }
			set { mResizable = value; }
		}

		/// <summary>
		/// Whether the user may tear the bar off into a floating window (not here).
		/// </summary>
		public bool Tearable
		{
			get { return mTearable; }
			set { mTearable = value; }
		}

		/// <summary>
		/// The client panel shown below the caption.
		/// </summary>
		public ContainerBarClientPanel SelectedClientPanel
		{
			get { return mSelectedClientPanel; }
			set
			{
				if (mSelectedClientPanel != null)
				{
					mSelectedClientPanel.TextChanged -= new EventHandler(Panel_TextChanged);
				}
				mSelectedClientPanel = value;
				if (mSelectedClientPanel != null)
				{
					mSelectedClientPanel.TextChanged += new EventHandler(Panel_TextChanged);
				}
				PerformLayout();
				Invalidate();
			}
		}

		#endregion

		#region Private

		private Rectangle CloseBounds
		{
			get { return new Rectangle(Width - 20, 5, 16, 16); }
		}

		private string CaptionText
		{
			get
			{
				string panelText = mSelectedClientPanel == null ? "" : mSelectedClientPanel.Text;
				if (String.IsNullOrEmpty(panelText) || panelText == Text)
				{
					return Text;
				}
				return String.IsNullOrEmpty(Text) ? panelText : Text + " - " + panelText;
			}
		}

		private void Panel_TextChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		#endregion

		#region ToolBar and Control

		internal override ArrayList LayoutItems()
		{
			return new ArrayList();
		}

		internal override void DrawGrip(Graphics g)
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (mSelectedClientPanel != null)
			{
				mSelectedClientPanel.Bounds = new Rectangle(2, CaptionHeight, Math.Max(0, Width - 4), Math.Max(0, Height - CaptionHeight - 2));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle caption = new Rectangle(2, 2, Math.Max(0, Width - 4), CaptionHeight - 5);
			g.FillRectangle(SystemBrushes.InactiveCaption, caption);
			Rectangle textBounds = new Rectangle(caption.X + 4, caption.Y, Math.Max(0, caption.Width - 28), caption.Height);
			TextRenderer.DrawText(g, CaptionText, Font, textBounds, SystemColors.InactiveCaptionText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			ControlPaint.DrawCaptionButton(g, CloseBounds, CaptionButton.Close, mClosePressed ? ButtonState.Pushed : ButtonState.Normal);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			if (CloseBounds.Contains(e.Location))
			{
				mClosePressed = true;
				Capture = true;
				Invalidate();
			}
			else
			{
				Focus();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!mClosePressed)
			{
				return;
			}
			mClosePressed = false;
			Capture = false;
			Invalidate();
			if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location))
			{
				Visible = false;
			}
		}

		#endregion
	}
}
