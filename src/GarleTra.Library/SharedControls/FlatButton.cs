/*
 * A Button subclass that paints itself entirely in OnPaint and never calls the base painter. Each
 * paint clears to BackColor, then reads the live left mouse button, cursor position and focus to
 * choose a frame. With visual styles on it draws a toolbar-themed frame through ThemePaint;
 * otherwise it draws a 3D border or nothing. It then draws the image at an aligned spot with
 * 4-pixel margins, followed by the text, trimmed with an ellipsis and drawn in ForeColor, or in
 * GrayText when disabled. OnPaintBackground is left empty, so the Clear call is the only
 * background fill.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Skybound.VisualStyles;

namespace GarleTra.SharedControls
{
	public class FlatButton : Button
	{
		public FlatButton() : base()
		{
			this.FlatStyle = FlatStyle.Flat;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
		{
			// The flat style is always implemented as fill.
			e.Graphics.Clear( BackColor);

			// Track explicitly what mouse and key states are in effect.
			bool pushed =
				((Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left);
			// MousePosition is in screen coordinates, while Bounds is in the parent's client
			// space, so the point is converted through the parent first. This requires the button
			// to have a parent when it paints.
			Point curPoint = this.Parent.PointToClient( Control.MousePosition);
			bool cursorOver = this.Bounds.Contains( curPoint);
			bool hasFocus = this.Focused;
			
			// Only this branch draws a frame in every case. The classic branch below can leave the
			// button with no border at all.
			if (ThemeInformation.VisualStylesEnabled) 
			{
				// With visual styles use the common rendering classes.
				if (this.Enabled) 
				{
					if ( cursorOver) 
					{
						if ( pushed) 
						{
							// Mouse is down, so highlighted, not selected.
							ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
								1, 3, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
						} 
						else 
						{
							// FindForm must return the containing form here. The frame depends on
							// whether that form can take focus, not on the button's own focus.
							if (FindForm().CanFocus) 
							{
								// Mouse is over, so not highlighted, is selected.
								ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
									1, 2, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
							}
							else 
							{
								// Mouse is over, so not highlighted, not selected.
								ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
									1, 1, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
							}
						}
					} 
					else 
					{
						// The button is focused and the left button is held, but the cursor is
						// elsewhere, for example after pressing and then dragging off.
						if ( pushed && hasFocus) 
						{
							// Highlighted, selected.
							ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
								1, 2, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
						} 
						else if ( hasFocus) 
						{
							// Not highlighted, but selected.
							ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
								1, 1, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
							// A ControlDark overlay at alpha 50 is drawn over the clip area after
							// the theme frame, to mark focus.
							e.Graphics.FillRectangle(
								new SolidBrush(Color.FromArgb(50, SystemColors.ControlDark)),
								e.ClipRectangle);
						} 
						else 
						{
							// Not highlighted, not selected.
							ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 
								1, 1, new Rectangle(0, 0, Width, Height), e.ClipRectangle);
						}
					}
				} 
				else 
				{
					// Button is disabled.
					ThemePaint.Draw(e.Graphics, this, ThemeClasses.Toolbar, 1, 4, 
						new Rectangle(0, 0, Width, Height), e.ClipRectangle);
				}
			} 
			else 
			{
				// Without visual styles emulate Windows again.
				if ( Enabled) 
				{
					// When the cursor is over the button, not pushed, and the form cannot focus,
					// no border is drawn. No border is drawn for a disabled button either.
					if ( cursorOver) 
					{
						if ( pushed) 
						{
							// Highlighted, not selected.
							ControlPaint.DrawBorder3D( e.Graphics,
								new Rectangle( 0, 0, Width, Height),
								Border3DStyle.SunkenOuter);
						} 
						else 
						{
							if (FindForm().CanFocus) 
							{
								// Not highlighted, is selected.
								ControlPaint.DrawBorder3D( e.Graphics,
									new Rectangle( 0, 0, Width, Height),
									Border3DStyle.RaisedInner);
							}
						}
					} 
					else 
					{
						// Away from the cursor, only the pushed and focused case gets a raised
						// border. Every other case stays flat.
						if ( pushed && hasFocus ) 
						{
							// Not highlighted, but selected.
							ControlPaint.DrawBorder3D( e.Graphics,
								new Rectangle( 0, 0, Width, Height),
								Border3DStyle.RaisedInner);
						}
					}
				}
			}
			
			// Get the contents in the right alignment.
			StringFormat format= new StringFormat();
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags = 0;
			// Maps TextAlign to a horizontal Alignment and a vertical LineAlignment. For example,
			// BottomLeft gives Near and Far, meaning left and bottom.
			switch (TextAlign) 
			{
				case ContentAlignment.BottomCenter: 
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Far;
					break;
				}
				case ContentAlignment.BottomLeft:
				{
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Far;
					break;
				}
				case ContentAlignment.BottomRight: 
				{
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Far;
					break;
				}
				case ContentAlignment.MiddleCenter: 
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					break;
				}
				case ContentAlignment.MiddleLeft: 
				{
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Center;
					break;
				}
				case ContentAlignment.MiddleRight: 
				{
					format.Alignment = StringAlignment.Far;
					format.LineAlignment = StringAlignment.Center;
					break;
				}
				case ContentAlignment.TopCenter: 
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Near;
					break;
				}
				case ContentAlignment.TopLeft: 
				{
					format.Alignment = StringAlignment.Near;
					format.LineAlignment = StringAlignment.Near;
					break;
				}
				case ContentAlignment.TopRight: 
				{
					format.Alignment = StringAlignment.Far;
					format.LineAlignment= StringAlignment.Near;
					break;
				}
			}

			// Draw the image, calculating placement as now.
			if (Image != null) 
			{
				Point imgAlign;
				// Positions use a 4-pixel margin and halve any leftover space. With an 80x24
				// button and a 16x16 image, MiddleCenter gives (32, 4) and BottomRight gives
				// (80-16-4, 24-16-4) = (60, 4).
				switch (ImageAlign) 
				{
					case ContentAlignment.BottomCenter: 
					{
						imgAlign= new Point( ( Width - Image.Width)/2,
							Height - Image.Height-4);
						break;
					}
					case ContentAlignment.BottomLeft: 
					{
						imgAlign=new Point( 4, Height - Image.Height-4);
						break;
					}
					case ContentAlignment.BottomRight: 
					{
						imgAlign= new Point(
							Width - Image.Width-4,
							Height - Image.Height-4);
						break;
					}
					case ContentAlignment.MiddleCenter: 
					{
						imgAlign= new Point( ( Width - Image.Width)/2,
							( Height - Image.Height)/2);
						break;
					}
					case ContentAlignment.MiddleLeft: 
					{
						imgAlign= new Point( 4, ( Height - Image.Height)/2);
						break;
					}
					case ContentAlignment.MiddleRight: 
					{
						imgAlign= new Point(
							Width - Image.Width-4,
							( Height - Image.Height)/2);
						break;
					}
					case ContentAlignment.TopCenter: 
					{
						imgAlign= new Point(
							( Width - Image.Width)/2, 4);
						break;
					}
					case ContentAlignment.TopLeft: 
					{
						imgAlign=new Point( 4, 4);
						break;
					}
					case ContentAlignment.TopRight: 
					{
						imgAlign= new Point(
							Width - Image.Width - 4, 4);
						break;
					}
					default: 
					{
						imgAlign=new Point( 4, 4);
						break;
					}
				}
				// A disabled image is rendered greyed against BackColor. An enabled one is drawn
				// at its natural size, shifted one pixel down and right while pressed under the
				// cursor.
				if (!Enabled) 
				{
					// Draw the disabled image.
					ControlPaint.DrawImageDisabled( e.Graphics, Image,
						imgAlign.X, imgAlign.Y, BackColor);
				} 
				else 
				{
					// Draw the enabled image.
					if ( pushed && cursorOver) 
					{
						// Draw with a depressed offset.
						e.Graphics.DrawImage(Image, new RectangleF(imgAlign.X+1,
							imgAlign.Y+1, Image.Width, Image.Height));
					} 
					else 
					{
						// Draw normally.
						e.Graphics.DrawImage( Image, new RectangleF(imgAlign.X,
							imgAlign.Y, Image.Width, Image.Height));
					}
				}
			}
			// The text rectangle spans the whole button and ignores where the image was placed, so
			// text and image can overlap.
			RectangleF rect= new RectangleF(0, 0, this.Width, this.Height);
			// Draw the actual text.
			e.Graphics.DrawString( this.Text, this.Font,
				(this.Enabled)?new SolidBrush(this.ForeColor):
				new SolidBrush( SystemColors.GrayText), rect, format);
		}

		/// <summary>
		/// Left empty so the base background is never painted. The Clear at the start of OnPaint
		/// fills the background instead.
		/// </summary>
		protected override void
			OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent) 
		{
			// Intentionally blank.
		}
	}
}
