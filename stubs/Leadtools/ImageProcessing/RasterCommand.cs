// Stands in for the imaging toolkit's command base (Leadtools.ImageProcessing.RasterCommand, IRasterCommand), the batch
// processor (RasterCommandProcessor) and their event arguments.
// Every command of every family derives from RasterCommand and overrides RunCommand; a command that does not override it
// leaves the image as it is (Run then returns RasterImageChangedFlags.None). Run reports progress 0 and 100; a handler that
// sets Cancel at 0 stops the command before it changes anything.
using System;

namespace Leadtools.ImageProcessing
{
	public interface IRasterCommand
	{
		RasterImageChangedFlags Run(RasterImage image);
	}

	public abstract class RasterCommand : IRasterCommand
	{
		public bool HasProgress { get { return true; } }
		public event EventHandler<RasterCommandProgressEventArgs> Progress;

		public RasterImageChangedFlags Run(RasterImage image)
		{
			if (image == null) throw new ArgumentNullException("image");
			if (OnProgress(0)) return RasterImageChangedFlags.None;
			var flags = RunCommand(image);
			OnProgress(100);
			image.OnChanged(flags);
			return flags;
		}

		/// <summary>Does the command's work on the image; returns what changed.</summary>
		protected virtual RasterImageChangedFlags RunCommand(RasterImage image) { return RasterImageChangedFlags.None; }

		/// <summary>Raises Progress; true when a handler asked to cancel.</summary>
		protected bool OnProgress(int percent)
		{
			if (Progress == null) return false;
			var e = new RasterCommandProgressEventArgs(percent);
			Progress(this, e);
			return e.Cancel;
		}

		public override string ToString() { return GetType().Name; }
	}

	public class RasterCommandProgressEventArgs : EventArgs
	{
		public RasterCommandProgressEventArgs(int percent) { Percent = percent; }
		public int Percent { get; private set; }
		public bool Cancel { get; set; }
	}

	/// <summary>Runs every command on every image, in order, reporting progress per command.</summary>
	public class RasterCommandProcessor
	{
		public RasterCollection<RasterImage> Images { get; } = new RasterCollection<RasterImage>();
		public RasterCollection<IRasterCommand> Commands { get; } = new RasterCollection<IRasterCommand>();
		public event EventHandler<RasterCommandProcessorProgressEventArgs> Progress;

		public void Run()
		{
			for (int i = 0; i < Images.Count; i++)
			{
				for (int c = 0; c < Commands.Count; c++)
				{
					var cmd = Commands[c] as RasterCommand;
					var cancel = Report(i, c, cmd, 0);
					if (cancel == RasterCommandProcessorCancel.All) return;
					if (cancel == RasterCommandProcessorCancel.Image) break;
					if (cancel == RasterCommandProcessorCancel.Command) continue;
					Commands[c].Run(Images[i]);
					cancel = Report(i, c, cmd, 100);
					if (cancel == RasterCommandProcessorCancel.All) return;
					if (cancel == RasterCommandProcessorCancel.Image) break;
				}
			}
		}

		private RasterCommandProcessorCancel Report(int image, int command, RasterCommand cmd, int percent)
		{
			if (Progress == null) return RasterCommandProcessorCancel.None;
			var e = new RasterCommandProcessorProgressEventArgs
			{
				Image = Images[image], ImageNumber = image + 1, TotalImages = Images.Count,
				Command = cmd, CommandNumber = command + 1, TotalCommands = Commands.Count, Percent = percent
			};
			Progress(this, e);
			return e.Cancel;
		}
	}

	public class RasterCommandProcessorProgressEventArgs : EventArgs
	{
		public RasterImage Image { get; internal set; }
		public int ImageNumber { get; internal set; }
		public int TotalImages { get; internal set; }
		public RasterCommand Command { get; internal set; }
		public int CommandNumber { get; internal set; }
		public int TotalCommands { get; internal set; }
		public int Percent { get; internal set; }
		public RasterCommandProcessorCancel Cancel { get; set; }
	}
}
