/*
 * The thin bar above a Graph's plot that shows the run mode over time. Graph draws the bar into a
 * bitmap and hands it over with CacheBitmap; the bar repaints from its own copy of that bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class RunModeArea : Control
	{
		private Bitmap bmpCache;

		/// <summary>
		/// Keeps a copy of bmp, so the caller may dispose its own; the previous copy is disposed.
		/// </summary>
		public void CacheBitmap(Bitmap bmp)
		{
			if (bmpCache != null)
				bmpCache.Dispose();

			bmpCache = (Bitmap)bmp.Clone();
		}

		// The cached bitmap covers the whole bar, so the background is not erased (no flicker).
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (bmpCache != null)
				e.Graphics.DrawImage(bmpCache, 0, 0, ClientRectangle, GraphicsUnit.Pixel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && bmpCache != null)
			{
				bmpCache.Dispose();
				bmpCache = null;
			}
			base.Dispose(disposing);
		}
	}
}
