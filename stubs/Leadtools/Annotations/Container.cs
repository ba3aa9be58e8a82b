// Stands in for the imaging toolkit's annotation container, codecs and printer (Leadtools.Annotations.AnnContainer, AnnCodecs,
// AnnCodecsInformation, AnnCodecsInvalidFormatException, AnnPrinter). Real: the container holds its objects, draws them with
// GDI+ through its Transform (raising Before/AfterDrawingObjects) and hit-tests them top first. AnnCodecs writes containers into
// a plain XML file of the stand-in's own (one <Page> per page, one <Object> per object with its readable/writable properties:
// numbers, text, enums, colours, points, sizes, lengths, rectangles, pens, fonts, brushes, point lists) and reads them back;
// pages are overwritten, appended, replaced, inserted and deleted. The printer draws the image page and the container onto
// the print page, fitted into the margins. Tags (SaveToTag/LoadFromTag) carry the same XML as bytes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;

namespace Leadtools.Annotations
{
	internal partial class AnnObjectCollection : RasterCollection<AnnObject>
	{
		private readonly AnnContainer _owner;
		public AnnObjectCollection(AnnContainer owner) { _owner = owner; }
		protected override void InsertItem(int index, AnnObject item) { base.InsertItem(index, item); if (item != null) item.Container = _owner; }
		protected override void SetItem(int index, AnnObject item) { base.SetItem(index, item); if (item != null) item.Container = _owner; }
		protected override void RemoveItem(int index) { var o = this[index]; base.RemoveItem(index); if (o != null && o.Container == _owner) o.Container = null; }
	}

	public partial class AnnContainer : IDisposable
	{
		private bool _drawEvents = true;
		private readonly Stack<bool> _fixed = new Stack<bool>();

		public AnnContainer() { Objects = new AnnObjectCollection(this); }
		public event EventHandler<AnnPaintEventArgs> BeforeDrawingObjects, AfterDrawingObjects;

		public RasterCollection<AnnObject> Objects { get; private set; }
		public AnnRectangle Bounds { get; set; } = new AnnRectangle(0, 0, 0, 0);
		public AnnUnitConverter UnitConverter { get; set; } = new AnnUnitConverter();
		public Matrix Transform { get; set; } = new Matrix();
		public bool Visible { get; set; } = true;
		public string Name { get; set; } = "";
		public AnnUserMode UserMode { get; set; }
		public bool DrawLockedInRunMode { get; set; }
		public AnnPicture LockPicture { get; set; }
		/// <summary>The device area the objects cover (pixels, through Transform).</summary>
		public Rectangle InvalidRectangle
		{
			get
			{
				var r = Rectangle.Empty;
				foreach (var o in Objects) { var ir = o.InvalidRectangle; r = r.IsEmpty ? ir : Rectangle.Union(r, ir); }
				var pts = new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Bottom) };
				Transform.TransformPoints(pts);
				return Rectangle.FromLTRB((int)Math.Floor(Math.Min(pts[0].X, pts[1].X)), (int)Math.Floor(Math.Min(pts[0].Y, pts[1].Y)), (int)Math.Ceiling(Math.Max(pts[0].X, pts[1].X)), (int)Math.Ceiling(Math.Max(pts[0].Y, pts[1].Y)));
			}
		}

		public void Draw(Graphics g)
		{
			if (!Visible) return;
			var state = g.Save();
			g.MultiplyTransform(Transform);
			if (Bounds != null && !Bounds.IsEmpty) g.IntersectClip(Bounds.ConvertTo(UnitConverter, AnnUnit.Pixel).ToRectangleF());
			if (_drawEvents && BeforeDrawingObjects != null) BeforeDrawingObjects(this, new AnnPaintEventArgs(g));
			g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (var o in Objects.ToList())
				if (o.Visible && !(o.IsLocked && UserMode == AnnUserMode.Run && !DrawLockedInRunMode)) o.Draw(g);
			if (_drawEvents && AfterDrawingObjects != null) AfterDrawingObjects(this, new AnnPaintEventArgs(g));
			g.Restore(state);
		}
		/// <summary>The topmost visible object under the point (container units), or null.</summary>
		public AnnObject HitTest(AnnPoint point, int buffer)
		{
			for (int i = Objects.Count - 1; i >= 0; i--) if (Objects[i].Visible && Objects[i].HitTest(point, buffer)) return Objects[i];
			return null;
		}
		public void EnableDrawObjectEvents() { _drawEvents = true; }
		public void DisableDrawObjectEvents() { _drawEvents = false; }
		public int PushFixedState() { int n = 0; foreach (var o in Objects) n = o.PushFixedState(); return n; }
		public int PopFixedState() { int n = 0; foreach (var o in Objects) n = o.PopFixedState(); return n; }
		public void Dispose() { foreach (var o in Objects) o.Dispose(); Objects.Clear(); }
	}

	public partial class AnnCodecsInformation
	{
		public AnnCodecsFormat Format { get; set; }
		public int Pages { get; set; }
		public int Version { get; set; }
		public int Offset { get; set; }
	}

	[Serializable]
	public partial class AnnCodecsInvalidFormatException : Exception
	{
		public AnnCodecsInvalidFormatException() : base("Invalid annotation file format") { }
		public AnnCodecsInvalidFormatException(string message) : base(message) { }
		public AnnCodecsInvalidFormatException(string message, Exception inner) : base(message, inner) { }
		protected AnnCodecsInvalidFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public partial class AnnCodecs
	{
		private const string Root = "AnnotationPages";
		private const int FileVersion = 1;

		private static XDocument Read(Stream stream)
		{
			try
			{
				var doc = XDocument.Load(stream);
				if (doc.Root == null || doc.Root.Name != Root) throw new AnnCodecsInvalidFormatException();
				return doc;
			}
			catch (System.Xml.XmlException e) { throw new AnnCodecsInvalidFormatException("Not an annotation file", e); }
		}
		private static XDocument ReadFile(string fileName) { using (var s = File.OpenRead(fileName)) return Read(s); }
		private static XDocument NewDocument(AnnCodecsFormat format) { return new XDocument(new XElement(Root, new XAttribute("format", format), new XAttribute("version", FileVersion))); }
		private static List<XElement> Pages(XDocument doc) { return doc.Root.Elements("Page").ToList(); }
		private static void Renumber(XDocument doc) { int n = 1; foreach (var p in Pages(doc)) p.SetAttributeValue("number", n++); }

		public void Save(string fileName, AnnContainer container, AnnCodecsFormat format, int pageNumber, AnnCodecsSavePageMode savePageMode)
		{
			// The format argument only ends up as the root's format attribute, so every file
			// written here is this XML. LEADTOOLS writes the requested format, so files in the
			// toolkit's own formats fail to load here with AnnCodecsInvalidFormatException.
			var doc = savePageMode != AnnCodecsSavePageMode.Overwrite && File.Exists(fileName) ? ReadFile(fileName) : NewDocument(format);
			var page = WritePage(container);
			var pages = Pages(doc);
			int index = Math.Max(1, pageNumber) - 1;
			switch (savePageMode)
			{
				case AnnCodecsSavePageMode.Append: doc.Root.Add(page); break;
				case AnnCodecsSavePageMode.Replace: if (index < pages.Count) pages[index].ReplaceWith(page); else doc.Root.Add(page); break;
				case AnnCodecsSavePageMode.Insert: if (index < pages.Count) pages[index].AddBeforeSelf(page); else doc.Root.Add(page); break;
				default: doc.Root.Add(page); break;
			}
			Renumber(doc);
			doc.Save(fileName);
		}
		public void Save(Stream stream, AnnContainer container, AnnCodecsFormat format, int pageNumber, AnnCodecsSavePageMode savePageMode)
		{
			var temp = Path.GetTempFileName();
			try
			{
				if (savePageMode != AnnCodecsSavePageMode.Overwrite && stream.Length > 0) using (var f = File.Create(temp)) { stream.Position = 0; stream.CopyTo(f); }
				else File.Delete(temp);
				Save(temp, container, format, pageNumber, savePageMode);
				stream.SetLength(0);
				using (var f = File.OpenRead(temp)) f.CopyTo(stream);
			}
			finally { File.Delete(temp); }
		}
		/// <summary>Adds the objects of the given page (1-based) to the container.</summary>
		public void Load(string fileName, AnnContainer container, int pageNumber) { ReadPage(ReadFile(fileName), container, pageNumber); }
		public void Load(Stream stream, AnnContainer container, int pageNumber) { ReadPage(Read(stream), container, pageNumber); }
		public void GetInformation(string fileName, AnnCodecsInformation info) { Info(ReadFile(fileName), info); }
		public void GetInformation(Stream stream, AnnCodecsInformation info) { Info(Read(stream), info); }
		public void DeletePage(string fileName, int pageNumber)
		{
			var doc = ReadFile(fileName);
			var pages = Pages(doc);
			if (pageNumber < 1 || pageNumber > pages.Count) throw new ArgumentOutOfRangeException("pageNumber");
			pages[pageNumber - 1].Remove();
			Renumber(doc);
			doc.Save(fileName);
		}
		public void DeletePage(Stream stream, int pageNumber)
		{
			var doc = Read(stream);
			var pages = Pages(doc);
			if (pageNumber < 1 || pageNumber > pages.Count) throw new ArgumentOutOfRangeException("pageNumber");
			pages[pageNumber - 1].Remove();
			Renumber(doc);
			stream.SetLength(0);
			doc.Save(stream);
		}
		public RasterTagMetadata SaveToTag(AnnContainer container, AnnCodecsTagFormat format)
		{
			var doc = NewDocument(AnnCodecsFormat.Xml);
			doc.Root.Add(WritePage(container));
			Renumber(doc);
			var tag = new RasterTagMetadata();
			tag.SetData(Encoding.UTF8.GetBytes(doc.ToString()));
			return tag;
		}
		public void LoadFromTag(RasterTagMetadata tag, AnnContainer container)
		{
			using (var s = new MemoryStream(tag.GetData())) ReadPage(Read(s), container, 1);
		}

		private static void Info(XDocument doc, AnnCodecsInformation info)
		{
			AnnCodecsFormat f;
			info.Format = Enum.TryParse((string)doc.Root.Attribute("format"), out f) ? f : AnnCodecsFormat.Xml;
			info.Version = (int?)doc.Root.Attribute("version") ?? FileVersion;
			info.Pages = Pages(doc).Count;
			info.Offset = 0;
		}
		private static void ReadPage(XDocument doc, AnnContainer container, int pageNumber)
		{
			var pages = Pages(doc);
			if (pageNumber < 1 || pageNumber > pages.Count) throw new ArgumentOutOfRangeException("pageNumber");
			foreach (var e in pages[pageNumber - 1].Elements("Object"))
			{
				var type = typeof(AnnObject).Assembly.GetType((string)e.Attribute("type"));
				if (type == null || !typeof(AnnObject).IsAssignableFrom(type)) throw new AnnCodecsInvalidFormatException("Unknown object type " + (string)e.Attribute("type"));
				var obj = (AnnObject)Activator.CreateInstance(type);
				ReadProperties(obj, e);
				container.Objects.Add(obj);
			}
		}

		// ---- the plain property format ----
		private static readonly string[] Skip = { "Container", "Group", "UserData", "Transform", "PhysicalTransform", "Objects" };
		private static IEnumerable<PropertyInfo> Writable(Type t)
		{
			return t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null && !Skip.Contains(p.Name));
		}
		private static XElement WritePage(AnnContainer container)
		{
			var page = new XElement("Page");
			foreach (var o in container.Objects)
			{
				var e = new XElement("Object", new XAttribute("type", o.GetType().FullName));
				WriteProperties(o, e);
				var m = o.Transform.Elements;
				e.Add(new XElement("Transform", string.Join(" ", m.Select(F))));
				page.Add(e);
			}
			return page;
		}
		internal static void Write(object o, SerializationInfo info) { foreach (var p in Writable(o.GetType())) { var s = Format(p.GetValue(o, null)); if (s != null) info.AddValue(p.Name, s); } }
		private static void WriteProperties(object o, XElement e)
		{
			foreach (var p in Writable(o.GetType()))
			{
				object v;
				try { v = p.GetValue(o, null); } catch (Exception) { continue; }
				if (v == null) continue;
				if (v is AnnPen || v is AnnFont || v is AnnBrush)
				{
					var child = new XElement(p.Name, new XAttribute("type", v.GetType().FullName));
					WriteNested(v, child);
					e.Add(child);
					continue;
				}
				var s = Format(v);
				if (s != null) e.Add(new XElement(p.Name, s));
			}
		}
		private static void WriteNested(object v, XElement e)
		{
			// constructor arguments first, then the rest of the settable properties
			foreach (var p in v.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
			{
				var s = Format(p.GetValue(v, null));
				if (s != null) e.Add(new XElement(p.Name, s));
			}
		}
		private static void ReadProperties(object o, XElement e)
		{
			foreach (var p in Writable(o.GetType()))
			{
				var x = e.Element(p.Name);
				if (x == null) continue;
				object v = x.Attribute("type") != null ? ReadNested(x) : Parse(p.PropertyType, x.Value);
				if (v != null) p.SetValue(o, v, null);
			}
			var t = e.Element("Transform");
			if (t != null && o is AnnObject)
			{
				var m = t.Value.Split(' ').Select(P).ToArray();
				((AnnObject)o).Transform = new Matrix(m[0], m[1], m[2], m[3], m[4], m[5]);
			}
		}
		private static object ReadNested(XElement x)
		{
			var type = typeof(AnnObject).Assembly.GetType((string)x.Attribute("type"));
			Func<string, Type, object> get = (n, t) => { var c = x.Element(n); return c == null ? null : Parse(t, c.Value); };
			object v;
			if (type == typeof(AnnPen)) v = new AnnPen((Color)get("Color", typeof(Color)), (AnnLength)get("Width", typeof(AnnLength)));
			else if (type == typeof(AnnFont)) v = new AnnFont((string)get("FamilyName", typeof(string)), (AnnLength)get("Size", typeof(AnnLength)), (FontStyle)get("Style", typeof(FontStyle)));
			else if (type == typeof(AnnSolidBrush)) v = new AnnSolidBrush((Color)get("Color", typeof(Color)));
			else if (type == typeof(AnnHatchBrush)) v = new AnnHatchBrush((HatchStyle)get("HatchStyle", typeof(HatchStyle)), (Color)get("ForeColor", typeof(Color)), (Color)get("BackColor", typeof(Color)));
			else if (type == typeof(AnnLinearGradientBrush)) v = new AnnLinearGradientBrush((Color)get("Color1", typeof(Color)), (Color)get("Color2", typeof(Color)), (LinearGradientMode)get("LinearGradientMode", typeof(LinearGradientMode)));
			else throw new AnnCodecsInvalidFormatException("Unknown value type " + (string)x.Attribute("type"));
			foreach (var p in type.GetProperties().Where(p => p.CanWrite))
			{
				var c = x.Element(p.Name);
				if (c != null) { var pv = Parse(p.PropertyType, c.Value); if (pv != null) p.SetValue(v, pv, null); }
			}
			return v;
		}

		private static string F(float f) { return f.ToString("R", CultureInfo.InvariantCulture); }
		private static float P(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
		private static string Format(object v)
		{
			if (v == null) return null;
			if (v is string) return (string)v;
			if (v is bool || v is int || v is Enum) return Convert.ToString(v, CultureInfo.InvariantCulture);
			if (v is float) return F((float)v);
			if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
			if (v is Color) return ((Color)v).ToArgb().ToString(CultureInfo.InvariantCulture);
			if (v is AnnPoint) { var p = (AnnPoint)v; return string.Join(" ", F(p.X), F(p.Y), p.Unit); }
			if (v is AnnSize) { var s = (AnnSize)v; return string.Join(" ", F(s.Width), F(s.Height), s.Unit); }
			if (v is AnnLength) { var l = (AnnLength)v; return string.Join(" ", F(l.Value), l.Unit); }
			if (v is AnnRectangle) { var r = (AnnRectangle)v; return string.Join(" ", F(r.X), F(r.Y), F(r.Width), F(r.Height), r.Unit); }
			if (v is RasterCollection<AnnPoint>) return string.Join(";", ((RasterCollection<AnnPoint>)v).Select(Format));
			return null;
		}
		private static object Parse(Type t, string s)
		{
			var a = s.Split(' ');
			if (t == typeof(string)) return s;
			if (t == typeof(bool)) return bool.Parse(s);
			if (t == typeof(int)) return int.Parse(s, CultureInfo.InvariantCulture);
			if (t == typeof(float)) return P(s);
			if (t == typeof(double)) return double.Parse(s, CultureInfo.InvariantCulture);
			if (t.IsEnum) return Enum.Parse(t, s);
			if (t == typeof(Color)) return Color.FromArgb(int.Parse(s, CultureInfo.InvariantCulture));
			if (t == typeof(AnnPoint)) return new AnnPoint(P(a[0]), P(a[1]), (AnnUnit)Enum.Parse(typeof(AnnUnit), a[2]));
			if (t == typeof(AnnSize)) return new AnnSize(P(a[0]), P(a[1]), (AnnUnit)Enum.Parse(typeof(AnnUnit), a[2]));
			if (t == typeof(AnnLength)) return new AnnLength(P(a[0]), (AnnUnit)Enum.Parse(typeof(AnnUnit), a[1]));
			if (t == typeof(AnnRectangle)) return new AnnRectangle(P(a[0]), P(a[1]), P(a[2]), P(a[3]), (AnnUnit)Enum.Parse(typeof(AnnUnit), a[4]));
			if (t == typeof(RasterCollection<AnnPoint>))
			{
				var c = new RasterCollection<AnnPoint>();
				foreach (var x in s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) c.Add((AnnPoint)Parse(typeof(AnnPoint), x));
				return c;
			}
			return null;
		}
	}

	public partial class AnnPrinter
	{
		/// <summary>Prints the image page with the container's objects over it, fitted into the margins keeping the aspect ratio.</summary>
		public void Print(RasterImage image, int pageNumber, AnnContainer container, PrintPageEventArgs e)
		{
			var room = (RectangleF)e.MarginBounds;
			float w = image == null ? room.Width : image.ImageWidth, h = image == null ? room.Height : image.ImageHeight;
			float s = Math.Min(room.Width / w, room.Height / h);
			var dest = new RectangleF(room.X + (room.Width - w * s) / 2, room.Y + (room.Height - h * s) / 2, w * s, h * s);
			var g = e.Graphics;
			if (image != null)
			{
				int old = image.Page;
				if (pageNumber >= 1 && pageNumber <= image.PageCount) image.Page = pageNumber;
				using (var bmp = image.ConvertToGdiPlusImage()) g.DrawImage(bmp, dest);
				image.Page = old;
			}
			if (container == null) return;
			var state = g.Save();
			g.TranslateTransform(dest.X, dest.Y);
			g.ScaleTransform(s, s);
			container.Draw(g);
			g.Restore(state);
		}
	}
}
