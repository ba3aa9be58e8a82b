/*
 * Maps file extensions, MIME content types and Windows perceived types to a viewer kind, and finds
 * a file's content type from byte signatures at fixed offsets. The static constructor fills five
 * lookup tables once. It binds perceived-type viewers first, then explicit extension bindings,
 * then signature lists, whose registration reads the registry under HKEY_CLASSES_ROOT and the
 * perceived-type table to pick each viewer. At run time GetExtension, GetContentType and
 * GetDisplayType only read these tables, falling back from registry data to the tables and from
 * the file name to its content. Compound storage files take a separate path that reads the storage
 * class id and looks up its default extension in the registry.
 */
using System;
using System.IO;
using System.Net.Mime;
using System.Collections.Generic;
using de.syriRia.Windows;
using Microsoft.Win32;

namespace de.syriRia.Common
{
	/// <summary>
	/// All state lives in static tables that the static constructor fills through the private
	/// setters; the public methods only read them.
	/// </summary>
	public static class FileTypes
	{
		/// <summary>
		/// Maps a perceived type to the extension that GetExtension(ContentType) returns when no
		/// extension binding has the same media type, e.g. text gives .txt.
		/// </summary>
		private static Dictionary<string, string> mPerceivedTypesExtensionBindings;
		/// <summary>
		/// Keys are lowercase and start with a dot; a later binding for the same extension replaces
		/// the earlier content type.
		/// </summary>
		private static Dictionary<string, ContentType> mExtensionBindings;
		/// <summary>
		/// The first viewer stored for a content type is kept and later ones are dropped, so
		/// registration order decides the viewer.
		/// </summary>
		private static Dictionary<ContentType, DisplayTypeConstant> mContentTypeBindings;
		/// <summary>
		/// Keys are perceived types or the part of a media type before the slash. The empty key is
		/// the default that the private GetDisplayType returns when nothing matches, so it must
		/// exist.
		/// </summary>
		private static Dictionary<string, DisplayTypeConstant> mPerceivedTypeBindings;
		/// <summary>
		/// Each content type has alternative signature sequences; a file matches when every
		/// encoding of any one sequence matches.
		/// </summary>
		private static Dictionary<ContentType, List<FileTypeEncodingSequence>> mEncodings;

		static FileTypes()
		{
			mPerceivedTypesExtensionBindings = new Dictionary<string, string>();
            mExtensionBindings = new Dictionary<string, ContentType>();
            mContentTypeBindings = new Dictionary<ContentType, DisplayTypeConstant>();
			mPerceivedTypeBindings = new Dictionary<string, DisplayTypeConstant>();
			mEncodings = new Dictionary<ContentType, List<FileTypeEncodingSequence>>();

            // This table has to be filled before any SetEncoding call, because SetEncoding picks
            // each extension's viewer from it; the empty key set here is the fallback viewer.
            SetPerceivedTypeBinding("", DisplayTypeConstant.DontDisplay);
            SetPerceivedTypeBinding("image", DisplayTypeConstant.syriRiaRaster);
            SetPerceivedTypeBinding("text", DisplayTypeConstant.WebBrowser);
            SetPerceivedTypeBinding("audio", DisplayTypeConstant.DontDisplay);
            SetPerceivedTypeBinding("video", DisplayTypeConstant.Video);
            SetPerceivedTypeBinding("compressed", DisplayTypeConstant.DontDisplay);
            SetPerceivedTypeBinding("system", DisplayTypeConstant.DontDisplay);
            SetPerceivedTypeBinding("application", DisplayTypeConstant.WebBrowser);
            SetPerceivedTypeBinding("message", DisplayTypeConstant.WebBrowser);

			mPerceivedTypesExtensionBindings.Add("text", ".txt");
			mPerceivedTypesExtensionBindings.Add("message", ".eml");

            // Explicit bindings come before the signature registrations. Because the first
            // content-type binding wins, these viewers stay in place when SetEncoding later
            // registers the same type, as with .cmp and, when the flag is set, .pdf.
            SetBinding(".dic", new ContentType("application/dicom"), DisplayTypeConstant.syriRia);
            SetBinding(".dcm", new ContentType("application/dicom"), DisplayTypeConstant.syriRia);

            SetBinding(".sff", new ContentType("image/tiff-fx"), DisplayTypeConstant.syriRiaRaster);
            SetBinding(".cmp", new ContentType("image/x-cmp"), DisplayTypeConstant.syriRiaRaster);
            // Only when this flag is set does PDF get the syriRiaRaster viewer here; otherwise the
            // .pdf SetEncoding call at the end picks its viewer from a registry perceived type or
            // from the application prefix.
            if (MdApplicationContext.IntegratedPdf)
            {
                SetBinding(".pdf", new ContentType("application/pdf"), DisplayTypeConstant.syriRiaRaster);
            }

            // Each SetEncoding call registers one or more alternative sequences; each encoding in
            // a sequence is an offset, a format name and a value.
            SetEncoding(".bmp", new ContentType("image/bmp"), 
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "BM")));
            SetEncoding(".gif", new ContentType("image/gif"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "GIF87a")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "GIF89a")));
            SetEncoding(".ico", new ContentType("image/x-icon"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "00000100")));
            SetEncoding(".emf", new ContentType("image/x-emf"), 
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "01000000")));
            SetEncoding(".pgm", new ContentType("image/x-pgm"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "50350A")));
            SetEncoding(".pcx", new ContentType("image/x-pcx"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "0A"), new FileTypeEncoding(2, "hex", "0101")));
            // Each JPEG sequence checks offset 0 and offset 6, and a file must match both places
            // of one sequence.
            SetEncoding(".jpg", new ContentType("image/jpeg"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "ffd8ffe0"), new FileTypeEncoding(6, "hex", "4A46494600")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "ffd8ffe1"), new FileTypeEncoding(6, "hex", "4578696600")));
            SetEncoding(".png", new ContentType("image/png"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "89504e470d0a1a0a")));
			SetEncoding(".tif", new ContentType("image/tif"), 
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "4d4d002a")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "49492a00")));
			// .cmp is already bound above, so this call keeps the earlier media type and the
			// syriRiaRaster viewer, and only adds signatures.
			SetEncoding(".cmp", new ContentType("image/x-cmp"),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "LEAD")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "Lead")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "LTR")));
			// WAV and AVI share the same check at offset 0, so only the second encoding at offset
			// 8 tells them apart.
			SetEncoding(".wav", new ContentType("audio/wav"),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "RIFF"), new FileTypeEncoding(8, "ascii", "WAVEfmt ")));
			SetEncoding(".avi", new ContentType("video/avi"),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "RIFF"), new FileTypeEncoding(8, "ascii", "AVI LIST")));
			// Sixteen alternative one-encoding sequences; any one of them matching at offset 0
			// yields video/mpeg.
			SetEncoding(".mpg", new ContentType("video/mpeg"), 
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B0")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B1")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B2")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B3")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B4")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B5")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B6")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B7")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B8")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001B9")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BA")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BB")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BC")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BD")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BE")),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "000001BF")));
			SetEncoding(".wri", new ContentType("application/x-wri"), 
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "31BE")), 
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "32BE")));
			// The .doc, .xls and .ppt sequences all begin with the same offset-0 value, so
			// detection depends on the second encoding at offset 512. A file that only has the
			// shared first part matches none of them.
			SetEncoding(".doc", new ContentType("application/msword"),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"), 
                                             new FileTypeEncoding(512, "hex", "eca5c100")));
            SetEncoding(".xls", new ContentType("application/vnd.ms-excel"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "0908100000060500")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff2210")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff2222")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff2223")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff2228")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff2229")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "fdffffff7a")));
            SetEncoding(".ppt", new ContentType("application/vnd.ms-powerpoint"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "006e1ef0")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "0f00e803")),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "hex", "d0cf11e0a1b11ae1"),
                                             new FileTypeEncoding(512, "hex", "a0461df0")));
            SetEncoding(".ps", new ContentType("application/postscript"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "%!")));
            // If the registry gives .rtf no content type, the default application/msword equals
            // the .doc key. These sequences then join the .doc list, and a match reports
            // application/msword.
            SetEncoding(".rtf", new ContentType("application/msword"),
                new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "{\\rtf1\\")));
			SetEncoding(".pdf", new ContentType("application/pdf"),
				new FileTypeEncodingSequence(new FileTypeEncoding(0, "ascii", "%PDF-")));
		}

        /// <summary>
        /// Wraps loose encodings into a single sequence.
        /// </summary>
        private static void SetEncoding(string extension, ContentType defaultContentType, params FileTypeEncoding[] encodings)
        {
            SetEncoding(extension, defaultContentType, new FileTypeEncodingSequence(encodings));
        }

        /// <summary>
        /// Takes the extension's content type from an earlier binding, else from the registry or
        /// the table through GetContentType, else the given default. It stores the sequences under
        /// that type and binds the extension with a viewer. Example: .gif with no registry key and
        /// no binding gets image/gif, and its prefix image maps to syriRiaRaster.
        /// </summary>
        private static void SetEncoding(string extension, ContentType defaultContentType, params FileTypeEncodingSequence[] encodingSequences)
		{
			extension = extension.ToLowerInvariant();
			ContentType contentType = null;
            string perceivedType = null;
			// When the extension is already bound, the earlier content type is kept and
			// perceivedType stays null, so the viewer comes from the media-type prefix below.
			if (!mExtensionBindings.ContainsKey(extension))
			{
                contentType = GetContentType(extension, out perceivedType);
			}
			else
			{
				contentType = mExtensionBindings[extension];
			}
			if (contentType == null)
			{
				// Content Type der Extension unbekannt => Default Type eintragen
				contentType = defaultContentType;
			}
			SetEncoding(contentType, encodingSequences);
            DisplayTypeConstant dt = DisplayTypeConstant.Undefined;
            // 1. Displaytype über Perceived Type
            if (perceivedType != null && mPerceivedTypeBindings.ContainsKey(perceivedType))
            {
                // A registry perceived type takes precedence over the media-type prefix. For
                // example, a registry PerceivedType of text gives WebBrowser even when the type's
                // prefix is application.
                dt = mPerceivedTypeBindings[perceivedType];
            }
            else
            {
                // 2. Displaytype über Perceived Type des Content Type
                string[] mediaType = contentType.MediaType.Split('/');
                // Example: "image/gif" gives the prefix "image", which maps to syriRiaRaster. An
                // unknown prefix leaves Undefined as the viewer.
                if (mPerceivedTypeBindings.ContainsKey(mediaType[0]))
                {
                    dt = mPerceivedTypeBindings[mediaType[0]];
                }
            }
			// Path.GetExtension of a plain extension like .gif returns it unchanged. The extension
			// binding is overwritten, but SetContentTypeBinding keeps any viewer already stored
			// for this content type, so dt only counts for a type seen for the first time.
			SetBinding(Path.GetExtension(extension), contentType, dt);
		}

        /// <summary>
        /// Wraps loose encodings into one sequence for an already known content type.
        /// </summary>
        private static void SetEncoding(ContentType contentType, params FileTypeEncoding[] fileTypeEncoding)
        {
            SetEncoding(contentType, new FileTypeEncodingSequence(fileTypeEncoding));
        }

        /// <summary>
        /// Runs ComputeBytes on each encoding here at registration, before the detection methods
        /// read its Bytes. It then appends the sequences to the type's list, creating the list on
        /// first use, so repeated calls for one type add alternatives and never replace them.
        /// </summary>
        private static void SetEncoding(ContentType contentType, params FileTypeEncodingSequence[] encodingSequences)
		{
            foreach (FileTypeEncodingSequence encodingSequence in encodingSequences)
            {
                foreach (FileTypeEncoding encoding in encodingSequence.Encodings)
                {
                    encoding.ComputeBytes();
                }
            }
			if (!mEncodings.ContainsKey(contentType))
			{
                mEncodings.Add(contentType, new List<FileTypeEncodingSequence>(encodingSequences));
			}
			else
			{
                mEncodings[contentType].AddRange(encodingSequences);
			}
		}

        /// <summary>
        /// Adds the leading dot if it is missing and takes the content type from GetContentType
        /// before binding.
        /// </summary>
        private static void SetBinding(string extension, DisplayTypeConstant displayType)
		{
            if (!extension.StartsWith("."))
            {
                extension = "." + extension;
            }
            string perceivedType = null;
            ContentType contentType = GetContentType(extension, out perceivedType);
            SetBinding(extension, contentType, displayType);
		}

        /// <summary>
        /// Ermittelt die Bindings für die Extension, die Registry wird dabei zuerst konsultiert
		/// </summary>
        /// <param name="extension">Zu prüfende Extension</param>
        /// <param name="perceivedType">Perceived Type</param>
        /// <returns>Content Type</returns>
		private static ContentType GetContentType(string extension, out string perceivedType)
		{
			// Lowercasing makes the table lookup below match keys stored by SetExtensionBinding.
			extension = extension.ToLowerInvariant();
			ContentType contentType = null;
			perceivedType = null;
            // Content Type und Perceived Type zu einen Extension über die Registry ermitteln
			RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(extension, false);
			// The registry wins whenever HKEY_CLASSES_ROOT has a key for the extension, even if
			// that key holds no Content Type value; the table is read only when the key is
			// missing.
			if (extensionKey != null)
			{
				string val = extensionKey.GetValue("Content Type") as string;
				if (!String.IsNullOrEmpty(val))
				{
					contentType = new ContentType(val);
				}
				// PerceivedType is read independently of Content Type and may be null.
				perceivedType = extensionKey.GetValue("PerceivedType") as string;
				extensionKey.Close();
			}
            else if (mExtensionBindings.ContainsKey(extension))
            {
                contentType = mExtensionBindings[extension];
                // From the table, the perceived type is the media-type prefix, e.g.
                // application/dicom gives application.
                perceivedType = contentType.MediaType.Split('/')[0];
            }
			return contentType;
		}

        /// <summary>
        /// The extension binding always takes the new type, but the viewer is stored only if the
        /// content type has none yet.
        /// </summary>
        private static void SetBinding(string extension, ContentType contentType, DisplayTypeConstant displayType)
        {
            SetExtensionBinding(extension, contentType);
            SetContentTypeBinding(contentType, displayType);
        }

        /// <summary>
        /// Normalizes to lowercase with a leading dot, so .PDF and pdf share one key; a repeated
        /// extension replaces its content type.
        /// </summary>
        private static void SetExtensionBinding(string extension, ContentType contentType)
        {
            extension = extension.ToLowerInvariant();
            if (!extension.StartsWith("."))
            {
                extension = "." + extension;
            }
            if (mExtensionBindings.ContainsKey(extension))
            {
                mExtensionBindings[extension] = contentType;
            }
            else
            {
                mExtensionBindings.Add(extension, contentType);
            }
        }

        /// <summary>
        /// Keys are compared as given, without case folding; a repeated perceived type replaces its
        /// viewer.
        /// </summary>
        private static void SetPerceivedTypeBinding(string perceivedType, DisplayTypeConstant displayType)
        {
            if (mPerceivedTypeBindings.ContainsKey(perceivedType))
            {
                mPerceivedTypeBindings[perceivedType] = displayType;
            }
            else
            {
                mPerceivedTypeBindings.Add(perceivedType, displayType);
            }
        }

        /// <summary>
        /// First binding wins: a second viewer for the same content type is dropped without notice.
        /// </summary>
        private static void SetContentTypeBinding(ContentType contentType, DisplayTypeConstant displayType)
        {
            if (!mContentTypeBindings.ContainsKey(contentType))
            {
                mContentTypeBindings.Add(contentType, displayType);
            }
        }

        /// <summary>
		/// Ermittelt die zu einer Datei gehörige Extension
		/// Auto-Erstellungs-Formate wie syriRia-Cards haben keine bekannte Extension. 
        /// Mittels OLE können diese ermittelt werden
		/// </summary>
		/// <param name="path">Zu prüfende Datei</param>
		/// <returns></returns>
		public static string GetExtension(string path)
		{
            string extension = "";
            // When the storage check returns 0, the file is typed by its storage class id instead
            // of its bytes or name, and its file-name extension is never used.
            if (OLE.StgIsStorageFile(path) == 0)
            {
                IStorage storage = null;
                // If the storage cannot be opened, the result stays empty.
                if (OLE.StgOpenStorage(path, null, STGM.SHARE_DENY_WRITE, IntPtr.Zero, 0, out storage) == 0)
                {
                    // Der Rückgabewert von Stat liefert den Fehlercode, leider
                    // wird eine Exception geworfen, wenn STGM_CREATE nicht gesetzt ist!
                    // Das ist wiederum fatal, da wir Datein zwar in den Storage ersetzen wollen
                    // aber sonst nichts schreiben. Der Minimalaufwand bis zur Exception muss hier getrieben
                    // werden. Laut MSDN ist dieses Verhalten zumindest unter W2K so die brauchbare Vermutung
                    // was auch immer bedeutet.
                    try
                    {
                        System.Runtime.InteropServices.ComTypes.STATSTG info;
                        storage.Stat(out info, 0);

                        // The class id is formatted in braces, the form used for key names under
                        // CLSID.
                        string key = string.Format(@"HKEY_CLASSES_ROOT\CLSID\{0}\DefaultExtension", info.clsid.ToString("B"));
                        // Registry.GetValue returns null when the key does not exist and the given
                        // empty default when the key exists without a default value.
                        string extensionInfo = Microsoft.Win32.Registry.GetValue(key, "", "") as string;
                        if (extensionInfo != null)
                        {
                            // Only the first comma-separated entry is used, e.g. ".abc,.def" gives
                            // ".abc".
                            string[] exts = extensionInfo.Split(',');
                            if ((exts.Length > 0) && !String.IsNullOrEmpty(exts[0]))
                            {
                                extension = exts[0];
                            }
                        }
                    }
                    finally
                    {
                        if (storage != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(storage);
                        }
                    }
                }
            }
            else
            {
                // For other files the content is checked first, so a signature overrides a
                // misleading file name. A PNG signature in a file named x.dat gives .png, or
                // another extension bound to the same media type.
                if (File.Exists(path))
                {
                    ContentType contentType = null;
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        contentType = GetContentType(stream);
                    }
                    if (contentType != null)
                    {
                        extension = GetExtension(contentType);
                    }
                }
                // The file name's extension is the last resort; it is also used when the file does
                // not exist.
                if (String.IsNullOrEmpty(extension) && !String.IsNullOrEmpty(path))
                {
                    extension = Path.GetExtension(path);
                }
            }

            // A null result becomes an empty string, and every other result is lowercased.
            if (extension == null)
            {
                return "";
            }
            else
            {
                return extension.ToLowerInvariant();
            }
		}

        /// <summary>
        /// Returns the first key in the extension table whose media type equals the given one,
        /// comparing only the media type without parameters. When several extensions share a type,
        /// such as .dic and .dcm, either may come back. Without a match the perceived-type fallback
        /// table is tried, and an empty string means no extension.
        /// </summary>
        public static string GetExtension(ContentType contentType)
        {
            if (contentType != null)
            {
                foreach (KeyValuePair<string, ContentType> kvp in mExtensionBindings)
                {
                    if (kvp.Value.MediaType == contentType.MediaType)
                    {
                        return (kvp.Key);
                    }
                }
				string[] mediaType = contentType.MediaType.Split('/');
				if (mPerceivedTypesExtensionBindings.ContainsKey(mediaType[0]))
				{
					return mPerceivedTypesExtensionBindings[mediaType[0]];
				}
            }
            return "";
        }

        /// <summary>
        /// Gets the extension through GetExtension, which may read the file, then looks up its type
        /// in the registry or the table. Only when that lookup fails is the content checked again.
        /// Otherwise a table binding for the extension replaces the registry's type, so the types
        /// registered here win over machine settings.
        /// </summary>
        public static ContentType GetContentType(string path)
        {
            string perceivedType;
            string extension = GetExtension(path);
            ContentType contentType = GetContentType(extension, out perceivedType);
            if (contentType == null && File.Exists(path))
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    contentType = GetContentType(stream);
                }
            }
            else if (mExtensionBindings.ContainsKey(extension))
            {
                contentType = mExtensionBindings[extension];
            }
            return contentType;
        }

		/// <summary>
		/// Ermittelt den ContentType einer gegebenen Datei
		/// </summary>
		/// <param name="stream">Stream</param>
        public static ContentType GetContentType(Stream stream)
		{
			// The stream must support seeking: each encoding sets Position to its offset, and the
			// finally block restores the starting position, also when an exception leaves the
			// method.
			long pos = stream.Position;
			bool success = false;
			try
			{
				// Sequences are tried type by type and in list order. The first sequence whose
				// encodings all match decides the type, and null means no sequence matched.
				foreach (KeyValuePair<ContentType, List<FileTypeEncodingSequence>> kvp in mEncodings)
				{
					ContentType ct = kvp.Key;
	                List<FileTypeEncodingSequence> seqs = kvp.Value;
	                foreach (FileTypeEncodingSequence seq in seqs)
	                {
	                    // Annahme: alles stimmt überein
	                    success = true;
	                    foreach (FileTypeEncoding fte in seq.Encodings)
	                    {
	                        byte[] buf = new Byte[fte.Bytes.Length];
	                        // Offsets count from the start of the stream, not from the position
	                        // the caller left it at.
	                        stream.Position = fte.Offset;
	                        stream.Read(buf, 0, buf.Length);
	                        if (!Utility.IsEqual(fte.Bytes, 0, buf, 0, fte.Bytes.Length))
	                        {
	                            // Misserfolg
	                            success = false;
	                            break;
	                        }
	                    }
	                    if (success)
	                    {
	                        return ct;
	                    }
	                }
				}
				return null;
			}
			finally
			{
				stream.Position = pos;
			}
		}

		public static ContentType GetContentType(Byte[] buffer)
		{
			bool success = false;
			foreach (KeyValuePair<ContentType, List<FileTypeEncodingSequence>> kvp in mEncodings)
			{
				ContentType ct = kvp.Key;
                List<FileTypeEncodingSequence> seqs = kvp.Value;
                foreach (FileTypeEncodingSequence seq in seqs)
                {
                    // Annahme: alles stimmt überein
                    success = true;
                    foreach (FileTypeEncoding fte in seq.Encodings)
                    {
                        // A null buffer, or an encoding that reaches past the end, fails the
                        // sequence instead of throwing. For example, a 4-byte buffer cannot match
                        // the JPEG sequences, whose second encoding starts at offset 6.
                        if (buffer == null || fte.Offset + fte.Bytes.Length > buffer.Length ||
                            !Utility.IsEqual(fte.Bytes, 0, buffer, fte.Offset, fte.Bytes.Length))
                        {
                            // Misserfolg
                            success = false;
                            break;
                        }
                    }
                    if (success)
                    {
                        return ct;
                    }
                }
			}
			return null;
		}

		/// <summary>
		/// Ermittelt den Anzeigetyp
		/// </summary>
		/// <param name="contentType"></param>
		/// <param name="extension">Zu prüfende Extension</param>
		/// <param name="bitDepth">Bittiefe der Datei, 0 ohne Information</param>
		/// <returns></returns>
		public static DisplayTypeConstant GetDisplayType(ContentType contentType, string extension, ushort bitDepth)
		{
			DisplayTypeConstant result;
			// Lookup order is a viewer bound to the content type, then the extension, then an
			// extension derived from the content type, then the media-type prefix. Each step runs
			// only if the earlier ones found nothing.
			if (contentType != null && mContentTypeBindings.ContainsKey(contentType))
			{
				result = mContentTypeBindings[contentType];
			}
			else if (!GetDisplayType(extension, out result))
			{
				// When the extension lookup fails, result already holds the viewer of the empty
				// perceived type. That viewer stays if every later step fails too, e.g. with a
				// null content type and an unknown extension.
				if (contentType != null)
				{
					if (!GetDisplayType(GetExtension(contentType), out result))
					{
						// Example: a media type video/x-new with no bindings gives the prefix
						// video, which maps to Video.
						string[] mediaType = contentType.MediaType.Split('/');
						if (mPerceivedTypeBindings.ContainsKey(mediaType[0]))
						{
							result = mPerceivedTypeBindings[mediaType[0]];
						}
					}
				}
			}
			// Single-bit images go to THBImage instead of the syriRia viewers. A bitDepth of 0
			// means unknown and leaves the result unchanged.
			if (bitDepth == 1)
			{
				if (result == DisplayTypeConstant.syriRia ||
					result == DisplayTypeConstant.syriRiaRaster)
				{
					result = DisplayTypeConstant.THBImage;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true with the viewer found for the extension, or false with the viewer of the
		/// empty perceived type; the out value is set in both cases.
		/// </summary>
		private static bool GetDisplayType(string extension, out DisplayTypeConstant displayType)
		{
			if (extension != null)
			{
				string perceivedType;
				// The content type comes from the registry first, so a registry entry can point
				// the extension at a type that is bound to a different viewer.
				ContentType contentType = GetContentType(extension, out perceivedType);
				if (contentType != null && mContentTypeBindings.ContainsKey(contentType))
				{
					displayType = mContentTypeBindings[contentType];
					return true;
				}
                // Without a registry PerceivedType, the media-type prefix stands in for it. For
                // example, an unbound type audio/x-new gives audio, which maps to DontDisplay.
                if (contentType != null && perceivedType == null)
                {
                    string[] mediaType = contentType.MediaType.Split('/');
                    perceivedType = mediaType[0];
                }
                if (perceivedType != null && mPerceivedTypeBindings.ContainsKey(perceivedType))
				{
                    displayType = mPerceivedTypeBindings[perceivedType];
					return true;
				}
			}
			// This indexer throws if the empty key was never bound; the constructor binds it to
			// DontDisplay.
			displayType = mPerceivedTypeBindings[""];
			return false;
		}
	}
}
