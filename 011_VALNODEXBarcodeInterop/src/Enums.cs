namespace VALNODEXBarcodeInterop
{
   using System;
   using System.Runtime.InteropServices;

   #region enum BarcodeCodeOneReadSearchTypeFlags

   /// <summary>
   /// Code One read search types.
   /// </summary>
   [ComVisible(true), Guid("0165223C-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeCodeOneReadSearchTypeFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None                          = 0x00000000,

      /// <summary>
      /// Code One A to H.
      /// </summary>
      ReadCodeOneAtoH               = 0x00000001,

      /// <summary>
      /// Code One T.
      /// </summary>
      ReadCodeOneT                  = 0x00000002,

      /// <summary>
      /// Code One S.
      /// </summary>
      ReadCodeOneS                  = 0x00000004,

      /// <summary>
      /// Code One any type.
      /// </summary>
      ReadCodeOneAnyType           = 0x00000008,
   }

   #endregion

   #region enum BarcodeCodeOneWriteSearchTypeFlags

   /// <summary>
   /// Code One write search types.
   /// </summary>
   [ComVisible(true), Guid("0165223D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeCodeOneWriteSearchTypeFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None                          = 0x00000000,

      /// <summary>
      /// Code One Def.
      /// </summary>
      CodeOneDef                    = 0x00000001,

      /// <summary>
      /// Code One T Def.
      /// </summary>
      CodeOneTDef                   = 0x00000002,

      /// <summary>
      /// Code One S Def.
      /// </summary>
      CodeOneSDef                   = 0x00000003,

      /// <summary>
      /// Code One A.
      /// </summary>
      CodeOneA                      = 0x00000004,

      /// <summary>
      /// Code One B.
      /// </summary>
      CodeOneB                      = 0x00000005,

      /// <summary>
      /// Code One C.
      /// </summary>
      CodeOneC                      = 0x00000006,

      /// <summary>
      /// Code One D.
      /// </summary>
      CodeOneD                      = 0x00000007,

      /// <summary>
      /// Code One E.
      /// </summary>
      CodeOneE                      = 0x00000008,

      /// <summary>
      /// Code One F.
      /// </summary>
      CodeOneF                      = 0x00000009,

      /// <summary>
      /// Code One G.
      /// </summary>
      CodeOneG                      = 0x0000000A,

      /// <summary>
      /// Code One H.
      /// </summary>
      CodeOneH                      = 0x0000000B,

      /// <summary>
      /// Code One T16.
      /// </summary>
      CodeOneT16                    = 0x0000000C,

      /// <summary>
      /// Code One T32.
      /// </summary>
      CodeOneT32                    = 0x0000000D,

      /// <summary>
      /// Code One T48.
      /// </summary>
      CodeOneT48                    = 0x0000000E,

      /// <summary>
      /// Code One S10.
      /// </summary>
      CodeOneS10                    = 0x0000000F,

      /// <summary>
      /// Code One S20.
      /// </summary>
      CodeOneS20                    = 0x00000010,

      /// <summary>
      /// Code One S30.
      /// </summary>
      CodeOneS30                    = 0x00000011,
   }

   #endregion

   #region enum Barcode1dAdvancedFlags

   /// <summary>
   /// 1D advanced barcode search types related to check digit.
   /// </summary>
   [ComVisible(true), Guid("0165221B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum Barcode1dAdvancedFlags : int
   {
      /// <summary>
      /// Australian Cif C.
      /// </summary>
      Barcode1dAustralianCifC             = 0x00000000,

      /// <summary>
      /// Rss14 Linkage.
      /// </summary>
      Barcode1dRss14Linkage               = 0x00000001,

      /// <summary>
      /// Rss14 Stacked Omni.
      /// </summary>
      Barcode1dRss14StackedOmni           = 0x00000002,

      /// <summary>
      /// Rss14 Expanded Stacked Rows1.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows1  = 0x00000004,

      /// <summary>
      /// Rss14 Expanded Stacked Rows2.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows2  = 0x00000008,

      /// <summary>
      /// Rss14 Expanded Stacked Rows3.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows3  = 0x0000000C,

      /// <summary>
      /// Rss14 Expanded Stacked Rows4.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows4  = 0x00000010,

      /// <summary>
      /// Rss14 Expanded Stacked Rows5.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows5  = 0x00000014,

      /// <summary>
      /// Rss14 Expanded Stacked Rows6.
      /// </summary>
      Barcode1dRss14ExpandedStackedRows6  = 0x00000018,

      /// <summary>
      /// Australian Cif N.
      /// </summary>
      Barcode1dAustralianCifN             = 0x00000040,

      /// <summary>
      /// Australian Cif S.
      /// </summary>
      Barcode1dAustralianCifS             = 0x00000080,

      /// <summary>
      /// Rss14 Truncated.
      /// </summary>
      Barcode1dRss14Truncated              = 0x00000100,
   }

   #endregion

   #region enum Barcode1dSearchTypeFlags

   /// <summary>
   /// 1D barcode search types.
   /// </summary>
   [ComVisible(true), Guid("01652239-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum Barcode1dSearchTypeFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None                  = 0x00000000,

      /// <summary>
      /// Barcode1d Patchcode.
      /// </summary>
      Barcode1dPatchcode    = 0x00000001,

      /// <summary>
      /// Barcode1d Postnet.
      /// </summary>
      Barcode1dPostnet      = 0x00000002,

      /// <summary>
      /// Barcode1d Ean13.
      /// </summary>
      Barcode1dEan13        = 0x00000004,

      /// <summary>
      /// Barcode1d Ean8.
      /// </summary>
      Barcode1dEan8         = 0x00000008,

      /// <summary>
      /// Barcode1d UPC Version A.
      /// </summary>
      Barcode1dUpcVersionA  = 0x00000010,

      /// <summary>
      /// Barcode1d UPC Version E.
      /// </summary>
      Barcode1dUpcVersionE  = 0x00000020,

      /// <summary>
      /// Barcode1d Code 3 of 9.
      /// </summary>
      Barcode1dCode3Of9     = 0x00000040,

      /// <summary>
      /// Barcode1d Code 128.
      /// </summary>
      Barcode1dCode128      = 0x00000080,

      /// <summary>
      /// Barcode1d Code Interleaved 2 of 5.
      /// </summary>
      Barcode1dCodeInterleaved2Of5 = 0x00000100,

      /// <summary>
      /// Barcode 1d Codabar.
      /// </summary>
      Barcode1dCodabar      = 0x00000200,

      /// <summary>
      /// Barcode 1d Ucc/Ean128.
      /// </summary>
      Barcode1dUccean128    = 0x00000400,

      /// <summary>
      /// Barcode 1d Code 93.
      /// </summary>
      Barcode1dCode93       = 0x00000800,

      /// <summary>
      /// Barcode1d Ean5 extended code.
      /// </summary>
      Barcode1dEanext5      = 0x00001000,

      /// <summary>
      /// Barcode1d Ean2 extended code.
      /// </summary>
      Barcode1dEanext2      = 0x00002000,

      /// <summary>
      /// Barcode1d Msi.
      /// </summary>
      Barcode1dMsi          = 0x00004000,

      /// <summary>
      /// Barcode1d Code 11.
      /// </summary>
      Barcode1dCode11       = 0x00008000,

      /// <summary>
      /// Barcode1d Code Standard 2 of 5.
      /// </summary>
      Barcode1dCodeStandard2Of5 = 0x00010000,

      /// <summary>
      /// Read any 1D barcode type.
      /// </summary>
      Barcode1dReadAnyType  = 0x00020000,

      /// <summary>
      /// Planet.
      /// </summary>
      Barcode1dPlanet       = 0x00040000,

      /// <summary>
      /// Australian.
      /// </summary>
      Barcode1dAustralianPost = 0x00080000,

      /// <summary>
      /// RM4SCC.
      /// </summary>
      Barcode1dRm4scc         = 0x00100000,

      /// <summary>
      /// Rss14 Stacked.
      /// </summary>
      Barcode1dRss14Stacked   = 0x00200000,

      /// <summary>
      /// Rss14 Expanded Stacked.
      /// </summary>
      Barcode1dRss14ExpandedStacked = 0x00400000,

      /// <summary>
      /// USPS4CB.
      /// </summary>
      Barcode1dUsps4bc        = 0x00800000,

      /// <summary>
      /// Read any 1D barcode type except Rss14.
      /// </summary>
      Barcode1dReadAnyTypeNoRss14     = 0x01000000,
      
      /// <summary>
      /// Rss14.
      /// </summary>
      Barcode1dRss14                  = 0x02000000,

      /// <summary>
      /// Rss14 Limited.
      /// </summary>
      Barcode1dRss14Limited           = 0x04000000,

      /// <summary>
      /// Rss14 Expanded.
      /// </summary>
      Barcode1dRss14Expanded          = 0x08000000,
   }

   #endregion

   #region enum Barcode1dStandardFlags

   /// <summary>
   /// 1D barcode search types related to check digit.
   /// </summary>
   [ComVisible(true), Guid("0165201D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum Barcode1dStandardFlags : int
   {
      /// <summary>
      /// Barcode1d_MSI_MODULO10.
      /// </summary>
      Barcode1dMsiModulo10     = 0x00000000,

      /// <summary>
      /// For Code_128A/B/C.
      /// </summary>
      Barcode1dFast            = 0x00000000,

      /// <summary>
      /// Only for Code_11_XXX.
      /// </summary>
      Barcode1dCode11C         = 0x00000000,

      /// <summary>
      /// Barcode1d_MSI_2MODULO10.
      /// </summary>
      Barcode1dMsi2Modulo10    = 0x00000001,

      /// <summary>
      /// Barcode1d_MSI_MODULO11.
      /// </summary>
      Barcode1dMsiModulo11     = 0x00000002,

      /// <summary>
      /// Barcode1d_MSI_MODULO11_MODULO10.
      /// </summary>
      Barcode1dMsiModulo11Modulo10     = 0x00000003,

      /// <summary>
      /// Barcode1d_CODE_11_K.
      /// </summary>
      Barcode1dCode11K         = 0x00000010,

      /// <summary>
      /// For Code_128A/B/C.
      /// </summary>
      Barcode1dNormal          = 0x00000100,
   }

   #endregion

   #region enum BarcodeDataMatrixReadSearchTypeFlags

   /// <summary>
   /// Data Matrix read search type.
   /// </summary>
   [ComVisible(true), Guid("0165223A-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeDataMatrixReadSearchTypeFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None                       = 0x00000000,

      /// <summary>
      /// Datamatrix_READ_SQUARE.
      /// </summary>
      DatamatrixReadSquare       = 0x10000001,

      /// <summary>
      /// Datamatrix_READ_RECTANGLE.
      /// </summary>
      DatamatrixReadRectangle    = 0x10000002,

      /// <summary>
      /// Datamatrix_READ_SMALL.
      /// </summary>
      DatamatrixReadSmall        = 0x10000004,
   }

   #endregion

   #region enum BarcodeDataMatrixWriteSearchTypeFlags

   /// <summary>
   /// Data Matrix write search types.
   /// </summary>
   [ComVisible(true), Guid("0165223B-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeDataMatrixWriteSearchTypeFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None                       = 0x00000000,

      /// <summary>
      /// Datamatrix_Default.
      /// </summary>
      DatamatrixDefault          = 0x00000001,

      /// <summary>
      /// Datamatrix_10x10.
      /// </summary>
      Datamatrix10x10            = 0x00000002,

      /// <summary>
      /// Datamatrix_12x12.
      /// </summary>
      Datamatrix12x12            = 0x00000003,

      /// <summary>
      /// Datamatrix_14x14.
      /// </summary>
      Datamatrix14x14            = 0x00000004,

      /// <summary>
      /// Datamatrix_16x16.
      /// </summary>
      Datamatrix16x16            = 0x00000005,

      /// <summary>
      /// Datamatrix_18x18.
      /// </summary>
      Datamatrix18x18            = 0x00000006,

      /// <summary>
      /// Datamatrix_20x20.
      /// </summary>
      Datamatrix20x20            = 0x00000007,

      /// <summary>
      /// Datamatrix_22x22.
      /// </summary>
      Datamatrix22x22            = 0x00000008,

      /// <summary>
      /// Datamatrix_24x24.
      /// </summary>
      Datamatrix24x24            = 0x00000009,

      /// <summary>
      /// Datamatrix_26x26.
      /// </summary>
      Datamatrix26x26            = 0x0000000A,

      /// <summary>
      /// Datamatrix_32x32.
      /// </summary>
      Datamatrix32x32            = 0x0000000B,

      /// <summary>
      /// Datamatrix_36x36.
      /// </summary>
      Datamatrix36x36            = 0x0000000C,

      /// <summary>
      /// Datamatrix_40x40.
      /// </summary>
      Datamatrix40x40            = 0x0000000D,

      /// <summary>
      /// Datamatrix_44x44.
      /// </summary>
      Datamatrix44x44            = 0x0000000E,

      /// <summary>
      /// Datamatrix_48x48.
      /// </summary>
      Datamatrix48x48            = 0x0000000F,

      /// <summary>
      /// Datamatrix_52x52.
      /// </summary>
      Datamatrix52x52            = 0x00000010,

      /// <summary>
      /// Datamatrix_64x64.
      /// </summary>
      Datamatrix64x64            = 0x00000011,

      /// <summary>
      /// Datamatrix_72x72.
      /// </summary>
      Datamatrix72x72            = 0x00000012,

      /// <summary>
      /// Datamatrix_80x80.
      /// </summary>
      Datamatrix80x80            = 0x00000013,

      /// <summary>
      /// Datamatrix_88x88.
      /// </summary>
      Datamatrix88x88            = 0x00000014,

      /// <summary>
      /// Datamatrix_96x96.
      /// </summary>
      Datamatrix96x96            = 0x00000015,

      /// <summary>
      /// Datamatrix_104x104.
      /// </summary>
      Datamatrix104x104          = 0x00000016,

      /// <summary>
      /// Datamatrix_120x120.
      /// </summary>
      Datamatrix120x120          = 0x00000017,

      /// <summary>
      /// Datamatrix_132x132.
      /// </summary>
      Datamatrix132x132          = 0x00000018,

      /// <summary>
      /// Datamatrix_144x144.
      /// </summary>
      Datamatrix144x144          = 0x00000019,

      /// <summary>
      /// Datamatrix_8x18.
      /// </summary>
      Datamatrix8x18             = 0x0000001A,

      /// <summary>
      /// Datamatrix_8x32.
      /// </summary>
      Datamatrix8x32             = 0x0000001B,

      /// <summary>
      /// Datamatrix_12x26.
      /// </summary>
      Datamatrix12x26            = 0x0000001C,

      /// <summary>
      /// Datamatrix_12x36.
      /// </summary>
      Datamatrix12x36            = 0x0000001D,

      /// <summary>
      /// Datamatrix_16x36.
      /// </summary>
      Datamatrix16x36            = 0x0000001E,

      /// <summary>
      /// Datamatrix_16x48.
      /// </summary>
      Datamatrix16x48            = 0x0000001F,

      /// <summary>
      /// Datamatrix_WRITE_RECTANGLE.
      /// </summary>
      DatamatrixWriteRectangle   = 0x00000020,
   }

   #endregion

   #region enum BarcodeDataFlags

   /// <summary>
   /// Read barcode data flag.
   /// </summary>
   [ComVisible(true), Guid("01652259-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeDataFlags : int
   {
      /// <summary>
      /// None.
      /// </summary>
      None           = 0x0000,

      /// <summary>
      /// If set, read data will include a Postal &amp; Parcel barcode indicating data is part
      /// of a chain that spans more than one barcode. The barcode will be tagged
      /// Barcode1dSearchTypeFlags.Barcode1dCode128, and the linked data will have the same type.
      /// <para>
      /// To distinguish this type of linked flag from a symbology type, check
      /// the data flags using
      /// this value.
      /// </para>
      /// </summary>
      Linked         = 0x2000,
   }

   #endregion

   #region enum BarcodeDirectionFlags

   /// <summary>
   /// Barcode search direction.
   /// </summary>
   [ComVisible(true), Guid("01652019-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum BarcodeDirectionFlags : int
   {
      /// <summary>
      /// Undefined.
      /// </summary>
      None        = 0x0000,

      /// <summary>
      /// Left to Right.
      /// </summary>
      LeftToRight = 0x0001,

      /// <summary>
      /// Right to left.
      /// </summary>
      RightToLeft = 0x0002,

      /// <summary>
      /// Top to bottom.
      /// </summary>
      TopToBottom = 0x0004,

      /// <summary>
      /// Bottom to top.
      /// </summary>
      BottomToTop = 0x0008,

      /// <summary>
      /// Horizontal skew.
      /// </summary>
      Skew        = 0x0010,

      /// <summary>
      /// Horizontal.
      /// </summary>
      Horizontal  = 0x0020,

      /// <summary>
      /// Vertical.
      /// </summary>
      Vertical    = 0x0040,

      /// <summary>
      /// Diagonal.
      /// </summary>
      Diagonal    = 0x0080,
   }

   #endregion
}
