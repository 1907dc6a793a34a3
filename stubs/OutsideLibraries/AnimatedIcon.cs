// Stand-in for the AnimatedIcon control: shows the frames of its ImageList one after another on a timer.
using System;
using System.Windows.Forms;

namespace AnimatedIcon
{
	public class AnimatedIcon : Control
	{
		readonly Timer timer = new Timer();
		ImageList imageList;
		int frame;
		int delay = 100;
		int pause;

		public AnimatedIcon()
		{
			DoubleBuffered = true;
			timer.Tick += OnTick;
		}

		public ImageList ImageList
		{
			set { imageList = value; frame = 0; Invalidate(); }
		}

		// Milliseconds between two frames.
		public int Delay
		{
			set { delay = value; }
		}

		// Extra milliseconds the last frame stays before the cycle starts again.
		public int Pause
		{
			set { pause = value; }
		}

		public void StartAnimation()
		{
			frame = 0;
			timer.Interval = Math.Max(1, delay);
			timer.Start();
			Invalidate();
		}

		void OnTick(object sender, EventArgs e)
		{
			int count = imageList == null ? 0 : imageList.Images.Count;
			if (count == 0)
				return;
			frame = (frame + 1) % count;
			timer.Interval = Math.Max(1, frame == count - 1 ? delay + pause : delay);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (imageList != null && frame < imageList.Images.Count)
				imageList.Draw(e.Graphics, (Width - imageList.ImageSize.Width) / 2, (Height - imageList.ImageSize.Height) / 2, frame);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
