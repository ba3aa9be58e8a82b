// Stands in for the imaging toolkit's raster file dialogs (Leadtools.WinForms.CommonDialogs.File.RasterOpenDialog,
// RasterSaveDialog and their data, option and format-list classes). Real: both dialogs run the WinForms Open/SaveFileDialog
// with a filter built from their formats; the open dialog then loads each chosen file through RasterCodecs into
// OpenedFileData (image, info, page, thumbnail when asked) raising LoadProgress; the save dialog reports FileName, Format
// (by the chosen filter entry) and BitsPerPixel and, with AutoProcess, saves Image there through RasterCodecs.
// The save formats offered are the ones the codecs stand-in writes (BMP, JPEG, PNG, GIF, TIFF).
// Left as they are (stored only): preview, options pages, stamps, J2K and quality-factor options, dialog strings (kept per id).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Leadtools.Codecs;

namespace Leadtools.WinForms.CommonDialogs.File
{
	public class RasterDialogHelpEventArgs : EventArgs
	{
		public RasterDialogHelpEventArgs(RasterDialogHelpName dialog) { Dialog = dialog; }
		public RasterDialogHelpName Dialog { get; private set; }
	}

	public class RasterDialogLoadProgressEventArgs : EventArgs
	{
		public RasterDialogLoadProgressEventArgs(RasterDialogFileData data, int filePercent, int totalPercent) { LoadRasterFileData = data; FilePercent = filePercent; TotalPercent = totalPercent; }
		public RasterDialogFileData LoadRasterFileData { get; private set; }
		public int FilePercent { get; private set; }
		public int TotalPercent { get; private set; }
		public bool Cancel { get; set; }
	}

	public class RasterDialogStrings
	{
		public RasterDialogStrings(string text, RasterDialogStringsId id) { Text = text; DialogStringId = id; }
		public RasterDialogStringsId DialogStringId { get; private set; }
		public string Text { get; set; }
		internal static readonly Dictionary<RasterDialogStringsId, string> Table = new Dictionary<RasterDialogStringsId, string>();
		internal static RasterDialogStrings Get(RasterDialogStringsId id) { string s; return new RasterDialogStrings(Table.TryGetValue(id, out s) ? s : id.ToString(), id); }
		internal static RasterDialogStrings Set(RasterDialogStrings s) { Table[s.DialogStringId] = s.Text; return s; }
	}

	public class RasterDialogMetaFileOptions { public int XResolution { get; set; } = 96; public int YResolution { get; set; } = 96; }
	public class RasterDialogMiscFileOptions { public int XResolution { get; set; } = 96; public int YResolution { get; set; } = 96; }
	public class RasterDialogXpsFileOptions { }
	public class RasterDialogPdfFileOptions
	{
		public int DisplayDepth { get; set; } = 24;
		public int GraphicsAlpha { get; set; } = 1;
		public int TextAlpha { get; set; } = 1;
		public string Password { get; set; }
		public bool UseLibFonts { get; set; } = true;
		public int XResolution { get; set; } = 150;
		public int YResolution { get; set; } = 150;
	}

	public class RasterDialogFileOptions
	{
		public RasterDialogFileOptions(RasterDialogFileOptionsType fileType) { FileType = fileType; }
		public RasterDialogFileOptionsType FileType { get; private set; }
		public RasterDialogMetaFileOptions MetaOptions { get; set; } = new RasterDialogMetaFileOptions();
		public RasterDialogMiscFileOptions MiscOptions { get; set; } = new RasterDialogMiscFileOptions();
		public RasterDialogPdfFileOptions PdfOptions { get; set; } = new RasterDialogPdfFileOptions();
		public RasterDialogXpsFileOptions XpsOptions { get; set; } = new RasterDialogXpsFileOptions();
		public void Copy(RasterDialogFileOptions source)
		{
			FileType = source.FileType; MetaOptions = source.MetaOptions; MiscOptions = source.MiscOptions; PdfOptions = source.PdfOptions; XpsOptions = source.XpsOptions;
		}
	}

	public class RasterDialogFileData : IDisposable
	{
		public string Name { get; set; }
		public RasterImage Image { get; set; }
		public RasterImage Thumbnail { get; set; }
		public CodecsImageInfo FileInfo { get; set; }
		public int PageNumber { get; set; } = 1;
		public int Passes { get; set; } = 1;
		public bool LoadCompressed { get; set; }
		public bool LoadRotated { get; set; }
		public RasterDialogFileOptions Options { get; set; } = new RasterDialogFileOptions(RasterDialogFileOptionsType.None);
		public void Dispose() { if (Image != null) Image.Dispose(); if (Thumbnail != null) Thumbnail.Dispose(); }
	}

	public class RasterOpenDialogLoadFormat
	{
		public RasterOpenDialogLoadFormat(string name, string extensions) { Name = name; Extensions = extensions; }
		public string Name { get; set; }
		/// <summary>Patterns separated by ';', e.g. "*.png;*.bmp".</summary>
		public string Extensions { get; set; }
	}

	/// <summary>The file types the save dialog can offer: the ones the codecs write.</summary>
	internal static class SaveTypes
	{
		internal static readonly Dictionary<RasterDialogFileTypesIndex, Tuple<string, string, RasterImageFormat, int[]>> All = new Dictionary<RasterDialogFileTypesIndex, Tuple<string, string, RasterImageFormat, int[]>>
		{
			{ RasterDialogFileTypesIndex.WindowsBitmap, Tuple.Create("Windows Bitmap", "bmp", RasterImageFormat.Bmp, new[] { 1, 4, 8, 24, 32 }) },
			{ RasterDialogFileTypesIndex.Jpeg, Tuple.Create("JPEG", "jpg", RasterImageFormat.Jpeg, new[] { 24, 8 }) },
			{ RasterDialogFileTypesIndex.CServePng, Tuple.Create("Portable Network Graphics", "png", RasterImageFormat.Png, new[] { 24, 32, 8, 1 }) },
			{ RasterDialogFileTypesIndex.CompuServeGif, Tuple.Create("CompuServe GIF", "gif", RasterImageFormat.Gif, new[] { 8 }) },
			{ RasterDialogFileTypesIndex.Tiff, Tuple.Create("TIFF", "tif", RasterImageFormat.Tif, new[] { 24, 32, 8, 1 }) },
		};
		internal static Tuple<string, string, RasterImageFormat, int[]> Of(RasterDialogFileTypesIndex type)
		{
			Tuple<string, string, RasterImageFormat, int[]> t;
			// Any file type index outside the five in All gets its enum name as both name and
			// extension, RasterImageFormat.Unknown and 24 bits per pixel, whereas the toolkit maps
			// each index to a real format.
			return All.TryGetValue(type, out t) ? t : Tuple.Create(type.ToString(), type.ToString().ToLowerInvariant(), RasterImageFormat.Unknown, new[] { 24 });
		}
	}

	public class RasterSaveDialogFileSubType
	{
		public RasterSaveDialogFileSubType(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex)
		{
			var t = SaveTypes.Of(fileTypeIndex);
			FileTypeIndex = fileTypeIndex; BitsPerPixel = bitsPerPixel; Format = t.Item3; Extension = t.Item2; Name = t.Item1 + " " + subTypeIndex;
		}
		public RasterDialogFileTypesIndex FileTypeIndex { get; private set; }
		public int BitsPerPixel { get; private set; }
		public RasterImageFormat Format { get; set; }
		public string Extension { get; set; }
		public string Name { get; set; }
		public RasterSaveDialogFormatFlags FormatFlags { get; set; }
	}

	public class RasterSaveDialogSubTypesList : List<RasterSaveDialogFileSubType>
	{
		public RasterSaveDialogSubTypesList(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, RasterDialogFileSubTypeDataContent content)
		{
			if (content == RasterDialogFileSubTypeDataContent.Default) Add(fileTypeIndex, bitsPerPixel, 0);
		}
		public void Add(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, int subTypeIndex) { Add(new RasterSaveDialogFileSubType(fileTypeIndex, bitsPerPixel, subTypeIndex)); }
	}

	public class RasterSaveDialogBitsPerPixel
	{
		public RasterSaveDialogBitsPerPixel(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel)
		{
			BitsPerPixel = bitsPerPixel; DefaultExtension = SaveTypes.Of(fileTypeIndex).Item2;
			SubFormatsList = new RasterSaveDialogSubTypesList(fileTypeIndex, bitsPerPixel, RasterDialogFileSubTypeDataContent.Default);
		}
		public int BitsPerPixel { get; private set; }
		public string DefaultExtension { get; set; }
		public int DefaultSubFormatIndex { get; set; }
		public RasterSaveDialogFormatFlags Flags { get; set; }
		public RasterSaveDialogSubTypesList SubFormatsList { get; set; }
	}

	public class RasterSaveDialogBitsPerPixelList : List<RasterSaveDialogBitsPerPixel>
	{
		public RasterSaveDialogBitsPerPixelList(RasterDialogFileTypesIndex fileTypeIndex, RasterDialogBitsPerPixelDataContent content)
		{
			if (content == RasterDialogBitsPerPixelDataContent.Default)
				foreach (var bpp in SaveTypes.Of(fileTypeIndex).Item4) Add(new RasterSaveDialogBitsPerPixel(fileTypeIndex, bpp));
		}
		public void Add(RasterDialogFileTypesIndex fileTypeIndex, int bitsPerPixel, RasterDialogFileSubTypeDataContent content)
		{
			Add(new RasterSaveDialogBitsPerPixel(fileTypeIndex, bitsPerPixel) { SubFormatsList = new RasterSaveDialogSubTypesList(fileTypeIndex, bitsPerPixel, content) });
		}
	}

	public class RasterSaveDialogFileFormat
	{
		public RasterSaveDialogFileFormat(RasterDialogFileTypesIndex fileTypeIndex)
		{
			var t = SaveTypes.Of(fileTypeIndex);
			FileTypeIndex = fileTypeIndex; Name = t.Item1; Extension = t.Item2; Format = t.Item3; DefaultBitsPerPixel = t.Item4[0];
			BitsPerPixelList = new RasterSaveDialogBitsPerPixelList(fileTypeIndex, RasterDialogBitsPerPixelDataContent.Default);
		}
		public RasterDialogFileTypesIndex FileTypeIndex { get; private set; }
		public string Name { get; set; }
		public string Extension { get; set; }
		public RasterImageFormat Format { get; set; }
		public int DefaultBitsPerPixel { get; set; }
		public RasterSaveDialogBitsPerPixelList BitsPerPixelList { get; set; }
	}

	public class RasterSaveDialogFileFormatsList : List<RasterSaveDialogFileFormat>
	{
		public RasterSaveDialogFileFormatsList(RasterDialogFileFormatDataContent content)
		{
			if (content == RasterDialogFileFormatDataContent.Default) foreach (var t in SaveTypes.All.Keys) Add(new RasterSaveDialogFileFormat(t));
		}
		public void Add(RasterDialogFileTypesIndex fileTypeIndex, RasterDialogBitsPerPixelDataContent content)
		{
			Add(new RasterSaveDialogFileFormat(fileTypeIndex) { BitsPerPixelList = new RasterSaveDialogBitsPerPixelList(fileTypeIndex, content) });
		}
	}

	public class RasterOpenDialog : IDisposable
	{
		private readonly RasterCodecs _codecs;
		public RasterOpenDialog(RasterCodecs codecs) { _codecs = codecs; }
		public static RasterDialogStrings GetDialogString(RasterDialogStringsId id) { return RasterDialogStrings.Get(id); }
		public static RasterDialogStrings SetDialogString(RasterDialogStrings dialogString) { return RasterDialogStrings.Set(dialogString); }

		public event EventHandler<RasterDialogHelpEventArgs> Help;
		public event EventHandler<RasterDialogLoadProgressEventArgs> LoadProgress;

		public string Title { get; set; }
		public string FileName { get; set; }
		public string InitialDirectory { get; set; }
		public string DefaultExt { get; set; }
		public RasterOpenDialogLoadFormat[] Filter { get; set; }
		public int FilterIndex { get; set; } = 1;
		public bool CheckFileExists { get; set; } = true;
		public bool CheckPathExists { get; set; } = true;
		public bool DereferenceLinks { get; set; } = true;
		public bool Multiselect { get; set; }
		public bool EnableSizing { get; set; } = true;
		public bool GenerateThumbnail { get; set; }
		public bool LoadFileImage { get; set; } = true;
		public bool LoadCompressed { get; set; }
		public bool LoadRotated { get; set; }
		public bool LoadOptions { get; set; }
		public bool PreviewWindowVisible { get; set; }
		public bool ShowDeletePage { get; set; }
		public bool ShowFileInformation { get; set; }
		public bool ShowGeneralOptions { get; set; }
		public bool ShowHelp { get; set; }
		public bool ShowLoadCompressed { get; set; }
		public bool ShowLoadOptions { get; set; }
		public bool ShowLoadRotated { get; set; }
		public bool ShowMultipage { get; set; }
		public bool ShowPdfOptions { get; set; }
		public bool ShowPreview { get; set; }
		public bool ShowProgressive { get; set; }
		public bool ShowRasterOptions { get; set; }
		public bool ShowTotalPages { get; set; }
		public bool ShowXpsOptions { get; set; }
		public bool UseFileStamptoPreview { get; set; }
		public IList<RasterDialogFileData> OpenedFileData { get; private set; }

		public DialogResult ShowDialog(IWin32Window owner)
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.Title = Title; dlg.FileName = FileName; dlg.InitialDirectory = InitialDirectory; dlg.DefaultExt = DefaultExt;
				dlg.CheckFileExists = CheckFileExists; dlg.CheckPathExists = CheckPathExists; dlg.DereferenceLinks = DereferenceLinks; dlg.Multiselect = Multiselect;
				dlg.ShowHelp = ShowHelp;
				dlg.HelpRequest += delegate { if (Help != null) Help(this, new RasterDialogHelpEventArgs(RasterDialogHelpName.Open)); };
				var filter = Filter == null ? new RasterOpenDialogLoadFormat[0] : Filter.Where(f => f != null).ToArray();
				dlg.Filter = filter.Length == 0 ? "All Files (*.*)|*.*" : string.Join("|", filter.Select(f => f.Name + "|" + f.Extensions));
				dlg.FilterIndex = FilterIndex;
				var result = owner == null || owner.Handle == IntPtr.Zero ? dlg.ShowDialog() : dlg.ShowDialog(owner);
				if (result != DialogResult.OK) return result;
				FileName = dlg.FileName; FilterIndex = dlg.FilterIndex;
				var names = dlg.FileNames.Length > 0 ? dlg.FileNames : new[] { dlg.FileName };
				var list = new List<RasterDialogFileData>();
				for (int i = 0; i < names.Length; i++)
				{
					var data = new RasterDialogFileData { Name = names[i], LoadCompressed = LoadCompressed, LoadRotated = LoadRotated };
					var codecs = _codecs ?? new RasterCodecs();
					data.FileInfo = codecs.GetInformation(names[i], true);
					if (LoadFileImage) data.Image = codecs.Load(names[i]);
					if (GenerateThumbnail && data.Image != null)
						using (var gdi = data.Image.ConvertToGdiPlusImage())
						using (var small = new System.Drawing.Bitmap(gdi, Math.Max(1, gdi.Width / 4), Math.Max(1, gdi.Height / 4))) data.Thumbnail = new RasterImage(small);
					list.Add(data);
					// Progress is raised once per file, only after that file has fully loaded,
					// with FilePercent always 100 and TotalPercent the share of files done (the
					// second of four files gives 2 * 100 / 4 = 50), whereas the toolkit raises it
					// while each file is loading; setting Cancel stops before the next file, and
					// the files already loaded stay in OpenedFileData.
					var progress = new RasterDialogLoadProgressEventArgs(data, 100, (i + 1) * 100 / names.Length);
					if (LoadProgress != null) LoadProgress(this, progress);
					if (progress.Cancel) break;
				}
				OpenedFileData = list;
				return DialogResult.OK;
			}
		}
		public void Dispose() { }
	}

	public class RasterSaveDialog : IDisposable
	{
		private readonly RasterCodecs _codecs;
		public RasterSaveDialog(RasterCodecs codecs) { _codecs = codecs; }
		public static RasterDialogStrings GetDialogString(RasterDialogStringsId id) { return RasterDialogStrings.Get(id); }
		public static RasterDialogStrings SetDialogString(RasterDialogStrings dialogString) { return RasterDialogStrings.Set(dialogString); }

		public event EventHandler<RasterDialogHelpEventArgs> Help;

		public string Title { get; set; }
		public string FileName { get; set; }
		public string InitialDirectory { get; set; }
		public string DefaultExt { get; set; }
		public RasterImage Image { get; set; }
		public bool AutoProcess { get; set; }
		public bool PromptOverwrite { get; set; } = true;
		public bool EnableSizing { get; set; } = true;
		public RasterSaveDialogFileFormatsList FileFormatsList { get; set; } = new RasterSaveDialogFileFormatsList(RasterDialogFileFormatDataContent.Default);
		public RasterDialogFileTypesIndex FileTypeIndex { get; set; } = RasterDialogFileTypesIndex.CServePng;
		public int FileSubTypeIndex { get; set; }
		public RasterImageFormat Format { get; set; }
		public int BitsPerPixel { get; set; }
		public int PageNumber { get; set; } = 1;
		public CodecsSavePageMode MultiPage { get; set; }
		public int QualityFactor { get; set; }
		public bool Interlaced { get; set; }
		public int Passes { get; set; }
		public CodecsAbcQualityFactor AbcQualityFactor { get; set; }
		public CodecsCmpQualityFactorPredefined CmpQualityFactor { get; set; }
		public CodecsJpeg2000SaveOptions FileJ2kOptions { get; set; }
		public bool WithStamp { get; set; }
		public int StampBitsPerPixel { get; set; }
		public int StampWidth { get; set; }
		public int StampHeight { get; set; }
		public bool ShowHelp { get; set; }
		public bool ShowOptions { get; set; }
		public bool ShowQualityFactor { get; set; }
		public bool ShowFileOptionsBasicJ2kOptions { get; set; }
		public bool ShowFileOptionsJ2kOptions { get; set; }
		public bool ShowFileOptionsMultipage { get; set; }
		public bool ShowFileOptionsProgressive { get; set; }
		public bool ShowFileOptionsQualityFactor { get; set; }
		public bool ShowFileOptionsStamp { get; set; }

		public DialogResult ShowDialog(IWin32Window owner)
		{
			var formats = (FileFormatsList ?? new RasterSaveDialogFileFormatsList(RasterDialogFileFormatDataContent.Default)).ToList();
			using (var dlg = new SaveFileDialog())
			{
				dlg.Title = Title; dlg.FileName = FileName; dlg.InitialDirectory = InitialDirectory; dlg.DefaultExt = DefaultExt;
				dlg.OverwritePrompt = PromptOverwrite; dlg.ShowHelp = ShowHelp;
				dlg.HelpRequest += delegate { if (Help != null) Help(this, new RasterDialogHelpEventArgs(RasterDialogHelpName.Save)); };
				dlg.Filter = string.Join("|", formats.Select(f => string.Format("{0} (*.{1})|*.{1}", f.Name, f.Extension)));
				int chosen = formats.FindIndex(f => f.FileTypeIndex == FileTypeIndex);
				dlg.FilterIndex = chosen < 0 ? 1 : chosen + 1;
				var result = owner == null || owner.Handle == IntPtr.Zero ? dlg.ShowDialog() : dlg.ShowDialog(owner);
				if (result != DialogResult.OK) return result;
				var format = formats[Math.Max(0, Math.Min(formats.Count - 1, dlg.FilterIndex - 1))];
				// A typed extension of another offered format wins over the filter entry.
				var byExt = formats.FirstOrDefault(f => string.Equals("." + f.Extension, Path.GetExtension(dlg.FileName), StringComparison.OrdinalIgnoreCase));
				if (byExt != null) format = byExt;
				FileName = dlg.FileName;
				FileTypeIndex = format.FileTypeIndex;
				Format = format.Format;
				if (BitsPerPixel == 0 || !format.BitsPerPixelList.Any(b => b.BitsPerPixel == BitsPerPixel)) BitsPerPixel = format.DefaultBitsPerPixel;
			}
			// The save uses only Image, FileName, Format and BitsPerPixel, so PageNumber,
			// MultiPage, Interlaced and Passes have no effect here, unlike the toolkit's dialog,
			// which applies them when it saves.
			if (AutoProcess && Image != null) (_codecs ?? new RasterCodecs()).Save(Image, FileName, Format, BitsPerPixel);
			return DialogResult.OK;
		}
		public void Dispose() { }
	}
}
