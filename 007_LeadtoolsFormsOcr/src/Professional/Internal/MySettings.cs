/*
 * Builds one flat, ordered table of OCR setting descriptors, keyed by dotted names. The static
 * constructor fills a fixed 463-slot array once, before the first use of Settings, and assigns
 * every slot from 0 to 462. Grouping is expressed only by order. Each BeginCategory entry opens a
 * group, and the entries after it belong to that group until an EndCategory entry named "End:"
 * plus the same group name closes it, so groups nest like brackets. Leaf entries come from
 * FromBoolean, FromEnum, FromInteger and FromString. Each leaf's dotted name starts with the name
 * of the group that encloses it.
 */
using System;
using Leadtools.Forms.Ocr;

namespace Leadtools.Forms.Ocr.Professional.Internal
{
	/// <summary>
	/// Holds no instance state. Its only member besides the static constructor is the Settings
	/// array, so everything the type offers is the ordered list built below. A reader recovers the
	/// group tree by scanning the array from index 0 and pairing each Begin entry with the next
	/// unmatched End entry.
	/// </summary>
	internal static class MySettings
	{
		/// <summary>
		/// Public and not readonly, so any code that can reach this internal class can replace the
		/// array or overwrite a slot, and every later reader sees the change. A category's members
		/// are simply the entries between its Begin slot and its matching End slot. Code that picks
		/// an entry by a hard-coded index therefore depends on every earlier slot staying where it
		/// is.
		/// </summary>
		public static OcrSettingDescriptor[] Settings;

		/// <summary>
		/// The runtime runs a static constructor once, before the first access to Settings, so
		/// readers never see the field's null default. If any factory call here throws, type
		/// initialization fails, and that access and every later access to MySettings raise
		/// TypeInitializationException instead of yielding a partly filled table.
		/// </summary>
		static MySettings()
		{
			// The length 463 must equal the number of assignments that follow, slots 0 through
			// 462. The table holds 24 BeginCategory entries, 24 EndCategory entries and 415
			// setting entries, which add up to 463. Inserting a descriptor means raising this size
			// and shifting every later index by one. Without the larger size, the last assignment
			// throws IndexOutOfRangeException. Growing the size without filling the new slot
			// leaves a null element at the end.
			Settings = new OcrSettingDescriptor[463];
			// Opens the first top-level group, which spans slots 0 to 17. Its own settings, slots
			// 1 to 6, come before its two nested groups (slots 7 to 13 and 14 to 16). It closes at
			// slot 17 only after both inner groups have closed.
			Settings[0]=OcrSettingDescriptor.BeginCategory("Recognition", "Recognition");
			// First leaf entry. A boolean descriptor takes only a dotted name and a display text.
			// Like every entry up to the closing slot 17, the name begins with "Recognition.".
			Settings[1]=OcrSettingDescriptor.FromBoolean("Recognition.SpaceIsValidCharacter", "A space is a valid character in recognition, otherwise ignore all spaces");
			// The seven option names are passed as one comma-separated string in the order shown,
			// so reordering them changes the position each name holds in the list the descriptor
			// receives. This is the only FromEnum call in the table whose third argument is true.
			// Every other enum entry, including the one at slot 6, passes false.
			Settings[2]=OcrSettingDescriptor.FromEnum("Recognition.DefaultCharacterFilter", "Default fill character", true, "None,Digit,Uppercase,Lowercase,Punctuation,Miscellaneous,Plus");
			Settings[3]=OcrSettingDescriptor.FromBoolean("Recognition.ForceSingleColumn", "Force single column");
			Settings[4]=OcrSettingDescriptor.FromBoolean("Recognition.DetectNonGriddedTable", "Detect Non-gridded table");
			Settings[5]=OcrSettingDescriptor.FromBoolean("Recognition.EnableMorFaxMode", "Enable MOR FAX mode");
			// Three options in one comma list. The third argument is false, as it is for every
			// enum entry after slot 2.
			Settings[6]=OcrSettingDescriptor.FromEnum("Recognition.RecognitionModuleTradeoff", "Recognition module tradeoff", false, "Accurate,Balanced,Fast");
			// Nested group inside the slot 0 group. Its settings, slots 8 to 12, all carry the
			// longer prefix "Recognition.IcrNumeral.", showing how a nested entry's name extends
			// its parent's prefix by one segment.
			Settings[7]=OcrSettingDescriptor.BeginCategory("Recognition.IcrNumeral", "ICR Numerial");
			// Two options. The enum's values are given only as this text, with no numeric range.
			Settings[8]=OcrSettingDescriptor.FromEnum("Recognition.IcrNumeral.Style", "Handprint style", false, "Euro,US");
			// An integer descriptor passes a unit text and a lower and an upper bound. The three
			// box values at slots 9 to 11 share the unit text "1/1200 inches" and the bounds 0 to
			// int.MaxValue, so negative values fall outside the declared range. In this unit, a
			// value of 1200 is one inch and 600 is half an inch.
			Settings[9]=OcrSettingDescriptor.FromInteger("Recognition.IcrNumeral.CharacterBoxData.Height", "Character box data height", "1/1200 inches", 0, int.MaxValue);
			Settings[10]=OcrSettingDescriptor.FromInteger("Recognition.IcrNumeral.CharacterBoxData.Width", "Character box data width", "1/1200 inches", 0, int.MaxValue);
			Settings[11]=OcrSettingDescriptor.FromInteger("Recognition.IcrNumeral.CharacterBoxData.LeadingSpaces", "Character box data leading spaces", "1/1200 inches", 0, int.MaxValue);
			// The only boolean in the nested group besides the three integers before it. It is the
			// last leaf before the group closes at slot 13.
			Settings[12]=OcrSettingDescriptor.FromBoolean("Recognition.IcrNumeral.EnableSpaceInclusion", "Enable space inclusion");
			// Closes the group opened at slot 7. The name must be "End:" followed by exactly the
			// opened name. After this slot, entries belong to the outer group again until that
			// group closes at slot 17.
			Settings[13]=OcrSettingDescriptor.EndCategory("End:Recognition.IcrNumeral");
			// Second nested group of the slot 0 group. It holds a single boolean at slot 15 and
			// closes at slot 16.
			Settings[14]=OcrSettingDescriptor.BeginCategory("Recognition.Zoning", "Zoning settings");
			Settings[15]=OcrSettingDescriptor.FromBoolean("Recognition.Zoning.DisableMultiThreading", "Disable multi-threading while zoning");
			Settings[16]=OcrSettingDescriptor.EndCategory("End:Recognition.Zoning");
			// Closes the top-level group opened at slot 0. Its two inner groups closed first, at
			// slots 13 and 16, so the Begin and End pairs nest properly. Moving this entry above
			// slot 16 would close the outer group while an inner one was still open.
			Settings[17]=OcrSettingDescriptor.EndCategory("End:Recognition");
			// Second top-level group, slots 18 to 21. It holds two string settings and no nested
			// groups.
			Settings[18]=OcrSettingDescriptor.BeginCategory("Language", "Language");
			// A string descriptor passes a boolean and then 1024 after the name and display text.
			// Every string entry in the table passes true and 1024 in those two positions, so a
			// new string entry with other values would be the only one that differs.
			Settings[19]=OcrSettingDescriptor.FromString("Language.LanguagesPlusCharacters", "Language plus characters", true, 1024);
			Settings[20]=OcrSettingDescriptor.FromString("Language.FilterPlusCharacters", "Filter plus characters", true, 1024);
			Settings[21]=OcrSettingDescriptor.EndCategory("End:Language");
			// Third and last top-level group, spanning slots 22 through 462. It holds two direct
			// settings, at slots 23 and 24, and one nested container that opens at slot 25 and
			// closes at 461. That container wraps all eighteen per-format groups. The outer close
			// at 462 is the final slot of the array.
			Settings[22]=OcrSettingDescriptor.BeginCategory("SaveDocument", "Save");
			// Six options. The same six-name list is repeated word for word on the OutputMode
			// entries at slots 311, 340, 369, 398 and 455. Each call passes its own literal, so
			// editing one copy leaves the others as they were.
			Settings[23]=OcrSettingDescriptor.FromEnum("SaveDocument.FormatLevel", "Format level", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			// The dotted name has an extra segment, "Save.Results", that matches no group opened
			// in this table. Its prefix still starts with the enclosing group's name, as every
			// leaf name does.
			Settings[24]=OcrSettingDescriptor.FromBoolean("SaveDocument.Save.Results", "Enable saving results");
			// Container for all format groups. Each group inside it has the same shape: a Begin
			// slot named SaveDocument.DocumentFormat.X, settings named
			// SaveDocument.DocumentFormat.X.Setting, and an End slot named
			// End:SaveDocument.DocumentFormat.X. Eighteen such groups follow back to back, and no
			// setting sits directly in this container.
			Settings[25]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat", "DocumentFormat");
			// First format group, slots 26 to 41, holding 14 settings at slots 27 to 40. In order
			// they are one boolean, eight document-property strings, an enum, a string, two
			// booleans and a final string.
			Settings[26]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Excel2000", "Excel2000");
			Settings[27]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel2000.Bullets", "Bullets");
			Settings[28]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocAuthor", "Author", true, 1024);
			Settings[29]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocCategory", "Category", true, 1024);
			Settings[30]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocComments", "Comments", true, 1024);
			Settings[31]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocCompany", "Company", true, 1024);
			Settings[32]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocKeywords", "Keywords", true, 1024);
			Settings[33]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocManager", "Manager", true, 1024);
			Settings[34]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocSubject", "Subject", true, 1024);
			Settings[35]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.DocTitle", "Title", true, 1024);
			// Six header and footer options. A HeadersFooters entry with this exact list appears
			// in every one of the eighteen format groups, each as a separate literal. A change to
			// the option set has to be made on all eighteen copies to keep them alike.
			Settings[36]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Excel2000.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[37]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.OverviewSheetName", "Overview Sheet Name", true, 1024);
			Settings[38]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel2000.PageBreaks", "Page Breaks");
			Settings[39]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel2000.PageColor", "Page Color");
			Settings[40]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel2000.SheetNamePrefix", "Sheet Name Prefix", true, 1024);
			// Closes the first format group. The next group opens immediately at slot 42, so
			// format groups never overlap and never leave a gap.
			Settings[41]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Excel2000");
			// Second format group, slots 42 to 57. Its 14 settings repeat the previous group's
			// names and kinds in the same order, differing only in the group segment, so each
			// entry sits 16 slots after its counterpart. The two groups share nothing at run time,
			// so a change to one must be copied to the other by hand to keep them in step.
			Settings[42]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Excel97", "Excel97");
			Settings[43]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel97.Bullets", "Bullets");
			Settings[44]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocAuthor", "Author", true, 1024);
			Settings[45]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocCategory", "Category", true, 1024);
			Settings[46]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocComments", "Comments", true, 1024);
			Settings[47]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocCompany", "Company", true, 1024);
			Settings[48]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocKeywords", "Keywords", true, 1024);
			Settings[49]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocManager", "Manager", true, 1024);
			Settings[50]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocSubject", "Subject", true, 1024);
			Settings[51]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.DocTitle", "Title", true, 1024);
			Settings[52]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Excel97.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[53]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.OverviewSheetName", "Overview Sheet Name", true, 1024);
			Settings[54]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel97.PageBreaks", "Page Breaks");
			Settings[55]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Excel97.PageColor", "Page Color");
			Settings[56]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Excel97.SheetNamePrefix", "Sheet Name Prefix", true, 1024);
			Settings[57]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Excel97");
			// Slots 58 to 70, eleven settings. Unlike the two groups before it, it has no
			// document-property strings. Its three strings, at slots 65 to 67, are navigation
			// texts placed between LineBreaks and PageBreaks.
			Settings[58]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Html32", "Html32");
			Settings[59]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.Bullets", "Bullets");
			Settings[60]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.Crossrefs", "Crossrefs");
			Settings[61]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Html32.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[62]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.HRBetweenSections", "HR Between Sections");
			// Three options for the index page. The same list appears again at slot 78 in the next
			// group.
			Settings[63]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Html32.IndexPage", "Index Page", false, "No,Simple,Frame");
			Settings[64]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.LineBreaks", "Line Breaks");
			Settings[65]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html32.NavNextText", "Navigate Next Text", true, 1024);
			Settings[66]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html32.NavPrevText", "Navigate Previous Text", true, 1024);
			Settings[67]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html32.NavTOCText", "Navigate Topic Text", true, 1024);
			Settings[68]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.PageBreaks", "Page Breaks");
			Settings[69]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html32.PutItSubdirectory", "Put It Subdirectory");
			Settings[70]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Html32");
			// Slots 71 to 86, fourteen settings. They are the previous group's eleven names plus
			// CharColors, CharSpacing and Styles. CharColors and CharSpacing come right after
			// Bullets, so entries that share a name with the previous group do not share its
			// relative position.
			Settings[71]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Html40", "Html40");
			Settings[72]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.Bullets", "Bullets");
			Settings[73]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.CharColors", "Char Colors");
			Settings[74]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.CharSpacing", "Char Spacing");
			Settings[75]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.Crossrefs", "Crossrefs");
			Settings[76]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Html40.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[77]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.HRBetweenSections", "HR Between Sections");
			Settings[78]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Html40.IndexPage", "Index Page", false, "No,Simple,Frame");
			Settings[79]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.LineBreaks", "Line Breaks");
			Settings[80]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html40.NavNextText", "Navigate Next Text", true, 1024);
			Settings[81]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html40.NavPrevText", "Navigate Previous Text", true, 1024);
			Settings[82]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Html40.NavTOCText", "Navigate Topic Text", true, 1024);
			Settings[83]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.PageBreaks", "Page Breaks");
			Settings[84]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.PutItSubdirectory", "Put It Subdirectory");
			Settings[85]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Html40.Styles", "Styles");
			Settings[86]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Html40");
			// Slots 87 to 93, five settings. It is the smallest format group that has a Pictures
			// entry.
			Settings[87]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.InfoPath", "InfoPath");
			Settings[88]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.InfoPath.Bullets", "Bullets");
			Settings[89]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.InfoPath.Crossrefs", "Crossrefs");
			Settings[90]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.InfoPath.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			// Seven options written as one literal: two words followed by five numerals. FromEnum
			// receives them only as text, so no numeric range is declared for them. The same list
			// recurs on every Pictures entry, at slots 136, 185, 237, 284, 314, 343, 372, 401 and
			// 457.
			Settings[91]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.InfoPath.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[92]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.InfoPath.RuleLines", "Rule Lines");
			Settings[93]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.InfoPath");
			// Slots 94 to 143, 48 settings. This is the largest group shape, and the three groups
			// that follow reuse it with small differences. It mixes compression switches,
			// permission booleans, password and security strings, signature entries, URL colour
			// and style entries, and layout options.
			Settings[94]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Pdf", "Pdf");
			Settings[95]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.AdditionalFonts", "Additional Fonts");
			Settings[96]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.AppendFrom", "Append From", true, 1024);
			Settings[97]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.AppendFromPassword", "Append From Password", true, 1024);
			// Three options. The same list appears at slots 148, 198 and 246, in the matching
			// position of each later PDF-style group.
			Settings[98]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.ColorQuality", "Color Quality", false, "Minimum,Good,Lossless");
			// Ten options, passed in this order. The same literal recurs at slots 149, 199 and
			// 247.
			Settings[99]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.Compatibility", "Compatibility", false, "ForceSize,ForceQuality,PDF 1.5,PDF1.4,PDF1.3,PDF1.2,PDF1.1,PDF1.0,PDF-A,PDF1.6");
			Settings[100]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.CompForContents", "Compression For Contents");
			Settings[101]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.CompForTTF", "Compression for TIF");
			Settings[102]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.UseFlate", "Use Flate");
			Settings[103]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.UseJBIG2", "Use JBIG2");
			Settings[104]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.UseJPEG2000", "Use JPEG 2000");
			Settings[105]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.UseLZWInsteadOfFlate", "Use LZW Instead Of Flate");
			Settings[106]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.DropCaps", "Drop Caps");
			Settings[107]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.Outline", "Outline");
			Settings[108]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.OutlineNumbering", "Outline Numbering");
			Settings[109]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.OutlinePageName", "Outline Page Name", true, 1024);
			Settings[110]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.PDFFormVisuality", "PDF Form Visuality");
			// First of eight permission booleans, slots 111 to 118, whose names all begin with
			// Enable. The same eight appear in the same order in each of the next three PDF-style
			// groups, at slots 161 to 168, 211 to 218 and 259 to 266.
			Settings[111]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableAdd", "Enable Add");
			Settings[112]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableAssemble", "Enable Assemble");
			Settings[113]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableCopy", "Enable Copy");
			Settings[114]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableExtract", "Enable Extract");
			Settings[115]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableForms", "Enable Forms");
			Settings[116]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnableModify", "Enable Modify");
			Settings[117]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnablePrint", "Enable Print");
			Settings[118]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.EnablePrintQ", "Enable Print Q");
			Settings[119]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.OwnerPassword", "Owner Password", true, 1024);
			// Three options. Here the enum sits between the owner and user password strings, and
			// the same order recurs at slots 169 to 171, 219 to 221 and 267 to 269.
			Settings[120]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.PDFSecurity", "Security", false, "None,40Bits,128Bits");
			Settings[121]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.UserPassword", "User Password", true, 1024);
			Settings[122]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.PictureColor", "Picture Color", false, "Original,BlackAndWhite,Grayscale,24BPP");
			Settings[123]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.CertificateDescription", "Certificate Description", true, 1024);
			Settings[124]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Pdf.CertificateSHA1", "Certificate SHA1", true, 1024);
			// Three options. The same list recurs at slots 175, 225 and 273.
			Settings[125]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.SignatureType", "Signature Type", false, "None,Pklite,Verisign");
			// Integer entry with an empty unit text and bounds 0 to int.MaxValue. Slot 127 is
			// declared the same way, as are the matching pairs in the next three groups: 176 and
			// 177, 226 and 227, and 274 and 275.
			Settings[126]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.Pdf.URLBackground", "URL Background", "", 0, int.MaxValue);
			Settings[127]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.Pdf.URLForeground", "URL Foreground", "", 0, int.MaxValue);
			Settings[128]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.URLForegroundDef", "URL Foreground Default");
			Settings[129]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.URLUnderline", "URL Underline");
			// Four options. The same list recurs at slots 180, 230 and 278.
			Settings[130]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.UseMRC", "Use MRC", false, "No,Minimum,Good,Lossless");
			// Bullets appears in this group and at slot 279, but not in the next group, which
			// otherwise repeats the neighbouring entries. That group has ShowSubstitutes at slot
			// 190 instead.
			Settings[131]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.Bullets", "Bullets");
			Settings[132]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.Crossrefs", "Crossrefs");
			Settings[133]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[134]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.NeedTaggedInfo", "Need Tagged Info");
			Settings[135]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.PDFThumbnail", "PDF Thumbnail");
			Settings[136]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Pdf.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[137]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.PDFForms", "PDF Forms");
			Settings[138]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.ShowBackgroundImage", "Show Background Image");
			Settings[139]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.ShowText", "Show Text");
			Settings[140]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.RuleLines", "Rule Lines");
			Settings[141]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.URLBackgroundDef", "URL Background Default");
			Settings[142]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Pdf.URLHighlight", "URL Highlight");
			// Closes the group opened at slot 94. The next group opens immediately at slot 144.
			Settings[143]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Pdf");
			// Slots 144 to 193, 48 settings. Its first 36 entries, 145 to 180, match slots 95 to
			// 130 name for name. After that it drops Bullets and adds ShowSubstitutes, so the
			// count stays at 48.
			Settings[144]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.PdfText", "PdfText");
			Settings[145]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.AdditionalFonts", "Additional Fonts");
			Settings[146]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.AppendFrom", "Append From", true, 1024);
			Settings[147]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.AppendFromPassword", "Append From Password", true, 1024);
			Settings[148]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.ColorQuality", "Color Quality", false, "Minimum,Good,Lossless");
			Settings[149]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.Compatibility", "Compatibility", false, "ForceSize,ForceQuality,PDF 1.5,PDF1.4,PDF1.3,PDF1.2,PDF1.1,PDF1.0,PDF-A,PDF1.6");
			Settings[150]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.CompForContents", "Compression For Contents");
			Settings[151]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.CompForTTF", "Compression for TIF");
			Settings[152]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.UseFlate", "Use Flate");
			Settings[153]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.UseJBIG2", "Use JBIG2");
			Settings[154]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.UseJPEG2000", "Use JPEG 2000");
			Settings[155]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.UseLZWInsteadOfFlate", "Use LZW Instead Of Flate");
			Settings[156]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.DropCaps", "Drop Caps");
			Settings[157]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.Outline", "Outline");
			Settings[158]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.OutlineNumbering", "Outline Numbering");
			Settings[159]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.OutlinePageName", "Outline Page Name", true, 1024);
			Settings[160]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.PDFFormVisuality", "PDF Form Visuality");
			Settings[161]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableAdd", "Enable Add");
			Settings[162]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableAssemble", "Enable Assemble");
			Settings[163]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableCopy", "Enable Copy");
			Settings[164]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableExtract", "Enable Extract");
			Settings[165]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableForms", "Enable Forms");
			Settings[166]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnableModify", "Enable Modify");
			Settings[167]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnablePrint", "Enable Print");
			Settings[168]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.EnablePrintQ", "Enable Print Q");
			Settings[169]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.OwnerPassword", "Owner Password", true, 1024);
			Settings[170]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.PDFSecurity", "Security", false, "None,40Bits,128Bits");
			Settings[171]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.UserPassword", "User Password", true, 1024);
			Settings[172]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.PictureColor", "Picture Color", false, "Original,BlackAndWhite,Grayscale,24BPP");
			Settings[173]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.CertificateDescription", "Certificate Description", true, 1024);
			Settings[174]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfText.CertificateSHA1", "Certificate SHA1", true, 1024);
			Settings[175]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.SignatureType", "Signature Type", false, "None,Pklite,Verisign");
			Settings[176]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfText.URLBackground", "URL Background", "", 0, int.MaxValue);
			Settings[177]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfText.URLForeground", "URL Foreground", "", 0, int.MaxValue);
			Settings[178]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.URLForegroundDef", "URL Foreground Default");
			Settings[179]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.URLUnderline", "URL Underline");
			Settings[180]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.UseMRC", "Use MRC", false, "No,Minimum,Good,Lossless");
			Settings[181]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.Crossrefs", "Crossrefs");
			Settings[182]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[183]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.NeedTaggedInfo", "Need Tagged Info");
			Settings[184]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.PDFThumbnail", "PDF Thumbnail");
			Settings[185]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfText.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[186]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.PDFForms", "PDF Forms");
			Settings[187]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.ShowBackgroundImage", "Show Background Image");
			Settings[188]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.ShowText", "Show Text");
			Settings[189]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.RuleLines", "Rule Lines");
			// The only ShowSubstitutes entry in the table. It sits between RuleLines and the two
			// URL entries that close the group.
			Settings[190]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.ShowSubstitutes", "Show Substitutes");
			Settings[191]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.URLBackgroundDef", "URL Background Default");
			Settings[192]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfText.URLHighlight", "URL Highlight");
			Settings[193]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.PdfText");
			// Slots 194 to 241, 46 settings. Its first 36 entries again match slots 95 to 130. The
			// tail differs: it has FieldCodes at slot 233, it lacks PDFThumbnail,
			// ShowBackgroundImage and ShowText, and its Pictures entry comes after PDFForms rather
			// than before it.
			Settings[194]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.PdfEdited", "PdfEdited");
			Settings[195]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.AdditionalFonts", "Additional Fonts");
			Settings[196]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.AppendFrom", "Append From", true, 1024);
			Settings[197]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.AppendFromPassword", "Append From Password", true, 1024);
			Settings[198]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.ColorQuality", "Color Quality", false, "Minimum,Good,Lossless");
			Settings[199]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.Compatibility", "Compatibility", false, "ForceSize,ForceQuality,PDF 1.5,PDF1.4,PDF1.3,PDF1.2,PDF1.1,PDF1.0,PDF-A,PDF1.6");
			Settings[200]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.CompForContents", "Compression For Contents");
			Settings[201]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.CompForTTF", "Compression for TIF");
			Settings[202]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.UseFlate", "Use Flate");
			Settings[203]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.UseJBIG2", "Use JBIG2");
			Settings[204]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.UseJPEG2000", "Use JPEG 2000");
			Settings[205]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.UseLZWInsteadOfFlate", "Use LZW Instead Of Flate");
			Settings[206]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.DropCaps", "Drop Caps");
			Settings[207]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.Outline", "Outline");
			Settings[208]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.OutlineNumbering", "Outline Numbering");
			Settings[209]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.OutlinePageName", "Outline Page Name", true, 1024);
			Settings[210]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.PDFFormVisuality", "PDF Form Visuality");
			Settings[211]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableAdd", "Enable Add");
			Settings[212]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableAssemble", "Enable Assemble");
			Settings[213]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableCopy", "Enable Copy");
			Settings[214]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableExtract", "Enable Extract");
			Settings[215]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableForms", "Enable Forms");
			Settings[216]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnableModify", "Enable Modify");
			Settings[217]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnablePrint", "Enable Print");
			Settings[218]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.EnablePrintQ", "Enable Print Q");
			Settings[219]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.OwnerPassword", "Owner Password", true, 1024);
			Settings[220]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.PDFSecurity", "Security", false, "None,40Bits,128Bits");
			Settings[221]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.UserPassword", "User Password", true, 1024);
			Settings[222]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.PictureColor", "Picture Color", false, "Original,BlackAndWhite,Grayscale,24BPP");
			Settings[223]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.CertificateDescription", "Certificate Description", true, 1024);
			Settings[224]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfEdited.CertificateSHA1", "Certificate SHA1", true, 1024);
			Settings[225]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.SignatureType", "Signature Type", false, "None,Pklite,Verisign");
			Settings[226]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfEdited.URLBackground", "URL Background", "", 0, int.MaxValue);
			Settings[227]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfEdited.URLForeground", "URL Foreground", "", 0, int.MaxValue);
			Settings[228]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.URLForegroundDef", "URL Foreground Default");
			Settings[229]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.URLUnderline", "URL Underline");
			Settings[230]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.UseMRC", "Use MRC", false, "No,Minimum,Good,Lossless");
			Settings[231]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.Bullets", "Bullets");
			Settings[232]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.Crossrefs", "Crossrefs");
			// FieldCodes appears in no other PDF-style group. The other FieldCodes entries, at
			// slots 308, 337, 366 and 395, belong to the four 27-entry groups.
			Settings[233]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.FieldCodes", "Field Codes");
			Settings[234]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[235]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.NeedTaggedInfo", "Need Tagged Info");
			Settings[236]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.PDFForms", "PDF Forms");
			Settings[237]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfEdited.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[238]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.RuleLines", "Rule Lines");
			Settings[239]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.URLBackgroundDef", "URL Background Default");
			Settings[240]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfEdited.URLHighlight", "URL Highlight");
			Settings[241]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.PdfEdited");
			// Slots 242 to 291, 48 settings, with the same names in the same order as the group at
			// slots 94 to 143. Only the group segment differs, so each entry sits exactly 148
			// slots after its counterpart: 95 plus 148 is 243, and 142 plus 148 is 290.
			Settings[242]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.PdfWithImageSubstitutes", "PdfWithImageSubstitutes");
			Settings[243]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.AdditionalFonts", "Additional Fonts");
			Settings[244]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.AppendFrom", "Append From", true, 1024);
			Settings[245]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.AppendFromPassword", "Append From Password", true, 1024);
			Settings[246]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.ColorQuality", "Color Quality", false, "Minimum,Good,Lossless");
			Settings[247]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.Compatibility", "Compatibility", false, "ForceSize,ForceQuality,PDF 1.5,PDF1.4,PDF1.3,PDF1.2,PDF1.1,PDF1.0,PDF-A,PDF1.6");
			Settings[248]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.CompForContents", "Compression For Contents");
			Settings[249]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.CompForTTF", "Compression for TIF");
			Settings[250]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UseFlate", "Use Flate");
			Settings[251]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UseJBIG2", "Use JBIG2");
			Settings[252]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UseJPEG2000", "Use JPEG 2000");
			Settings[253]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UseLZWInsteadOfFlate", "Use LZW Instead Of Flate");
			Settings[254]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.DropCaps", "Drop Caps");
			Settings[255]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.Outline", "Outline");
			Settings[256]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.OutlineNumbering", "Outline Numbering");
			Settings[257]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.OutlinePageName", "Outline Page Name", true, 1024);
			Settings[258]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.PDFFormVisuality", "PDF Form Visuality");
			Settings[259]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableAdd", "Enable Add");
			Settings[260]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableAssemble", "Enable Assemble");
			Settings[261]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableCopy", "Enable Copy");
			Settings[262]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableExtract", "Enable Extract");
			Settings[263]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableForms", "Enable Forms");
			Settings[264]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnableModify", "Enable Modify");
			Settings[265]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnablePrint", "Enable Print");
			Settings[266]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.EnablePrintQ", "Enable Print Q");
			Settings[267]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.OwnerPassword", "Owner Password", true, 1024);
			Settings[268]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.PDFSecurity", "Security", false, "None,40Bits,128Bits");
			Settings[269]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UserPassword", "User Password", true, 1024);
			Settings[270]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.PictureColor", "Picture Color", false, "Original,BlackAndWhite,Grayscale,24BPP");
			Settings[271]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.CertificateDescription", "Certificate Description", true, 1024);
			Settings[272]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.CertificateSHA1", "Certificate SHA1", true, 1024);
			Settings[273]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.SignatureType", "Signature Type", false, "None,Pklite,Verisign");
			Settings[274]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLBackground", "URL Background", "", 0, int.MaxValue);
			Settings[275]=OcrSettingDescriptor.FromInteger("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLForeground", "URL Foreground", "", 0, int.MaxValue);
			Settings[276]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLForegroundDef", "URL Foreground Default");
			Settings[277]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLUnderline", "URL Underline");
			Settings[278]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.UseMRC", "Use MRC", false, "No,Minimum,Good,Lossless");
			Settings[279]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.Bullets", "Bullets");
			Settings[280]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.Crossrefs", "Crossrefs");
			Settings[281]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[282]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.NeedTaggedInfo", "Need Tagged Info");
			Settings[283]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.PDFThumbnail", "PDF Thumbnail");
			Settings[284]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[285]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.PDFForms", "PDF Forms");
			Settings[286]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.ShowBackgroundImage", "Show Background Image");
			Settings[287]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.ShowText", "Show Text");
			Settings[288]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.RuleLines", "Rule Lines");
			Settings[289]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLBackgroundDef", "URL Background Default");
			Settings[290]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.PdfWithImageSubstitutes.URLHighlight", "URL Highlight");
			// Closes the fourth PDF-style group. The next group opens at slot 292.
			Settings[291]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.PdfWithImageSubstitutes");
			// Slots 292 to 320, 27 settings. The next three groups, opened at 321, 350 and 379,
			// repeat its names and kinds in the same order. Each group takes 29 slots counting its
			// Begin and End entries, so each entry sits exactly 29 slots after its counterpart in
			// the group before.
			Settings[292]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Rtf", "Rtf");
			Settings[293]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.Bullets", "Bullets");
			Settings[294]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.CharColors", "Char Colors");
			Settings[295]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.CharScaling", "Char Scaling");
			Settings[296]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.CharSpacing", "Char Spacing");
			Settings[297]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.ColumnBreaks", "Column Breaks");
			Settings[298]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.ConsolidatePages", "Consolidate Pages");
			// First of eight document-property strings, slots 299 to 306. They come in the same
			// order, from Author to Title, as in the groups opened at slots 26 and 42.
			Settings[299]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocAuthor", "Author", true, 1024);
			Settings[300]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocCategory", "Category", true, 1024);
			Settings[301]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocComments", "Comments", true, 1024);
			Settings[302]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocCompany", "Company", true, 1024);
			Settings[303]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocKeywords", "Keywords", true, 1024);
			Settings[304]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocManager", "Manager", true, 1024);
			Settings[305]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocSubject", "Subject", true, 1024);
			Settings[306]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Rtf.DocTitle", "Title", true, 1024);
			Settings[307]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.DropCaps", "Drop Caps");
			Settings[308]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.FieldCodes", "Field Codes");
			Settings[309]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Rtf.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[310]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.LineBreaks", "Line Breaks");
			// Uses the same six-name list as the top-level entry at slot 23, but under a per-group
			// name. The table declares both entries separately and does not link them.
			Settings[311]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Rtf.OutputMode", "OutputMode", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			Settings[312]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.PageBreaks", "Page Breaks");
			Settings[313]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.PageColor", "Page Color");
			Settings[314]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Rtf.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[315]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.RuleLines", "Rule Lines");
			Settings[316]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.Styles", "Styles");
			// Four options. The same list is repeated on the Tables entries at slots 346, 375, 404
			// and 458.
			Settings[317]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Rtf.Tables", "Tables", false, "None,Retain,Tabbed,Spaces");
			Settings[318]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.Tabs", "Tabs");
			Settings[319]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Rtf.Crossrefs", "Crossrefs");
			// Closes the first 27-entry group. The next one opens immediately at slot 321.
			Settings[320]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Rtf");
			// Second of the four groups with the 27-entry shape, slots 321 to 349. Each entry is
			// 29 slots after its counterpart in the group opened at 292, so Tables at slot 317
			// corresponds to slot 346 here.
			Settings[321]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Word2000", "Word2000");
			Settings[322]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.Bullets", "Bullets");
			Settings[323]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.CharColors", "Char Colors");
			Settings[324]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.CharScaling", "Char Scaling");
			Settings[325]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.CharSpacing", "Char Spacing");
			Settings[326]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.ColumnBreaks", "Column Breaks");
			Settings[327]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.ConsolidatePages", "Consolidate Pages");
			Settings[328]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocAuthor", "Author", true, 1024);
			Settings[329]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocCategory", "Category", true, 1024);
			Settings[330]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocComments", "Comments", true, 1024);
			Settings[331]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocCompany", "Company", true, 1024);
			Settings[332]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocKeywords", "Keywords", true, 1024);
			Settings[333]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocManager", "Manager", true, 1024);
			Settings[334]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocSubject", "Subject", true, 1024);
			Settings[335]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word2000.DocTitle", "Title", true, 1024);
			Settings[336]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.DropCaps", "Drop Caps");
			Settings[337]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.FieldCodes", "Field Codes");
			Settings[338]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word2000.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[339]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.LineBreaks", "Line Breaks");
			Settings[340]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word2000.OutputMode", "OutputMode", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			Settings[341]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.PageBreaks", "Page Breaks");
			Settings[342]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.PageColor", "Page Color");
			Settings[343]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word2000.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[344]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.RuleLines", "Rule Lines");
			Settings[345]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.Styles", "Styles");
			Settings[346]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word2000.Tables", "Tables", false, "None,Retain,Tabbed,Spaces");
			Settings[347]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.Tabs", "Tabs");
			Settings[348]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word2000.Crossrefs", "Crossrefs");
			Settings[349]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Word2000");
			// Third 27-entry group, slots 350 to 378. Its entries are offset by 58 from the group
			// at 292; for example, OutputMode moves from slot 311 to slot 369.
			Settings[350]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.Word97", "Word97");
			Settings[351]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.Bullets", "Bullets");
			Settings[352]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.CharColors", "Char Colors");
			Settings[353]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.CharScaling", "Char Scaling");
			Settings[354]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.CharSpacing", "Char Spacing");
			Settings[355]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.ColumnBreaks", "Column Breaks");
			Settings[356]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.ConsolidatePages", "Consolidate Pages");
			Settings[357]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocAuthor", "Author", true, 1024);
			Settings[358]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocCategory", "Category", true, 1024);
			Settings[359]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocComments", "Comments", true, 1024);
			Settings[360]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocCompany", "Company", true, 1024);
			Settings[361]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocKeywords", "Keywords", true, 1024);
			Settings[362]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocManager", "Manager", true, 1024);
			Settings[363]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocSubject", "Subject", true, 1024);
			Settings[364]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.Word97.DocTitle", "Title", true, 1024);
			Settings[365]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.DropCaps", "Drop Caps");
			Settings[366]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.FieldCodes", "Field Codes");
			Settings[367]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word97.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[368]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.LineBreaks", "Line Breaks");
			Settings[369]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word97.OutputMode", "OutputMode", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			Settings[370]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.PageBreaks", "Page Breaks");
			Settings[371]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.PageColor", "Page Color");
			Settings[372]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word97.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[373]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.RuleLines", "Rule Lines");
			Settings[374]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.Styles", "Styles");
			Settings[375]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.Word97.Tables", "Tables", false, "None,Retain,Tabbed,Spaces");
			Settings[376]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.Tabs", "Tabs");
			Settings[377]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.Word97.Crossrefs", "Crossrefs");
			Settings[378]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.Word97");
			// Fourth and last 27-entry group, slots 379 to 407. Its offset from the group at 292
			// is 87, so Crossrefs at slot 319 corresponds to slot 406 here.
			Settings[379]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.WordML", "WordML");
			Settings[380]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.Bullets", "Bullets");
			Settings[381]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.CharColors", "Char Colors");
			Settings[382]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.CharScaling", "Char Scaling");
			Settings[383]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.CharSpacing", "Char Spacing");
			Settings[384]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.ColumnBreaks", "Column Breaks");
			Settings[385]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.ConsolidatePages", "Consolidate Pages");
			Settings[386]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocAuthor", "Author", true, 1024);
			Settings[387]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocCategory", "Category", true, 1024);
			Settings[388]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocComments", "Comments", true, 1024);
			Settings[389]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocCompany", "Company", true, 1024);
			Settings[390]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocKeywords", "Keywords", true, 1024);
			Settings[391]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocManager", "Manager", true, 1024);
			Settings[392]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocSubject", "Subject", true, 1024);
			Settings[393]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.WordML.DocTitle", "Title", true, 1024);
			Settings[394]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.DropCaps", "Drop Caps");
			Settings[395]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.FieldCodes", "Field Codes");
			Settings[396]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.WordML.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[397]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.LineBreaks", "Line Breaks");
			Settings[398]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.WordML.OutputMode", "OutputMode", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			Settings[399]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.PageBreaks", "Page Breaks");
			Settings[400]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.PageColor", "Page Color");
			Settings[401]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.WordML.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[402]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.RuleLines", "Rule Lines");
			Settings[403]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.Styles", "Styles");
			Settings[404]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.WordML.Tables", "Tables", false, "None,Retain,Tabbed,Spaces");
			Settings[405]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.Tabs", "Tabs");
			Settings[406]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.WordML.Crossrefs", "Crossrefs");
			// Closes the last 27-entry group. The text-output groups follow from slot 408.
			Settings[407]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.WordML");
			// Slots 408 to 416, seven settings. The four groups from here to slot 449 all contain
			// Append, AppendFrom, HeadersFooters, LineBreak, LineBreaks and PageBreaks. Each adds
			// or leaves out a few entries, so they are not offset copies of one another.
			Settings[408]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.AsciiTextFormatted", "AsciiTextFormatted");
			Settings[409]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiTextFormatted.Append", "Append");
			Settings[410]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.AsciiTextFormatted.AppendFrom", "Append From", true, 1024);
			Settings[411]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.AsciiTextFormatted.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			// A string entry named LineBreak sits next to a boolean named LineBreaks. The two
			// names differ only by the trailing s, and the pair appears in each of the four text
			// groups, at slots 412 and 413, 422 and 423, 433 and 434, and 445 and 446.
			Settings[412]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.AsciiTextFormatted.LineBreak", "Line Break", true, 1024);
			Settings[413]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiTextFormatted.LineBreaks", "Line Breaks");
			Settings[414]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiTextFormatted.PageBreaks", "Page Breaks");
			Settings[415]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiTextFormatted.PageMargins", "Page Margins");
			Settings[416]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.AsciiTextFormatted");
			// Slots 417 to 426, eight settings. They are the previous group's seven plus
			// IntelUnicodeByteOrder, inserted at slot 421 after HeadersFooters.
			Settings[417]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.UnicodeTextFormatted", "UnicodeTextFormatted");
			Settings[418]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeTextFormatted.Append", "Append");
			Settings[419]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.UnicodeTextFormatted.AppendFrom", "Append From", true, 1024);
			Settings[420]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.UnicodeTextFormatted.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[421]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeTextFormatted.IntelUnicodeByteOrder", "Intel Unicode Byte Order");
			Settings[422]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.UnicodeTextFormatted.LineBreak", "Line Break", true, 1024);
			Settings[423]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeTextFormatted.LineBreaks", "Line Breaks");
			Settings[424]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeTextFormatted.PageBreaks", "Page Breaks");
			Settings[425]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeTextFormatted.PageMargins", "Page Margins");
			Settings[426]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.UnicodeTextFormatted");
			// Slots 427 to 437, nine settings. Compared with the group at 408, it lacks
			// PageMargins and adds Bullets, ConvertTabs and a PageBreak string next to the
			// PageBreaks boolean.
			Settings[427]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.AsciiText", "AsciiText");
			Settings[428]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiText.Append", "Append");
			Settings[429]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.AsciiText.AppendFrom", "Append From", true, 1024);
			Settings[430]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.AsciiText.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[431]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiText.Bullets", "Bullets");
			Settings[432]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiText.ConvertTabs", "Convert Tabs");
			Settings[433]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.AsciiText.LineBreak", "Line Break", true, 1024);
			Settings[434]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiText.LineBreaks", "Line Breaks");
			Settings[435]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.AsciiText.PageBreak", "Page Break", true, 1024);
			Settings[436]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.AsciiText.PageBreaks", "Page Breaks");
			Settings[437]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.AsciiText");
			// Slots 438 to 449, ten settings. They are the previous group's nine plus
			// IntelUnicodeByteOrder at slot 444, in the same way the group at 417 extends the one
			// at 408.
			Settings[438]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.UnicodeText", "UnicodeText");
			Settings[439]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.Append", "Append");
			Settings[440]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.UnicodeText.AppendFrom", "Append From", true, 1024);
			Settings[441]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.UnicodeText.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[442]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.Bullets", "Bullets");
			Settings[443]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.ConvertTabs", "Convert Tabs");
			Settings[444]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.IntelUnicodeByteOrder", "Intel Unicode Byte Order");
			Settings[445]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.UnicodeText.LineBreak", "Line Break", true, 1024);
			Settings[446]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.LineBreaks", "Line Breaks");
			Settings[447]=OcrSettingDescriptor.FromString("SaveDocument.DocumentFormat.UnicodeText.PageBreak", "Page Break", true, 1024);
			Settings[448]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.UnicodeText.PageBreaks", "Page Breaks");
			Settings[449]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.UnicodeText");
			// Last format group, slots 450 to 460, nine settings. It is a subset of the 27-entry
			// groups' names (Bullets, CharColors, HeadersFooters, LineBreaks, OutputMode,
			// PageBreaks, Pictures, Tables and Tabs), kept in the same relative order.
			Settings[450]=OcrSettingDescriptor.BeginCategory("SaveDocument.DocumentFormat.RtfWordPad", "RtfWordPad");
			Settings[451]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.RtfWordPad.Bullets", "Bullets");
			Settings[452]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.RtfWordPad.CharColors", "Char Colors");
			Settings[453]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.RtfWordPad.HeadersFooters", "Headers Footers", false, "None,Auto,Boxes,TabbedBox,Tabbed,Convert");
			Settings[454]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.RtfWordPad.LineBreaks", "Line Breaks");
			Settings[455]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.RtfWordPad.OutputMode", "OutputMode", false, "Auto,NoFormat,RetainFontAndParagraph,TruePage,FlowingPage,SpreadSheat");
			Settings[456]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.RtfWordPad.PageBreaks", "Page Breaks");
			Settings[457]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.RtfWordPad.Pictures", "Pictures", false, "None,Original,72,100,150,200,300");
			Settings[458]=OcrSettingDescriptor.FromEnum("SaveDocument.DocumentFormat.RtfWordPad.Tables", "Tables", false, "None,Retain,Tabbed,Spaces");
			Settings[459]=OcrSettingDescriptor.FromBoolean("SaveDocument.DocumentFormat.RtfWordPad.Tabs", "Tabs");
			// Closes the last format group. Only the two outer closes remain after it.
			Settings[460]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat.RtfWordPad");
			// Closes the container opened at slot 25. A new format group has to go before this
			// entry to stay inside the container, and every later index and the array size must
			// then grow with it.
			Settings[461]=OcrSettingDescriptor.EndCategory("End:SaveDocument.DocumentFormat");
			// Final slot, closing the top-level group opened at slot 22. With it, all 24 opened
			// groups are closed and the array's last index, 462, is filled.
			Settings[462]=OcrSettingDescriptor.EndCategory("End:SaveDocument");
		}
	}
}
