// Example for 007_LeadtoolsFormsOcr (OCR engine plug-in): plays the engine manager. It creates the engine with the
// manager's key and starts it; start-up stops at the toolkit's licence check, as it must without a licence.
using System;
using Leadtools;
using Leadtools.Forms.Ocr.Professional;

namespace Examples
{
	public static class Part007
	{
		public static int Run(string[] args)
		{
			var engine = new OcrEngine("EBDBEE0B-EC5C-4017-AB97-02342FEBB3AB", false);
			try
			{
				engine.Startup(null, null, null, null);
				Console.WriteLine("started");
			}
			catch (RasterException e)
			{
				Console.WriteLine("start-up refused: " + e.Message);
			}
			Console.WriteLine("engine started: " + engine.IsStarted);
			return 0;
		}
	}
}
