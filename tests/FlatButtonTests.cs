/*
 * Checks how FlatButton paints by drawing it into a bitmap and measuring the box of pixels that
 * are not white, first with visual styles off and then on. Both tests set the process-wide
 * Application.VisualStyleState, so test parallelization is turned off, and Dispose, which xUnit
 * calls after each test, resets the state.
 */
using System.Drawing;
using System.Windows.Forms;
using VisualStyleState = System.Windows.Forms.VisualStyles.VisualStyleState;
using GarleTra.SharedControls;
using Xunit;

//the FlatButton tests switch the process-wide visual style state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarleTra.Library.Tests
{
	public class FlatButtonTests : System.IDisposable
	{
		//back to the default, which Mono's ListView needs once visual styles are enabled
		public void Dispose()
		{
			Application.VisualStyleState = VisualStyleState.ClientAndNonClientAreasEnabled;
		}

		/// <summary>
		/// The 100 by 40 size and white background are what the pixel checks below measure against.
		/// </summary>
		static FlatButton NewButton()
		{
			FlatButton b = new FlatButton();
			b.Size = new Size(100, 40);
			b.BackColor = Color.White;
			new Form().Controls.Add(b);
			return b;
		}

		static Bitmap Paint(FlatButton b)
		{
			Bitmap bmp = new Bitmap(b.Width, b.Height);
			b.DrawToBitmap(bmp, new Rectangle(0, 0, b.Width, b.Height));
			return bmp;
		}

		//bounds of the pixels that differ from the white background
		static Rectangle Drawn(Bitmap bmp, out int darkest)
		{
			// The bounds start inverted, so with no non-white pixel r stays -1 and Rectangle.Empty
			// is returned; darkest starts at 765, the R+G+B sum of white.
			int l = bmp.Width, t = bmp.Height, r = -1, btm = -1;
			darkest = 3 * 255;
			for (int y = 0; y < bmp.Height; y++)
				for (int x = 0; x < bmp.Width; x++)
				{
					Color c = bmp.GetPixel(x, y);
					if (c.ToArgb() == Color.White.ToArgb())
						continue;
					l = System.Math.Min(l, x); t = System.Math.Min(t, y);
					r = System.Math.Max(r, x); btm = System.Math.Max(btm, y);
					darkest = System.Math.Min(darkest, c.R + c.G + c.B);
				}
			// r and btm are the last drawn column and row, so one is added: an 8 by 8 image at x
			// 88..95, y 28..35 gives (88, 28, 8, 8).
			return r < 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r + 1, btm + 1);
		}

		[Fact]
		public void ClassicBranchPlacesTextAndImageAndGreysWhenDisabled()
		{
			Application.VisualStyleState = VisualStyleState.NoneEnabled;
			FlatButton b = NewButton();
			int darkest;
			b.Text = "Xy";
			b.TextAlign = ContentAlignment.TopLeft;
			Rectangle text = Drawn(Paint(b), out darkest);
			// On a 100 by 40 button, top-left text must end left of x 50 and above y 20; darkest
			// below 100 means dark text.
			Assert.True(text.Right < 50 && text.Bottom < 20, text.ToString());
			Assert.True(darkest < 100);

			b.TextAlign = ContentAlignment.BottomRight;
			b.Enabled = false;
			text = Drawn(Paint(b), out darkest);
			Assert.True(text.Left > 50 && text.Top > 20, text.ToString());
			Color grey = SystemColors.GrayText;
			// No disabled text pixel may be darker than the GrayText colour, compared by R+G+B.
			Assert.InRange(darkest, grey.R + grey.G + grey.B, 3 * 255 - 1);

			Bitmap red = new Bitmap(8, 8);
			using (Graphics g = Graphics.FromImage(red))
				g.Clear(Color.Red);
			b.Text = "";
			b.Image = red;
			b.ImageAlign = ContentAlignment.BottomRight;
			b.Enabled = true;
			Bitmap bmp = Paint(b);
			// The bottom-right image ends at x 96 and y 36, leaving a 4 pixel margin to the 100 by
			// 40 edges.
			Assert.Equal(new Rectangle(88, 28, 8, 8), Drawn(bmp, out darkest));
			Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(91, 31).ToArgb());
			b.Enabled = false;
			// Pixel (91, 31) lies inside the image, so when disabled it must no longer be pure
			// red.
			Assert.NotEqual(Color.Red.ToArgb(), Paint(b).GetPixel(91, 31).ToArgb());
		}

		[Fact]
		public void ThemedBranchPaintsToolbarButtonBackground()
		{
			Application.EnableVisualStyles();
			Application.VisualStyleState = VisualStyleState.ClientAndNonClientAreasEnabled;
			FlatButton b = NewButton();
			int darkest;
			// The themed toolbar background reaches all four edges of the button.
			Assert.Equal(new Rectangle(0, 0, 100, 40), Drawn(Paint(b), out darkest));

			Application.VisualStyleState = VisualStyleState.NoneEnabled;
			// The same button, with no text or image, draws nothing once styles are off, so the
			// state is read at paint time.
			Assert.Equal(Rectangle.Empty, Drawn(Paint(b), out darkest));
		}
	}
}
