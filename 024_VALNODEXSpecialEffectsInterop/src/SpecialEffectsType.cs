using System;

namespace VALNODEXSpecialEffectsInterop
{
   /// <summary> Defines the different types of Special Effects.</summary>
   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.Guid("0165214D-B1BA-11CE-ABC6-F5B2E79D9E3F")]
   public enum SpecialEffectsType
   {
     /// <summary> No special effect</summary>
     None = 1000, NoneClass = None, 

     /// <summary>Specifies no Special Effects at all</summary>
     NoneMax = NoPicture, NoPicture = None + 1, 

     ///<summary>Wipe towards the right</summary>
     WipeRight = 2000, WipeLToR = WipeRight, WipeClass = WipeRight, 

     ///<summary>Wipe towards the left</summary>
     WipeLeft = WipeRight + 1, WipeRToL = WipeLeft, 

     ///<summary>Wipe towards the bottom</summary>
     WipeDown = WipeRight + 2, WipeTToB = WipeDown, 

     ///<summary>Wipe towards the top</summary>
     WipeBToT = WipeRight + 3, WipeUp = WipeBToT, 

     ///<summary>Wipe from the left top corner to the right bottom corner</summary>
     WipeLTToRB = WipeRight + 4, 

     /// <summary>Wipe from the left bottom corner to the right top corner</summary>
     WipeLBToRT = WipeRight + 5, 

     /// <summary>Wipe from the right top corner to the left bottom corner</summary>
     WipeRTToLB = WipeRight + 6, 

     /// <summary>Wipe from the right bottom corner to the left top corner</summary>
     WipeRBToLT = WipeRight + 7, 

     /// <summary>Interlace from left to right then left to right</summary>
     WipeHInterLToRThenLToR = WipeRight + 8, 

     /// <summary>Interlace from top to bottom then top to bottom</summary>
     WipeVInterTToBThenTToB = WipeRight + 9, 

     /// <summary>Interlace from left to right then right to left</summary>
     WipeHInterLToRThenRToL = WipeRight + 10, 

     /// <summary>Interlace from top to bottom then bottom to top</summary>
     WipeVInterTToBThenBToT = WipeRight + 11, 

     /// <summary>Interlace from left to right from the center then left to right</summary>
     WipeVInterLToRThenLToR = WipeRight + 12, 

     /// <summary>Interlace from right to left from the center then right to left</summary>
     WipeVInterRToLThenRToL = WipeRight + 13, 

     /// <summary>Interlace from top to bottom from the center then top to bottom</summary>
     WipeHInterTToBThenTToB = WipeRight + 14, 

     /// <summary>Interlace from bottom to top from the center then bottom to top</summary>
     WipeHInterBToTThenBToT = WipeRight + 15, 

     /// <summary>Interlace from left to right from the center then right to left</summary>
     WipeVInterLToRThenRToL = WipeRight + 16, 

     /// <summary>Interlace from right to left from the center then left to right</summary>
     WipeVInterRToLThenLToR = WipeRight + 17, 

     /// <summary>Interlace from top to bottom from the center then bottom to top</summary>
     WipeHInterTToBThenBToT = WipeRight + 18, 

     /// <summary>Interlace from bottom to top from the center then top to bottom</summary>
     WipeHInterBToTThenTToB = WipeRight + 19, 

     /// <summary>Interlace from left to right and from right to left</summary>
     WipeHInterLToRAndRToL = WipeRight + 20, 

     /// <summary>Interlace from top to bottom and from bottom to top</summary>
     WipeVInterTToBAndBToT = WipeRight + 21, 

     /// <summary>Interlace from left and right to the center </summary>
     WipeVInterLAndRToC = WipeRight + 22, VInterlaceInward = WipeVInterLAndRToC, 

     /// <summary>Interlace from center to left and right</summary>
     WipeVInterCToLAndR = WipeRight + 23, HInterlaceOutward = WipeVInterCToLAndR, 

     /// <summary>Interlace from top and bottom to the center</summary>
     WipeHInterTAndBToC = WipeRight + 24, HInterlaceInward = WipeHInterTAndBToC, 

     /// <summary>Interlace from center to top and bottom</summary>
     WipeHInterCToTAndB = WipeRight + 25, VInterlaceOutward = WipeHInterCToTAndB, 

     /// <summary>Interlace from left and right to the center then to the left and right </summary>
     WipeVInterLAndRToCThenCToLAndR = WipeRight + 26, 

     /// <summary>Interlace from center to left and right then left and right to center</summary>
     WipeVInterCToLAndRThenLAndRToC = WipeRight + 27, 

     /// <summary>Interlace from top and bottom to the middle then to the top and bottom</summary>
     WipeHInterTAndBToCThenCToTAndB = WipeRight + 28, 

     /// <summary>Interlace from center to top and bottom then top and bottom to center</summary>
     WipeHInterCToTAndBThenTAndBToC = WipeRight + 29, 

     /// <summary>Wipe from the left top to the center and from the right bottom to the center</summary>
     Wipe2LTAndRBToC = WipeRight + 30, HMiddleInward = Wipe2LTAndRBToC, 

     /// <summary>Wipe from the left bottom to the center and from the right top to the center</summary>
     Wipe2LBAndRTToC = WipeRight + 31, VMiddleInward = Wipe2LBAndRTToC, 

     /// <summary>Wipe from the left to the center and from the right to the center</summary>
     VMiddle = WipeRight + 32, Wipe2CToLTAndRB = VMiddle, 

     /// <summary>Wipe from the top to the center and from the bottom to the center</summary>
     HMiddle = WipeRight + 33, Wipe2CToLBAndRT = HMiddle, 

     /// <summary>Wipe from the left bottom and right bottom to the top</summary>
     Wipe2LBAndRBToT = WipeRight + 34, 

     /// <summary>Wipe from the left top and right top to the bottom</summary>
     Wipe2LTAndRTToB = WipeRight + 35, 

     /// <summary>Wipe from the right top and right bottom to the left</summary>
     Wipe2RTAndRBToL = WipeRight + 36, 

     /// <summary>Wipe from the left top and left bottom to the right</summary>
     Wipe2LTAndLBToR = WipeRight + 37, 

     /// <summary>Wipe from the left top to the bottom and from the right bottom to the top</summary>
     Wipe2LTToBAndRBToT = WipeRight + 38, 

     /// <summary>Wipe from the top left to the right and from the bottom right to the left</summary>
     Wipe2TLToRAndBRToL = WipeRight + 39, 
     #region 4LLLL  to 0RRRR

     /// <summary>Wipe from the four corners to the center</summary>
     Wipe4CornersOut = WipeRight + 40, Wipe4CToLAndRThenTAndB = WipeRight + 41, Wipe4TAndBThenLAndRToC = WipeRight + 42, 
     /// <summary>
     /// This block and the corner-pair block after it give every four-sided wipe its own number,
     /// counted from WipeRight (2000). The enum is visible to COM, so clients see these integers
     /// directly and may store them. Renumbering or inserting a member here shifts every later
     /// value and changes what stored numbers mean.
     /// </summary>
     Wipe4LLLL = WipeRight + 43, Wipe4LLLR = WipeRight + 44, Wipe4LLLT = WipeRight + 45, Wipe4LLLB = WipeRight + 46, Wipe4LLRL = WipeRight + 47, Wipe4LLRR = WipeRight + 48, Wipe4LLRT = WipeRight + 49, 
     Wipe4LLRB = WipeRight + 50, Wipe4LLTL = WipeRight + 51, Wipe4LLTR = WipeRight + 52, Wipe4LLTT = WipeRight + 53, Wipe4LLTB = WipeRight + 54, Wipe4LLBL = WipeRight + 55, Wipe4LLBR = WipeRight + 56, Wipe4LLBT = WipeRight + 57, 
     Wipe4LLBB = WipeRight + 58, Wipe4LRLL = WipeRight + 59, Wipe4LRLR = WipeRight + 60, Wipe4LRLT = WipeRight + 61, Wipe4LRLB = WipeRight + 62, Wipe4LRRL = WipeRight + 63, Wipe4LRRR = WipeRight + 64, Wipe4LRRT = WipeRight + 65, 
     Wipe4LRRB = WipeRight + 66, Wipe4LRTL = WipeRight + 67, Wipe4LRTR = WipeRight + 68, Wipe4LRTT = WipeRight + 69, Wipe4LRTB = WipeRight + 70, Wipe4LRBL = WipeRight + 71, Wipe4LRBR = WipeRight + 72, Wipe4LRBT = WipeRight + 73, 
     Wipe4LRBB = WipeRight + 74, Wipe4LTLL = WipeRight + 75, Wipe4LTLR = WipeRight + 76, Wipe4LTLT = WipeRight + 77, Wipe4LTLB = WipeRight + 78, Wipe4LTRL = WipeRight + 79, Wipe4LTRR = WipeRight + 80, Wipe4LTRT = WipeRight + 81, 
     Wipe4LTRB = WipeRight + 82, Wipe4LTTL = WipeRight + 83, Wipe4LTTR = WipeRight + 84, Wipe4LTTT = WipeRight + 85, Wipe4LTTB = WipeRight + 86, Wipe4LTBL = WipeRight + 87, Wipe4LTBR = WipeRight + 88, Wipe4LTBT = WipeRight + 89, 
     Wipe4LTBB = WipeRight + 90, Wipe4LBLL = WipeRight + 91, Wipe4LBLR = WipeRight + 92, Wipe4LBLT = WipeRight + 93, Wipe4LBLB = WipeRight + 94, Wipe4LBRL = WipeRight + 95, Wipe4LBRR = WipeRight + 96, Wipe4LBRT = WipeRight + 97, 
     Wipe4LBRB = WipeRight + 98, Wipe4LBTL = WipeRight + 99, Wipe4LBTR = WipeRight + 100, Wipe4LBTT = WipeRight + 101, Wipe4LBTB = WipeRight + 102, Wipe4LBBL = WipeRight + 103, Wipe4LBBR = WipeRight + 104, Wipe4LBBT = WipeRight + 105, 
     Wipe4LBBB = WipeRight + 106, Wipe4RLLL = WipeRight + 107, Wipe4RLLR = WipeRight + 108, Wipe4RLLT = WipeRight + 109, Wipe4RLLB = WipeRight + 110, Wipe4RLRL = WipeRight + 111, Wipe4RLRR = WipeRight + 112, Wipe4RLRT = WipeRight + 113, 
     Wipe4RLRB = WipeRight + 114, Wipe4RLTL = WipeRight + 115, Wipe4RLTR = WipeRight + 116, Wipe4RLTT = WipeRight + 117, Wipe4RLTB = WipeRight + 118, Wipe4RLBL = WipeRight + 119, Wipe4RLBR = WipeRight + 120, Wipe4RLBT = WipeRight + 121, 
     Wipe4RLBB = WipeRight + 122, Wipe4RRLL = WipeRight + 123, Wipe4RRLR = WipeRight + 124, Wipe4RRLT = WipeRight + 125, Wipe4RRLB = WipeRight + 126, Wipe4RRRL = WipeRight + 127, Wipe4RRRR = WipeRight + 128, Wipe4RRRT = WipeRight + 129, 
     Wipe4RRRB = WipeRight + 130, Wipe4RRTL = WipeRight + 131, Wipe4RRTR = WipeRight + 132, Wipe4RRTT = WipeRight + 133, Wipe4RRTB = WipeRight + 134, Wipe4RRBL = WipeRight + 135, Wipe4RRBR = WipeRight + 136, Wipe4RRBT = WipeRight + 137, 
     Wipe4RRBB = WipeRight + 138, Wipe4RTLL = WipeRight + 139, Wipe4RTLR = WipeRight + 140, Wipe4RTLT = WipeRight + 141, Wipe4RTLB = WipeRight + 142, Wipe4RTRL = WipeRight + 143, Wipe4RTRR = WipeRight + 144, Wipe4RTRT = WipeRight + 145, 
     Wipe4RTRB = WipeRight + 146, Wipe4RTTL = WipeRight + 147, Wipe4RTTR = WipeRight + 148, Wipe4RTTT = WipeRight + 149, Wipe4RTTB = WipeRight + 150, Wipe4RTBL = WipeRight + 151, Wipe4RTBR = WipeRight + 152, Wipe4RTBT = WipeRight + 153, 
     Wipe4RTBB = WipeRight + 154, Wipe4RBLL = WipeRight + 155, Wipe4RBLR = WipeRight + 156, Wipe4RBLT = WipeRight + 157, Wipe4RBLB = WipeRight + 158, Wipe4RBRL = WipeRight + 159, Wipe4RBRR = WipeRight + 160, Wipe4RBRT = WipeRight + 161, 
     Wipe4RBRB = WipeRight + 162, Wipe4RBTL = WipeRight + 163, Wipe4RBTR = WipeRight + 164, Wipe4RBTT = WipeRight + 165, Wipe4RBTB = WipeRight + 166, Wipe4RBBL = WipeRight + 167, Wipe4RBBR = WipeRight + 168, Wipe4RBBT = WipeRight + 169, 
     Wipe4RBBB = WipeRight + 170, Wipe4TLLL = WipeRight + 171, Wipe4TLLR = WipeRight + 172, Wipe4TLLT = WipeRight + 173, Wipe4TLLB = WipeRight + 174, Wipe4TLRL = WipeRight + 175, Wipe4TLRR = WipeRight + 176, Wipe4TLRT = WipeRight + 177, 
     Wipe4TLRB = WipeRight + 178, Wipe4TLTL = WipeRight + 179, Wipe4TLTR = WipeRight + 180, Wipe4TLTT = WipeRight + 181, Wipe4TLTB = WipeRight + 182, Wipe4TLBL = WipeRight + 183, Wipe4TLBR = WipeRight + 184, Wipe4TLBT = WipeRight + 185, 
     Wipe4TLBB = WipeRight + 186, Wipe4TRLL = WipeRight + 187, Wipe4TRLR = WipeRight + 188, Wipe4TRLT = WipeRight + 189, Wipe4TRLB = WipeRight + 190, Wipe4TRRL = WipeRight + 191, Wipe4TRRR = WipeRight + 192, Wipe4TRRT = WipeRight + 193, 
     Wipe4TRRB = WipeRight + 194, Wipe4TRTL = WipeRight + 195, Wipe4TRTR = WipeRight + 196, Wipe4TRTT = WipeRight + 197, Wipe4TRTB = WipeRight + 198, Wipe4TRBL = WipeRight + 199, Wipe4TRBR = WipeRight + 200, Wipe4TRBT = WipeRight + 201, 
     Wipe4TRBB = WipeRight + 202, Wipe4TTLL = WipeRight + 203, Wipe4TTLR = WipeRight + 204, Wipe4TTLT = WipeRight + 205, Wipe4TTLB = WipeRight + 206, Wipe4TTRL = WipeRight + 207, Wipe4TTRR = WipeRight + 208, Wipe4TTRT = WipeRight + 209, 
     Wipe4TTRB = WipeRight + 210, Wipe4TTTL = WipeRight + 211, Wipe4TTTR = WipeRight + 212, Wipe4TTTT = WipeRight + 213, Wipe4TTTB = WipeRight + 214, Wipe4TTBL = WipeRight + 215, Wipe4TTBR = WipeRight + 216, Wipe4TTBT = WipeRight + 217, 
     Wipe4TTBB = WipeRight + 218, Wipe4TBLL = WipeRight + 219, Wipe4TBLR = WipeRight + 220, Wipe4TBLT = WipeRight + 221, Wipe4TBLB = WipeRight + 222, Wipe4TBRL = WipeRight + 223, Wipe4TBRR = WipeRight + 224, Wipe4TBRT = WipeRight + 225, 
     Wipe4TBRB = WipeRight + 226, Wipe4TBTL = WipeRight + 227, Wipe4TBTR = WipeRight + 228, Wipe4TBTT = WipeRight + 229, Wipe4TBTB = WipeRight + 230, Wipe4TBBL = WipeRight + 231, Wipe4TBBR = WipeRight + 232, Wipe4TBBT = WipeRight + 233, 
     Wipe4TBBB = WipeRight + 234, Wipe4BLLL = WipeRight + 235, Wipe4BLLR = WipeRight + 236, Wipe4BLLT = WipeRight + 237, Wipe4BLLB = WipeRight + 238, Wipe4BLRL = WipeRight + 239, Wipe4BLRR = WipeRight + 240, Wipe4BLRT = WipeRight + 241, 
     Wipe4BLRB = WipeRight + 242, Wipe4BLTL = WipeRight + 243, Wipe4BLTR = WipeRight + 244, Wipe4BLTT = WipeRight + 245, Wipe4BLTB = WipeRight + 246, Wipe4BLBL = WipeRight + 247, Wipe4BLBR = WipeRight + 248, Wipe4BLBT = WipeRight + 249, 
     Wipe4BLBB = WipeRight + 250, Wipe4BRLL = WipeRight + 251, Wipe4BRLR = WipeRight + 252, Wipe4BRLT = WipeRight + 253, Wipe4BRLB = WipeRight + 254, Wipe4BRRL = WipeRight + 255, Wipe4BRRR = WipeRight + 256, Wipe4BRRT = WipeRight + 257, 
     Wipe4BRRB = WipeRight + 258, Wipe4BRTL = WipeRight + 259, Wipe4BRTR = WipeRight + 260, Wipe4BRTT = WipeRight + 261, Wipe4BRTB = WipeRight + 262, Wipe4BRBL = WipeRight + 263, Wipe4BRBR = WipeRight + 264, Wipe4BRBT = WipeRight + 265, 
     Wipe4BRBB = WipeRight + 266, Wipe4BTLL = WipeRight + 267, Wipe4BTLR = WipeRight + 268, Wipe4BTLT = WipeRight + 269, Wipe4BTLB = WipeRight + 270, Wipe4BTRL = WipeRight + 271, Wipe4BTRR = WipeRight + 272, Wipe4BTRT = WipeRight + 273, 
     Wipe4BTRB = WipeRight + 274, Wipe4BTTL = WipeRight + 275, Wipe4BTTR = WipeRight + 276, Wipe4BTTT = WipeRight + 277, Wipe4BTTB = WipeRight + 278, Wipe4BTBL = WipeRight + 279, Wipe4BTBR = WipeRight + 280, Wipe4BTBT = WipeRight + 281, 
     Wipe4BTBB = WipeRight + 282, Wipe4BBLL = WipeRight + 283, Wipe4BBLR = WipeRight + 284, Wipe4BBLT = WipeRight + 285, Wipe4BBLB = WipeRight + 286, Wipe4BBRL = WipeRight + 287, Wipe4BBRR = WipeRight + 288, Wipe4BBRT = WipeRight + 289, 
     Wipe4BBRB = WipeRight + 290, Wipe4BBTL = WipeRight + 291, Wipe4BBTR = WipeRight + 292, Wipe4BBTT = WipeRight + 293, Wipe4BBTB = WipeRight + 294, Wipe4BBBL = WipeRight + 295, Wipe4BBBR = WipeRight + 296, Wipe4BBBT = WipeRight + 297, 
     /// <summary>
     /// The corner-pair block starts right after Wipe4BBBB (2298). It has four positions, each one
     /// of LT, LB, RT, RB in that order, with the last pair changing fastest. That is 256 values,
     /// from Wipe4LTLTLTLT at 2299 to Wipe4RBRBRBRB at 2554.
     /// </summary>
     Wipe4BBBB = WipeRight + 298, Wipe4LTLTLTLT = WipeRight + 299, Wipe4LTLTLTLB = WipeRight + 300, Wipe4LTLTLTRT = WipeRight + 301, Wipe4LTLTLTRB = WipeRight + 302, Wipe4LTLTLBLT = WipeRight + 303, Wipe4LTLTLBLB = WipeRight + 304, 
     Wipe4LTLTLBRT = WipeRight + 305, Wipe4LTLTLBRB = WipeRight + 306, Wipe4LTLTRTLT = WipeRight + 307, Wipe4LTLTRTLB = WipeRight + 308, Wipe4LTLTRTRT = WipeRight + 309, Wipe4LTLTRTRB = WipeRight + 310, Wipe4LTLTRBLT = WipeRight + 311, 
     Wipe4LTLTRBLB = WipeRight + 312, Wipe4LTLTRBRT = WipeRight + 313, Wipe4LTLTRBRB = WipeRight + 314, Wipe4LTLBLTLT = WipeRight + 315, Wipe4LTLBLTLB = WipeRight + 316, Wipe4LTLBLTRT = WipeRight + 317, Wipe4LTLBLTRB = WipeRight + 318, 
     Wipe4LTLBLBLT = WipeRight + 319, Wipe4LTLBLBLB = WipeRight + 320, Wipe4LTLBLBRT = WipeRight + 321, Wipe4LTLBLBRB = WipeRight + 322, Wipe4LTLBRTLT = WipeRight + 323, Wipe4LTLBRTLB = WipeRight + 324, Wipe4LTLBRTRT = WipeRight + 325, 
     Wipe4LTLBRTRB = WipeRight + 326, Wipe4LTLBRBLT = WipeRight + 327, Wipe4LTLBRBLB = WipeRight + 328, Wipe4LTLBRBRT = WipeRight + 329, Wipe4LTLBRBRB = WipeRight + 330, Wipe4LTRTLTLT = WipeRight + 331, Wipe4LTRTLTLB = WipeRight + 332, 
     Wipe4LTRTLTRT = WipeRight + 333, Wipe4LTRTLTRB = WipeRight + 334, Wipe4LTRTLBLT = WipeRight + 335, Wipe4LTRTLBLB = WipeRight + 336, Wipe4LTRTLBRT = WipeRight + 337, Wipe4LTRTLBRB = WipeRight + 338, Wipe4LTRTRTLT = WipeRight + 339, 
     Wipe4LTRTRTLB = WipeRight + 340, Wipe4LTRTRTRT = WipeRight + 341, Wipe4LTRTRTRB = WipeRight + 342, Wipe4LTRTRBLT = WipeRight + 343, Wipe4LTRTRBLB = WipeRight + 344, Wipe4LTRTRBRT = WipeRight + 345, Wipe4LTRTRBRB = WipeRight + 346, 
     Wipe4LTRBLTLT = WipeRight + 347, Wipe4LTRBLTLB = WipeRight + 348, Wipe4LTRBLTRT = WipeRight + 349, Wipe4LTRBLTRB = WipeRight + 350, Wipe4LTRBLBLT = WipeRight + 351, Wipe4LTRBLBLB = WipeRight + 352, Wipe4LTRBLBRT = WipeRight + 353, 
     Wipe4LTRBLBRB = WipeRight + 354, Wipe4LTRBRTLT = WipeRight + 355, Wipe4LTRBRTLB = WipeRight + 356, Wipe4LTRBRTRT = WipeRight + 357, Wipe4LTRBRTRB = WipeRight + 358, Wipe4LTRBRBLT = WipeRight + 359, Wipe4LTRBRBLB = WipeRight + 360, 
     Wipe4LTRBRBRT = WipeRight + 361, Wipe4LTRBRBRB = WipeRight + 362, Wipe4LBLTLTLT = WipeRight + 363, Wipe4LBLTLTLB = WipeRight + 364, Wipe4LBLTLTRT = WipeRight + 365, Wipe4LBLTLTRB = WipeRight + 366, Wipe4LBLTLBLT = WipeRight + 367, 
     Wipe4LBLTLBLB = WipeRight + 368, Wipe4LBLTLBRT = WipeRight + 369, Wipe4LBLTLBRB = WipeRight + 370, Wipe4LBLTRTLT = WipeRight + 371, Wipe4LBLTRTLB = WipeRight + 372, Wipe4LBLTRTRT = WipeRight + 373, Wipe4LBLTRTRB = WipeRight + 374, 
     Wipe4LBLTRBLT = WipeRight + 375, Wipe4LBLTRBLB = WipeRight + 376, Wipe4LBLTRBRT = WipeRight + 377, Wipe4LBLTRBRB = WipeRight + 378, Wipe4LBLBLTLT = WipeRight + 379, Wipe4LBLBLTLB = WipeRight + 380, Wipe4LBLBLTRT = WipeRight + 381, 
     Wipe4LBLBLTRB = WipeRight + 382, Wipe4LBLBLBLT = WipeRight + 383, Wipe4LBLBLBLB = WipeRight + 384, Wipe4LBLBLBRT = WipeRight + 385, Wipe4LBLBLBRB = WipeRight + 386, Wipe4LBLBRTLT = WipeRight + 387, Wipe4LBLBRTLB = WipeRight + 388, 
     Wipe4LBLBRTRT = WipeRight + 389, Wipe4LBLBRTRB = WipeRight + 390, Wipe4LBLBRBLT = WipeRight + 391, Wipe4LBLBRBLB = WipeRight + 392, Wipe4LBLBRBRT = WipeRight + 393, Wipe4LBLBRBRB = WipeRight + 394, Wipe4LBRTLTLT = WipeRight + 395, 
     Wipe4LBRTLTLB = WipeRight + 396, Wipe4LBRTLTRT = WipeRight + 397, Wipe4LBRTLTRB = WipeRight + 398, Wipe4LBRTLBLT = WipeRight + 399, Wipe4LBRTLBLB = WipeRight + 400, Wipe4LBRTLBRT = WipeRight + 401, Wipe4LBRTLBRB = WipeRight + 402, 
     Wipe4LBRTRTLT = WipeRight + 403, Wipe4LBRTRTLB = WipeRight + 404, Wipe4LBRTRTRT = WipeRight + 405, Wipe4LBRTRTRB = WipeRight + 406, Wipe4LBRTRBLT = WipeRight + 407, Wipe4LBRTRBLB = WipeRight + 408, Wipe4LBRTRBRT = WipeRight + 409, 
     Wipe4LBRTRBRB = WipeRight + 410, Wipe4LBRBLTLT = WipeRight + 411, Wipe4LBRBLTLB = WipeRight + 412, Wipe4LBRBLTRT = WipeRight + 413, Wipe4LBRBLTRB = WipeRight + 414, Wipe4LBRBLBLT = WipeRight + 415, Wipe4LBRBLBLB = WipeRight + 416, 
     Wipe4LBRBLBRT = WipeRight + 417, Wipe4LBRBLBRB = WipeRight + 418, Wipe4LBRBRTLT = WipeRight + 419, Wipe4LBRBRTLB = WipeRight + 420, Wipe4LBRBRTRT = WipeRight + 421, Wipe4LBRBRTRB = WipeRight + 422, Wipe4LBRBRBLT = WipeRight + 423, 
     Wipe4LBRBRBLB = WipeRight + 424, Wipe4LBRBRBRT = WipeRight + 425, Wipe4LBRBRBRB = WipeRight + 426, Wipe4RTLTLTLT = WipeRight + 427, Wipe4RTLTLTLB = WipeRight + 428, Wipe4RTLTLTRT = WipeRight + 429, Wipe4RTLTLTRB = WipeRight + 430, 
     Wipe4RTLTLBLT = WipeRight + 431, Wipe4RTLTLBLB = WipeRight + 432, Wipe4RTLTLBRT = WipeRight + 433, Wipe4RTLTLBRB = WipeRight + 434, Wipe4RTLTRTLT = WipeRight + 435, Wipe4RTLTRTLB = WipeRight + 436, Wipe4RTLTRTRT = WipeRight + 437, 
     Wipe4RTLTRTRB = WipeRight + 438, Wipe4RTLTRBLT = WipeRight + 439, Wipe4RTLTRBLB = WipeRight + 440, Wipe4RTLTRBRT = WipeRight + 441, Wipe4RTLTRBRB = WipeRight + 442, Wipe4RTLBLTLT = WipeRight + 443, Wipe4RTLBLTLB = WipeRight + 444, 
     Wipe4RTLBLTRT = WipeRight + 445, Wipe4RTLBLTRB = WipeRight + 446, Wipe4RTLBLBLT = WipeRight + 447, Wipe4RTLBLBLB = WipeRight + 448, Wipe4RTLBLBRT = WipeRight + 449, Wipe4RTLBLBRB = WipeRight + 450, Wipe4RTLBRTLT = WipeRight + 451, 
     Wipe4RTLBRTLB = WipeRight + 452, Wipe4RTLBRTRT = WipeRight + 453, Wipe4RTLBRTRB = WipeRight + 454, Wipe4RTLBRBLT = WipeRight + 455, Wipe4RTLBRBLB = WipeRight + 456, Wipe4RTLBRBRT = WipeRight + 457, Wipe4RTLBRBRB = WipeRight + 458, 
     Wipe4RTRTLTLT = WipeRight + 459, Wipe4RTRTLTLB = WipeRight + 460, Wipe4RTRTLTRT = WipeRight + 461, Wipe4RTRTLTRB = WipeRight + 462, Wipe4RTRTLBLT = WipeRight + 463, Wipe4RTRTLBLB = WipeRight + 464, Wipe4RTRTLBRT = WipeRight + 465, 
     Wipe4RTRTLBRB = WipeRight + 466, Wipe4RTRTRTLT = WipeRight + 467, Wipe4RTRTRTLB = WipeRight + 468, Wipe4RTRTRTRT = WipeRight + 469, Wipe4RTRTRTRB = WipeRight + 470, Wipe4RTRTRBLT = WipeRight + 471, Wipe4RTRTRBLB = WipeRight + 472, 
     Wipe4RTRTRBRT = WipeRight + 473, Wipe4RTRTRBRB = WipeRight + 474, Wipe4RTRBLTLT = WipeRight + 475, Wipe4RTRBLTLB = WipeRight + 476, Wipe4RTRBLTRT = WipeRight + 477, Wipe4RTRBLTRB = WipeRight + 478, Wipe4RTRBLBLT = WipeRight + 479, 
     Wipe4RTRBLBLB = WipeRight + 480, Wipe4RTRBLBRT = WipeRight + 481, Wipe4RTRBLBRB = WipeRight + 482, Wipe4RTRBRTLT = WipeRight + 483, Wipe4RTRBRTLB = WipeRight + 484, Wipe4RTRBRTRT = WipeRight + 485, Wipe4RTRBRTRB = WipeRight + 486, 
     Wipe4RTRBRBLT = WipeRight + 487, Wipe4RTRBRBLB = WipeRight + 488, Wipe4RTRBRBRT = WipeRight + 489, Wipe4RTRBRBRB = WipeRight + 490, Wipe4RBLTLTLT = WipeRight + 491, Wipe4RBLTLTLB = WipeRight + 492, Wipe4RBLTLTRT = WipeRight + 493, 
     Wipe4RBLTLTRB = WipeRight + 494, Wipe4RBLTLBLT = WipeRight + 495, Wipe4RBLTLBLB = WipeRight + 496, Wipe4RBLTLBRT = WipeRight + 497, Wipe4RBLTLBRB = WipeRight + 498, Wipe4RBLTRTLT = WipeRight + 499, Wipe4RBLTRTLB = WipeRight + 500, 
     Wipe4RBLTRTRT = WipeRight + 501, Wipe4RBLTRTRB = WipeRight + 502, Wipe4RBLTRBLT = WipeRight + 503, Wipe4RBLTRBLB = WipeRight + 504, Wipe4RBLTRBRT = WipeRight + 505, Wipe4RBLTRBRB = WipeRight + 506, Wipe4RBLBLTLT = WipeRight + 507, 
     Wipe4RBLBLTLB = WipeRight + 508, Wipe4RBLBLTRT = WipeRight + 509, Wipe4RBLBLTRB = WipeRight + 510, Wipe4RBLBLBLT = WipeRight + 511, Wipe4RBLBLBLB = WipeRight + 512, Wipe4RBLBLBRT = WipeRight + 513, Wipe4RBLBLBRB = WipeRight + 514, 
     Wipe4RBLBRTLT = WipeRight + 515, Wipe4RBLBRTLB = WipeRight + 516, Wipe4RBLBRTRT = WipeRight + 517, Wipe4RBLBRTRB = WipeRight + 518, Wipe4RBLBRBLT = WipeRight + 519, Wipe4RBLBRBLB = WipeRight + 520, Wipe4RBLBRBRT = WipeRight + 521, 
     Wipe4RBLBRBRB = WipeRight + 522, Wipe4RBRTLTLT = WipeRight + 523, Wipe4RBRTLTLB = WipeRight + 524, Wipe4RBRTLTRT = WipeRight + 525, Wipe4RBRTLTRB = WipeRight + 526, Wipe4RBRTLBLT = WipeRight + 527, Wipe4RBRTLBLB = WipeRight + 528, 
     Wipe4RBRTLBRT = WipeRight + 529, Wipe4RBRTLBRB = WipeRight + 530, Wipe4RBRTRTLT = WipeRight + 531, Wipe4RBRTRTLB = WipeRight + 532, Wipe4RBRTRTRT = WipeRight + 533, Wipe4RBRTRTRB = WipeRight + 534, Wipe4RBRTRBLT = WipeRight + 535, 
     Wipe4RBRTRBLB = WipeRight + 536, Wipe4RBRTRBRT = WipeRight + 537, Wipe4RBRTRBRB = WipeRight + 538, Wipe4RBRBLTLT = WipeRight + 539, Wipe4RBRBLTLB = WipeRight + 540, Wipe4RBRBLTRT = WipeRight + 541, Wipe4RBRBLTRB = WipeRight + 542, 
     Wipe4RBRBLBLT = WipeRight + 543, Wipe4RBRBLBLB = WipeRight + 544, Wipe4RBRBLBRT = WipeRight + 545, Wipe4RBRBLBRB = WipeRight + 546, Wipe4RBRBRTLT = WipeRight + 547, Wipe4RBRBRTLB = WipeRight + 548, Wipe4RBRBRTRT = WipeRight + 549, 
     /// <summary>
     /// WipeMax and Wipe4RBRBRBRB are both 2554, so a range check from WipeClass to WipeMax
     /// includes the last wipe. Any wipe added after it needs WipeMax moved as well, or the new
     /// value falls outside that range.
     /// </summary>
     Wipe4RBRBRTRB = WipeRight + 550, Wipe4RBRBRBLT = WipeRight + 551, Wipe4RBRBRBLB = WipeRight + 552, Wipe4RBRBRBRT = WipeRight + 553, WipeMax = WipeRight + 554, Wipe4RBRBRBRB = WipeRight + 554, 
     #endregion

     ///<summary>Wipe towards the center</summary>
     WipeRectangleIn = 3000, WipeRectangleClass = WipeRectangleIn, OutToIn = WipeRectangleIn, 

     ///<summary>Wipe towards the outside</summary>
     InToOut = WipeRectangleIn + 1, WipeRectangleOut = InToOut, 

     ///<summary>Ineterlace inward then inward</summary>
     WipeRectangleInterInThenIn = WipeRectangleIn + 2, OutToInInterlace = WipeRectangleInterInThenIn, 

     ///<summary>Ineterlace outward then outward</summary>
     InToOutInterlace = WipeRectangleIn + 3, WipeRectangleInterOutThenOut = InToOutInterlace, 

     ///<summary>Ineterlace inward then outward</summary>
     WipeRectangleInterInThenOut = WipeRectangleIn + 4, 

     ///<summary>Ineterlace outward then inward</summary>
     WipeRectangleMax = WipeRectangleIn + 5, WipeRectangleInterOutThenIn = WipeRectangleMax, 

     ///<summary>Sweep the rectangles towards the center in a counter clock wise direction</summary>
     WipeCircleClass = 4000, WipeCircleCCWFromL = WipeCircleClass, 

     ///<summary>Sweep the rectangles towards the outside in a counter clock wise direction</summary>
     WipeCircleCCCWFromL = WipeCircleCCWFromL + 1, 
     
     ///<summary>Sweep the rectangles towards the left side in a counter clock wise direction</summary>
     WipeCircleCCWFromR = WipeCircleCCWFromL + 2, 

     ///<summary>Sweep the rectangles towards the outside in a counter clock wise direction</summary>
     WipeCircleCCCWFromR = WipeCircleCCWFromL + 3, 

     ///<summary>Sweep the rectangles towards the top  in a counter clock wise direction</summary>
     WipeCircleCCWFromT = WipeCircleCCWFromL + 4, 

     ///<summary>Sweep the rectangles towards the outside in a counter clock wise direction</summary>
     WipeCircleCCCWFromT = WipeCircleCCWFromL + 5, 

     ///<summary>Sweep the rectangles towards the bottom side in a counter clock wise direction</summary>
     WipeCircleCCWFromB = WipeCircleCCWFromL + 6, 

     ///<summary>Sweep the rectangles towards the outside in a counter clock wise direction</summary>
     WipeCircleCCCWFromB = WipeCircleCCWFromL + 7, 

     ///<summary>Sweep the rectangles from the left towards the bottom</summary>
     WipeCircleLCCWFromB = WipeCircleCCWFromL + 8, 

     ///<summary>Sweep the rectangles from the left towards the top</summary>
     WipeCircleLCWFromT = WipeCircleCCWFromL + 9, 

     ///<summary>Sweep the rectangles from the right towards the bottom</summary>
     WipeCircleRCWFromB = WipeCircleCCWFromL + 10, 

     ///<summary>Sweep the rectangles from the right towards the top</summary>
     WipeCircleRCCWFromT = WipeCircleCCWFromL + 11, 

     ///<summary>Sweep the rectangles from the top towards the left</summary>
     WipeCircleTCCWFromL = WipeCircleCCWFromL + 12, 

     ///<summary>Sweep the rectangles from the top towards the right</summary>
     WipeCircleTCWFromR = WipeCircleCCWFromL + 13, 

     ///<summary>Sweep the rectangles from the bottom towards the left</summary>
     WipeCircleBCWFromL = WipeCircleCCWFromL + 14, 

     ///<summary>Sweep the rectangles from the bottom towards the right</summary>
     WipeCircleBCCWFromR = WipeCircleCCWFromL + 15, 

     ///<summary>Sweep the rectangles from the left and right sides towards the top and bottom</summary>
     WipeCircle2CCWFromLAndFromR = WipeCircleCCWFromL + 16, 

     ///<summary>Sweep the rectangles from the left and right sides towards the top and bottom</summary>
     WipeCircle2CCCWFromLAndFromR = WipeCircleCCWFromL + 17, 

     ///<summary>Sweep the rectangles from the top and bottom sides towards the left and right</summary>
     WipeCircle2CCWFromTAndFromB = WipeCircleCCWFromL + 18, 

     ///<summary>Sweep the rectangles from the top and bottom sides towards the left and right</summary>
     WipeCircle2CCCWFromTAndFromB = WipeCircleCCWFromL + 19, 
     
     ///<summary>Sweep the left rectangles towards the top in clock wise direction and the bottom towards the left in counter clock wise</summary>
     WipeCircle2LCWFromTAndCCWFromB = WipeCircleCCWFromL + 20, 

     ///<summary>Sweep the left rectangles towards the bottom in counter clock wise direction and the top towards the left in  clock wise</summary>
     WipeCircle2LCCWToTAndCWToB = WipeCircleCCWFromL + 21, 

     ///<summary>Sweep the right rectangles towards the bottom in counter clock wise direction and the top towards the right in clock wise</summary>
     WipeCircle2RCCWFromTAndCWFromB = WipeCircleCCWFromL + 22, 

     ///<summary>Sweep the right rectangles towards the top in clock wise direction and the bottom towards the right in counter clock wise</summary>
     WipeCircle2RCWToTAndCCWToB = WipeCircleCCWFromL + 23, 

     ///<summary>Sweep the top rectangles towards the left in counter clock wise direction and the right towards the top in clock wise</summary>
     WipeCircle2TCCWFromLAndCWFromR = WipeCircleCCWFromL + 24, 

     ///<summary>Sweep the top rectangles towards the right in clock wise direction and the left towards the top in counter clock wise</summary>
     WipeCircle2TCWToLAndCCWToR = WipeCircleCCWFromL + 25,

     ///<summary>Sweep the bottom rectangles towards the left in clock wise direction and the right towards the bottom in counter clock wise</summary>
     WipeCircle2BCWFromLAndCCWFromR = WipeCircleCCWFromL + 26, 

     ///<summary>Sweep the bottom rectangles towards the right in counter clock wise direction and the left towards the top in clock wise</summary>
     WipeCircle2BCCWToLAndCWToR = WipeCircleCCWFromL + 27, 

     ///<summary>Sweep the top left, bottom left, top right and bottom right toward the center in counter clock wise, counter clock wise, counter clock and clock wise directions respectively. </summary>
     WipeCircle4CCWCCWCCWCW = WipeCircleCCWFromL + 28, 

     ///<summary> Sweep the top left, bottom left, top right and bottom right toward the center in counter clock wise, clock wise, clock wise, counter clock wise directions respectively.</summary>
     WipeCircle4CCCWCWCWCCW = WipeCircleCCWFromL + 29, 

     /// <summary>
     /// WipeCircleMax is an alias of the last circle wipe (4029), not a separate style. It has to
     /// follow that member if more are added.
     /// </summary>
     WipeCircleMax = WipeCircle4CCCWCWCWCCW, 

     ///<summary>Wipe from the right to the left</summary>
     PushClass = 5000, PushRToL = PushClass, 

     ///<summary>Wipe from the left to the right</summary>
     PushLToR = 5001, 

     ///<summary>Wipe from the bottom to the top</summary>
     PushBToT = 5002, 

     ///<summary>Wipe from the top to the bottom</summary>
     PushTToB = 5003, 

     ///<summary>Wipe from the the top right to the left and the bottom left to the right</summary>
     Push2TRToLAndBLToR = PushClass + 4, 

     ///<summary>Wipe from the the top left to the right and the bottom right to the left</summary>
     Push2TLToRAndBRToL = PushClass + 5, 

     ///<summary>Wipe from the left bottom to the top and the right top to the bottom</summary>
     Push2LBToTAndRTToB = PushClass + 6, 

     ///<summary>Wipe from the left top to the bottom and the right bottom to the top</summary>
     Push2LTToBAndRBToT = PushClass + 7, 
     #region 4LLLL to 0RRRR
     /// <summary>
     /// The Push four-letter block uses the same L, R, T, B order as the wipe block, with the last
     /// letter changing fastest. It runs from Push4LLLL at 5008 to Push4BBBB at 5263, which is 256
     /// values. For example, Push4RLLL is 5008 + 64 = 5072.
     /// </summary>
     Push4LLLL = PushClass + 8, 
     Push4LLLR = PushClass + 9, 
     Push4LLLT = PushClass + 10, 
     Push4LLLB = PushClass + 11, 
     Push4LLRL = PushClass + 12, 
     Push4LLRR = PushClass + 13, 
     Push4LLRT = PushClass + 14, 
     Push4LLRB = PushClass + 15, 
     Push4LLTL = PushClass + 16, 
     Push4LLTR = PushClass + 17, 
     Push4LLTT = PushClass + 18, 
     Push4LLTB = PushClass + 19, 
     Push4LLBL = PushClass + 20, 
     Push4LLBR = PushClass + 21, 
     Push4LLBT = PushClass + 22, 
     Push4LLBB = PushClass + 23, 
     Push4LRLL = PushClass + 24, 
     Push4LRLR = PushClass + 25, 
     Push4LRLT = PushClass + 26, 
     Push4LRLB = PushClass + 27, 
     Push4LRRL = PushClass + 28, 
     Push4LRRR = PushClass + 29, 
     Push4LRRT = PushClass + 30, 
     Push4LRRB = PushClass + 31, 
     Push4LRTL = PushClass + 32, 
     Push4LRTR = PushClass + 33, 
     Push4LRTT = PushClass + 34, 
     Push4LRTB = PushClass + 35, 
     Push4LRBL = PushClass + 36, 
     Push4LRBR = PushClass + 37, 
     Push4LRBT = PushClass + 38, 
     Push4LRBB = PushClass + 39, 
     Push4LTLL = PushClass + 40, 
     Push4LTLR = PushClass + 41, 
     Push4LTLT = PushClass + 42, 
     Push4LTLB = PushClass + 43, 
     Push4LTRL = PushClass + 44, 
     Push4LTRR = PushClass + 45, 
     Push4LTRT = PushClass + 46, 
     Push4LTRB = PushClass + 47, 
     Push4LTTL = PushClass + 48, 
     Push4LTTR = PushClass + 49, 
     Push4LTTT = PushClass + 50, 
     Push4LTTB = PushClass + 51, 
     Push4LTBL = PushClass + 52, 
     Push4LTBR = PushClass + 53, 
     Push4LTBT = PushClass + 54, 
     Push4LTBB = PushClass + 55, 
     Push4LBLL = PushClass + 56, 
     Push4LBLR = PushClass + 57, 
     Push4LBLT = PushClass + 58, 
     Push4LBLB = PushClass + 59, 
     Push4LBRL = PushClass + 60, 
     Push4LBRR = PushClass + 61, 
     Push4LBRT = PushClass + 62, 
     Push4LBRB = PushClass + 63, 
     Push4LBTL = PushClass + 64, 
     Push4LBTR = PushClass + 65, 
     Push4LBTT = PushClass + 66, 
     Push4LBTB = PushClass + 67, 
     Push4LBBL = PushClass + 68, 
     Push4LBBR = PushClass + 69, 
     Push4LBBT = PushClass + 70, 
     Push4LBBB = PushClass + 71, 
     Push4RLLL = PushClass + 72, 
     Push4RLLR = PushClass + 73, 
     Push4RLLT = PushClass + 74, 
     Push4RLLB = PushClass + 75, 
     Push4RLRL = PushClass + 76, 
     Push4RLRR = PushClass + 77, 
     Push4RLRT = PushClass + 78, 
     Push4RLRB = PushClass + 79, 
     Push4RLTL = PushClass + 80, 
     Push4RLTR = PushClass + 81, 
     Push4RLTT = PushClass + 82, 
     Push4RLTB = PushClass + 83, 
     Push4RLBL = PushClass + 84, 
     Push4RLBR = PushClass + 85, 
     Push4RLBT = PushClass + 86, 
     Push4RLBB = PushClass + 87, 
     Push4RRLL = PushClass + 88, 
     Push4RRLR = PushClass + 89, 
     Push4RRLT = PushClass + 90, 
     Push4RRLB = PushClass + 91, 
     Push4RRRL = PushClass + 92, 
     Push4RRRR = PushClass + 93, 
     Push4RRRT = PushClass + 94, 
     Push4RRRB = PushClass + 95, 
     Push4RRTL = PushClass + 96, 
     Push4RRTR = PushClass + 97, 
     Push4RRTT = PushClass + 98, 
     Push4RRTB = PushClass + 99, 
     Push4RRBL = PushClass + 100, 
     Push4RRBR = PushClass + 101, 
     Push4RRBT = PushClass + 102, 
     Push4RRBB = PushClass + 103, 
     Push4RTLL = PushClass + 104, 
     Push4RTLR = PushClass + 105, 
     Push4RTLT = PushClass + 106, 
     Push4RTLB = PushClass + 107, 
     Push4RTRL = PushClass + 108, 
     Push4RTRR = PushClass + 109, 
     Push4RTRT = PushClass + 110, 
     Push4RTRB = PushClass + 111, 
     Push4RTTL = PushClass + 112, 
     Push4RTTR = PushClass + 113, 
     Push4RTTT = PushClass + 114, 
     Push4RTTB = PushClass + 115, 
     Push4RTBL = PushClass + 116, 
     Push4RTBR = PushClass + 117, 
     Push4RTBT = PushClass + 118, 
     Push4RTBB = PushClass + 119, 
     Push4RBLL = PushClass + 120, 
     Push4RBLR = PushClass + 121, 
     Push4RBLT = PushClass + 122, 
     Push4RBLB = PushClass + 123, 
     Push4RBRL = PushClass + 124, 
     Push4RBRR = PushClass + 125, 
     Push4RBRT = PushClass + 126, 
     Push4RBRB = PushClass + 127, 
     Push4RBTL = PushClass + 128, 
     Push4RBTR = PushClass + 129, 
     Push4RBTT = PushClass + 130, 
     Push4RBTB = PushClass + 131, 
     Push4RBBL = PushClass + 132, 
     Push4RBBR = PushClass + 133, 
     Push4RBBT = PushClass + 134, 
     Push4RBBB = PushClass + 135, 
     Push4TLLL = PushClass + 136, 
     Push4TLLR = PushClass + 137, 
     Push4TLLT = PushClass + 138, 
     Push4TLLB = PushClass + 139, 
     Push4TLRL = PushClass + 140, 
     Push4TLRR = PushClass + 141, 
     Push4TLRT = PushClass + 142, 
     Push4TLRB = PushClass + 143, 
     Push4TLTL = PushClass + 144, 
     Push4TLTR = PushClass + 145, 
     Push4TLTT = PushClass + 146, 
     Push4TLTB = PushClass + 147, 
     Push4TLBL = PushClass + 148, 
     Push4TLBR = PushClass + 149, 
     Push4TLBT = PushClass + 150, 
     Push4TLBB = PushClass + 151, 
     Push4TRLL = PushClass + 152, 
     Push4TRLR = PushClass + 153, 
     Push4TRLT = PushClass + 154, 
     Push4TRLB = PushClass + 155, 
     Push4TRRL = PushClass + 156, 
     Push4TRRR = PushClass + 157, 
     Push4TRRT = PushClass + 158, 
     Push4TRRB = PushClass + 159, 
     Push4TRTL = PushClass + 160, 
     Push4TRTR = PushClass + 161, 
     Push4TRTT = PushClass + 162, 
     Push4TRTB = PushClass + 163, 
     Push4TRBL = PushClass + 164, 
     Push4TRBR = PushClass + 165, 
     Push4TRBT = PushClass + 166, 
     Push4TRBB = PushClass + 167, 
     Push4TTLL = PushClass + 168, 
     Push4TTLR = PushClass + 169, 
     Push4TTLT = PushClass + 170, 
     Push4TTLB = PushClass + 171, 
     Push4TTRL = PushClass + 172, 
     Push4TTRR = PushClass + 173, 
     Push4TTRT = PushClass + 174, 
     Push4TTRB = PushClass + 175, 
     Push4TTTL = PushClass + 176, 
     Push4TTTR = PushClass + 177, 
     Push4TTTT = PushClass + 178, 
     Push4TTTB = PushClass + 179, 
     Push4TTBL = PushClass + 180, 
     Push4TTBR = PushClass + 181, 
     Push4TTBT = PushClass + 182, 
     Push4TTBB = PushClass + 183, 
     Push4TBLL = PushClass + 184, 
     Push4TBLR = PushClass + 185, 
     Push4TBLT = PushClass + 186, 
     Push4TBLB = PushClass + 187, 
     Push4TBRL = PushClass + 188, 
     Push4TBRR = PushClass + 189, 
     Push4TBRT = PushClass + 190, 
     Push4TBRB = PushClass + 191, 
     Push4TBTL = PushClass + 192, 
     Push4TBTR = PushClass + 193, 
     Push4TBTT = PushClass + 194, 
     Push4TBTB = PushClass + 195, 
     Push4TBBL = PushClass + 196, 
     Push4TBBR = PushClass + 197, 
     Push4TBBT = PushClass + 198, 
     Push4TBBB = PushClass + 199, 
     Push4BLLL = PushClass + 200, 
     Push4BLLR = PushClass + 201, 
     Push4BLLT = PushClass + 202, 
     Push4BLLB = PushClass + 203, 
     Push4BLRL = PushClass + 204, 
     Push4BLRR = PushClass + 205, 
     Push4BLRT = PushClass + 206, 
     Push4BLRB = PushClass + 207, 
     Push4BLTL = PushClass + 208, 
     Push4BLTR = PushClass + 209, 
     Push4BLTT = PushClass + 210, 
     Push4BLTB = PushClass + 211, 
     Push4BLBL = PushClass + 212, 
     Push4BLBR = PushClass + 213, 
     Push4BLBT = PushClass + 214, 
     Push4BLBB = PushClass + 215, 
     Push4BRLL = PushClass + 216, 
     Push4BRLR = PushClass + 217, 
     Push4BRLT = PushClass + 218, 
     Push4BRLB = PushClass + 219, 
     Push4BRRL = PushClass + 220, 
     Push4BRRR = PushClass + 221, 
     Push4BRRT = PushClass + 222, 
     Push4BRRB = PushClass + 223, 
     Push4BRTL = PushClass + 224, 
     Push4BRTR = PushClass + 225, 
     Push4BRTT = PushClass + 226, 
     Push4BRTB = PushClass + 227, 
     Push4BRBL = PushClass + 228, 
     Push4BRBR = PushClass + 229, 
     Push4BRBT = PushClass + 230, 
     Push4BRBB = PushClass + 231, 
     Push4BTLL = PushClass + 232, 
     Push4BTLR = PushClass + 233, 
     Push4BTLT = PushClass + 234, 
     Push4BTLB = PushClass + 235, 
     Push4BTRL = PushClass + 236, 
     Push4BTRR = PushClass + 237, 
     Push4BTRT = PushClass + 238, 
     Push4BTRB = PushClass + 239, 
     Push4BTTL = PushClass + 240, 
     Push4BTTR = PushClass + 241, 
     Push4BTTT = PushClass + 242, 
     Push4BTTB = PushClass + 243, 
     Push4BTBL = PushClass + 244, 
     Push4BTBR = PushClass + 245, 
     Push4BTBT = PushClass + 246, 
     Push4BTBB = PushClass + 247, 
     Push4BBLL = PushClass + 248, 
     Push4BBLR = PushClass + 249, 
     Push4BBLT = PushClass + 250, 
     Push4BBLB = PushClass + 251, 
     Push4BBRL = PushClass + 252, 
     Push4BBRR = PushClass + 253, 
     Push4BBRT = PushClass + 254, 
     Push4BBRB = PushClass + 255, 
     Push4BBTL = PushClass + 256, 
     Push4BBTR = PushClass + 257, 
     Push4BBTT = PushClass + 258, 
     Push4BBTB = PushClass + 259, 
     Push4BBBL = PushClass + 260, 
     Push4BBBR = PushClass + 261, 
     Push4BBBT = PushClass + 262, 
     /// <summary>
     /// PushMax and Push4BBBB are both 5263. The range PushClass..PushMax covers exactly the Push
     /// members.
     /// </summary>
     PushMax = PushClass + 263, Push4BBBB = PushMax, 
     #endregion
     ///<summary>Swipe the rectangles towards the left</summary>
     SlideClass = 6000, SlideRToL = SlideClass, 

     ///<summary>Swipe the rectangles towards the right</summary>
     SlideLToR = 6001, 

     ///<summary>Swipe the rectangles towards the top</summary>
     SlideBToT = 6002, 

     ///<summary>Swipe the rectangles towards the bottom</summary>
     SlideTToB = 6003, 

     ///<summary>Swipe the rectangles from the left top to the right bottom</summary>
     SlideLTToRB = 6004, 

     ///<summary>Swipe the rectangles from the right top to the left bottom</summary>
     SlideRTToLB = 6005, 

     ///<summary>Swipe the rectangles from the left bottom to the right top</summary>
     SlideLBToRT = 6006, 

     ///<summary>Swipe the rectangles from the right bottom to the left top</summary>
     SlideRBToLT = 6007, 

     ///<summary>Interlace toward left then right</summary>
     SlideHInterLToRAndRToL = SlideClass + 8, 

     ///<summary>Interlace toward up then down</summary>
     SlideVInterTToBAndBToT = SlideClass + 9, 

     ///<summary>Swipe the top-right toward the left and bottom-left toward the right</summary>
     Slide2TRToLAndBLToR = SlideClass + 10, 

     ///<summary>Swipe the top-left toward the right and bottom-right toward the left</summary>
     Slide2TLToRAndBRToL = SlideClass + 11, 

     ///<summary>Swipe the left-bottom toward the top and right-top toward the bottom</summary>
     Slide2LBToTAndRTToB = SlideClass + 12, 

     ///<summary>Swipe the left-top toward the bottom and right-bottom toward the top</summary>
     Slide2LTToBAndRBToT = SlideClass + 13, 
     #region 4LLLL to 0RRRR
     /// <summary>
     /// The Slide four-letter block runs from Slide4LLLL at 6014 to Slide4BBBB at 6269. It is
     /// offset by 14 from SlideClass, not 8 as with Push and Roll, because of the six extra two-way
     /// slides before it. The same L, R, T, B order is used, with the last letter changing fastest.
     /// </summary>
     Slide4LLLL = SlideClass + 14, 
     Slide4LLLR = SlideClass + 15, 
     Slide4LLLT = SlideClass + 16, 
     Slide4LLLB = SlideClass + 17, 
     Slide4LLRL = SlideClass + 18, 
     Slide4LLRR = SlideClass + 19, 
     Slide4LLRT = SlideClass + 20, 
     Slide4LLRB = SlideClass + 21, 
     Slide4LLTL = SlideClass + 22, 
     Slide4LLTR = SlideClass + 23, 
     Slide4LLTT = SlideClass + 24, 
     Slide4LLTB = SlideClass + 25, 
     Slide4LLBL = SlideClass + 26, 
     Slide4LLBR = SlideClass + 27, 
     Slide4LLBT = SlideClass + 28, 
     Slide4LLBB = SlideClass + 29, 
     Slide4LRLL = SlideClass + 30, 
     Slide4LRLR = SlideClass + 31, 
     Slide4LRLT = SlideClass + 32, 
     Slide4LRLB = SlideClass + 33, 
     Slide4LRRL = SlideClass + 34, 
     Slide4LRRR = SlideClass + 35, 
     Slide4LRRT = SlideClass + 36, 
     Slide4LRRB = SlideClass + 37, 
     Slide4LRTL = SlideClass + 38, 
     Slide4LRTR = SlideClass + 39, 
     Slide4LRTT = SlideClass + 40, 
     Slide4LRTB = SlideClass + 41, 
     Slide4LRBL = SlideClass + 42, 
     Slide4LRBR = SlideClass + 43, 
     Slide4LRBT = SlideClass + 44, 
     Slide4LRBB = SlideClass + 45, 
     Slide4LTLL = SlideClass + 46, 
     Slide4LTLR = SlideClass + 47, 
     Slide4LTLT = SlideClass + 48, 
     Slide4LTLB = SlideClass + 49, 
     Slide4LTRL = SlideClass + 50, 
     Slide4LTRR = SlideClass + 51, 
     Slide4LTRT = SlideClass + 52, 
     Slide4LTRB = SlideClass + 53, 
     Slide4LTTL = SlideClass + 54, 
     Slide4LTTR = SlideClass + 55, 
     Slide4LTTT = SlideClass + 56, 
     Slide4LTTB = SlideClass + 57, 
     Slide4LTBL = SlideClass + 58, 
     Slide4LTBR = SlideClass + 59, 
     Slide4LTBT = SlideClass + 60, 
     Slide4LTBB = SlideClass + 61, 
     Slide4LBLL = SlideClass + 62, 
     Slide4LBLR = SlideClass + 63, 
     Slide4LBLT = SlideClass + 64, 
     Slide4LBLB = SlideClass + 65, 
     Slide4LBRL = SlideClass + 66, 
     Slide4LBRR = SlideClass + 67, 
     Slide4LBRT = SlideClass + 68, 
     Slide4LBRB = SlideClass + 69, 
     Slide4LBTL = SlideClass + 70, 
     Slide4LBTR = SlideClass + 71, 
     Slide4LBTT = SlideClass + 72, 
     Slide4LBTB = SlideClass + 73, 
     Slide4LBBL = SlideClass + 74, 
     Slide4LBBR = SlideClass + 75, 
     Slide4LBBT = SlideClass + 76, 
     Slide4LBBB = SlideClass + 77, 
     Slide4RLLL = SlideClass + 78, 
     Slide4RLLR = SlideClass + 79, 
     Slide4RLLT = SlideClass + 80, 
     Slide4RLLB = SlideClass + 81, 
     Slide4RLRL = SlideClass + 82, 
     Slide4RLRR = SlideClass + 83, 
     Slide4RLRT = SlideClass + 84, 
     Slide4RLRB = SlideClass + 85, 
     Slide4RLTL = SlideClass + 86, 
     Slide4RLTR = SlideClass + 87, 
     Slide4RLTT = SlideClass + 88, 
     Slide4RLTB = SlideClass + 89, 
     Slide4RLBL = SlideClass + 90, 
     Slide4RLBR = SlideClass + 91, 
     Slide4RLBT = SlideClass + 92, 
     Slide4RLBB = SlideClass + 93, 
     Slide4RRLL = SlideClass + 94, 
     Slide4RRLR = SlideClass + 95, 
     Slide4RRLT = SlideClass + 96, 
     Slide4RRLB = SlideClass + 97, 
     Slide4RRRL = SlideClass + 98, 
     Slide4RRRR = SlideClass + 99, 
     Slide4RRRT = SlideClass + 100, 
     Slide4RRRB = SlideClass + 101, 
     Slide4RRTL = SlideClass + 102, 
     Slide4RRTR = SlideClass + 103, 
     Slide4RRTT = SlideClass + 104, 
     Slide4RRTB = SlideClass + 105, 
     Slide4RRBL = SlideClass + 106, 
     Slide4RRBR = SlideClass + 107, 
     Slide4RRBT = SlideClass + 108, 
     Slide4RRBB = SlideClass + 109, 
     Slide4RTLL = SlideClass + 110, 
     Slide4RTLR = SlideClass + 111, 
     Slide4RTLT = SlideClass + 112, 
     Slide4RTLB = SlideClass + 113, 
     Slide4RTRL = SlideClass + 114, 
     Slide4RTRR = SlideClass + 115, 
     Slide4RTRT = SlideClass + 116, 
     Slide4RTRB = SlideClass + 117, 
     Slide4RTTL = SlideClass + 118, 
     Slide4RTTR = SlideClass + 119, 
     Slide4RTTT = SlideClass + 120, 
     Slide4RTTB = SlideClass + 121, 
     Slide4RTBL = SlideClass + 122, 
     Slide4RTBR = SlideClass + 123, 
     Slide4RTBT = SlideClass + 124, 
     Slide4RTBB = SlideClass + 125, 
     Slide4RBLL = SlideClass + 126, 
     Slide4RBLR = SlideClass + 127, 
     Slide4RBLT = SlideClass + 128, 
     Slide4RBLB = SlideClass + 129, 
     Slide4RBRL = SlideClass + 130, 
     Slide4RBRR = SlideClass + 131, 
     Slide4RBRT = SlideClass + 132, 
     Slide4RBRB = SlideClass + 133, 
     Slide4RBTL = SlideClass + 134, 
     Slide4RBTR = SlideClass + 135, 
     Slide4RBTT = SlideClass + 136, 
     Slide4RBTB = SlideClass + 137, 
     Slide4RBBL = SlideClass + 138, 
     Slide4RBBR = SlideClass + 139, 
     Slide4RBBT = SlideClass + 140, 
     Slide4RBBB = SlideClass + 141, 
     Slide4TLLL = SlideClass + 142, 
     Slide4TLLR = SlideClass + 143, 
     Slide4TLLT = SlideClass + 144, 
     Slide4TLLB = SlideClass + 145, 
     Slide4TLRL = SlideClass + 146, 
     Slide4TLRR = SlideClass + 147, 
     Slide4TLRT = SlideClass + 148, 
     Slide4TLRB = SlideClass + 149, 
     Slide4TLTL = SlideClass + 150, 
     Slide4TLTR = SlideClass + 151, 
     Slide4TLTT = SlideClass + 152, 
     Slide4TLTB = SlideClass + 153, 
     Slide4TLBL = SlideClass + 154, 
     Slide4TLBR = SlideClass + 155, 
     Slide4TLBT = SlideClass + 156, 
     Slide4TLBB = SlideClass + 157, 
     Slide4TRLL = SlideClass + 158, 
     Slide4TRLR = SlideClass + 159, 
     Slide4TRLT = SlideClass + 160, 
     Slide4TRLB = SlideClass + 161, 
     Slide4TRRL = SlideClass + 162, 
     Slide4TRRR = SlideClass + 163, 
     Slide4TRRT = SlideClass + 164, 
     Slide4TRRB = SlideClass + 165, 
     Slide4TRTL = SlideClass + 166, 
     Slide4TRTR = SlideClass + 167, 
     Slide4TRTT = SlideClass + 168, 
     Slide4TRTB = SlideClass + 169, 
     Slide4TRBL = SlideClass + 170, 
     Slide4TRBR = SlideClass + 171, 
     Slide4TRBT = SlideClass + 172, 
     Slide4TRBB = SlideClass + 173, 
     Slide4TTLL = SlideClass + 174, 
     Slide4TTLR = SlideClass + 175, 
     Slide4TTLT = SlideClass + 176, 
     Slide4TTLB = SlideClass + 177, 
     Slide4TTRL = SlideClass + 178, 
     Slide4TTRR = SlideClass + 179, 
     Slide4TTRT = SlideClass + 180, 
     Slide4TTRB = SlideClass + 181, 
     Slide4TTTL = SlideClass + 182, 
     Slide4TTTR = SlideClass + 183, 
     Slide4TTTT = SlideClass + 184, 
     Slide4TTTB = SlideClass + 185, 
     Slide4TTBL = SlideClass + 186, 
     Slide4TTBR = SlideClass + 187, 
     Slide4TTBT = SlideClass + 188, 
     Slide4TTBB = SlideClass + 189, 
     Slide4TBLL = SlideClass + 190, 
     Slide4TBLR = SlideClass + 191, 
     Slide4TBLT = SlideClass + 192, 
     Slide4TBLB = SlideClass + 193, 
     Slide4TBRL = SlideClass + 194, 
     Slide4TBRR = SlideClass + 195, 
     Slide4TBRT = SlideClass + 196, 
     Slide4TBRB = SlideClass + 197, 
     Slide4TBTL = SlideClass + 198, 
     Slide4TBTR = SlideClass + 199, 
     Slide4TBTT = SlideClass + 200, 
     Slide4TBTB = SlideClass + 201, 
     Slide4TBBL = SlideClass + 202, 
     Slide4TBBR = SlideClass + 203, 
     Slide4TBBT = SlideClass + 204, 
     Slide4TBBB = SlideClass + 205, 
     Slide4BLLL = SlideClass + 206, 
     Slide4BLLR = SlideClass + 207, 
     Slide4BLLT = SlideClass + 208, 
     Slide4BLLB = SlideClass + 209, 
     Slide4BLRL = SlideClass + 210, 
     Slide4BLRR = SlideClass + 211, 
     Slide4BLRT = SlideClass + 212, 
     Slide4BLRB = SlideClass + 213, 
     Slide4BLTL = SlideClass + 214, 
     Slide4BLTR = SlideClass + 215, 
     Slide4BLTT = SlideClass + 216, 
     Slide4BLTB = SlideClass + 217, 
     Slide4BLBL = SlideClass + 218, 
     Slide4BLBR = SlideClass + 219, 
     Slide4BLBT = SlideClass + 220, 
     Slide4BLBB = SlideClass + 221, 
     Slide4BRLL = SlideClass + 222, 
     Slide4BRLR = SlideClass + 223, 
     Slide4BRLT = SlideClass + 224, 
     Slide4BRLB = SlideClass + 225, 
     Slide4BRRL = SlideClass + 226, 
     Slide4BRRR = SlideClass + 227, 
     Slide4BRRT = SlideClass + 228, 
     Slide4BRRB = SlideClass + 229, 
     Slide4BRTL = SlideClass + 230, 
     Slide4BRTR = SlideClass + 231, 
     Slide4BRTT = SlideClass + 232, 
     Slide4BRTB = SlideClass + 233, 
     Slide4BRBL = SlideClass + 234, 
     Slide4BRBR = SlideClass + 235, 
     Slide4BRBT = SlideClass + 236, 
     Slide4BRBB = SlideClass + 237, 
     Slide4BTLL = SlideClass + 238, 
     Slide4BTLR = SlideClass + 239, 
     Slide4BTLT = SlideClass + 240, 
     Slide4BTLB = SlideClass + 241, 
     Slide4BTRL = SlideClass + 242, 
     Slide4BTRR = SlideClass + 243, 
     Slide4BTRT = SlideClass + 244, 
     Slide4BTRB = SlideClass + 245, 
     Slide4BTTL = SlideClass + 246, 
     Slide4BTTR = SlideClass + 247, 
     Slide4BTTT = SlideClass + 248, 
     Slide4BTTB = SlideClass + 249, 
     Slide4BTBL = SlideClass + 250, 
     Slide4BTBR = SlideClass + 251, 
     Slide4BTBT = SlideClass + 252, 
     Slide4BTBB = SlideClass + 253, 
     Slide4BBLL = SlideClass + 254, 
     Slide4BBLR = SlideClass + 255, 
     Slide4BBLT = SlideClass + 256, 
     Slide4BBLB = SlideClass + 257, 
     Slide4BBRL = SlideClass + 258, 
     Slide4BBRR = SlideClass + 259, 
     Slide4BBRT = SlideClass + 260, 
     Slide4BBRB = SlideClass + 261, 
     Slide4BBTL = SlideClass + 262, 
     Slide4BBTR = SlideClass + 263, 
     Slide4BBTT = SlideClass + 264, 
     Slide4BBTB = SlideClass + 265, 
     Slide4BBBL = SlideClass + 266, 
     Slide4BBBR = SlideClass + 267, 
     Slide4BBBT = SlideClass + 268, 
     Slide4BBBB = SlideClass + 269, 
     /// <summary>
     /// The Slide corner-pair block uses the order LT, LB, RT, RB with the last pair changing
     /// fastest, as the wipe corner block does. It runs from 6270 to 6525.
     /// </summary>
     Slide4LTLTLTLT = SlideClass + 270, 
     Slide4LTLTLTLB = SlideClass + 271, 
     Slide4LTLTLTRT = SlideClass + 272, 
     Slide4LTLTLTRB = SlideClass + 273, 
     Slide4LTLTLBLT = SlideClass + 274, 
     Slide4LTLTLBLB = SlideClass + 275, 
     Slide4LTLTLBRT = SlideClass + 276, 
     Slide4LTLTLBRB = SlideClass + 277, 
     Slide4LTLTRTLT = SlideClass + 278, 
     Slide4LTLTRTLB = SlideClass + 279, 
     Slide4LTLTRTRT = SlideClass + 280, 
     Slide4LTLTRTRB = SlideClass + 281, 
     Slide4LTLTRBLT = SlideClass + 282, 
     Slide4LTLTRBLB = SlideClass + 283, 
     Slide4LTLTRBRT = SlideClass + 284, 
     Slide4LTLTRBRB = SlideClass + 285, 
     Slide4LTLBLTLT = SlideClass + 286, 
     Slide4LTLBLTLB = SlideClass + 287, 
     Slide4LTLBLTRT = SlideClass + 288, 
     Slide4LTLBLTRB = SlideClass + 289, 
     Slide4LTLBLBLT = SlideClass + 290, 
     Slide4LTLBLBLB = SlideClass + 291, 
     Slide4LTLBLBRT = SlideClass + 292, 
     Slide4LTLBLBRB = SlideClass + 293, 
     Slide4LTLBRTLT = SlideClass + 294, 
     Slide4LTLBRTLB = SlideClass + 295, 
     Slide4LTLBRTRT = SlideClass + 296, 
     Slide4LTLBRTRB = SlideClass + 297, 
     Slide4LTLBRBLT = SlideClass + 298, 
     Slide4LTLBRBLB = SlideClass + 299, 
     Slide4LTLBRBRT = SlideClass + 300, 
     Slide4LTLBRBRB = SlideClass + 301, 
     Slide4LTRTLTLT = SlideClass + 302, 
     Slide4LTRTLTLB = SlideClass + 303, 
     Slide4LTRTLTRT = SlideClass + 304, 
     Slide4LTRTLTRB = SlideClass + 305, 
     Slide4LTRTLBLT = SlideClass + 306, 
     Slide4LTRTLBLB = SlideClass + 307, 
     Slide4LTRTLBRT = SlideClass + 308, 
     Slide4LTRTLBRB = SlideClass + 309, 
     Slide4LTRTRTLT = SlideClass + 310, 
     Slide4LTRTRTLB = SlideClass + 311, 
     Slide4LTRTRTRT = SlideClass + 312, 
     Slide4LTRTRTRB = SlideClass + 313, 
     Slide4LTRTRBLT = SlideClass + 314, 
     Slide4LTRTRBLB = SlideClass + 315, 
     Slide4LTRTRBRT = SlideClass + 316, 
     Slide4LTRTRBRB = SlideClass + 317, 
     Slide4LTRBLTLT = SlideClass + 318, 
     Slide4LTRBLTLB = SlideClass + 319, 
     Slide4LTRBLTRT = SlideClass + 320, 
     Slide4LTRBLTRB = SlideClass + 321, 
     Slide4LTRBLBLT = SlideClass + 322, 
     Slide4LTRBLBLB = SlideClass + 323, 
     Slide4LTRBLBRT = SlideClass + 324, 
     Slide4LTRBLBRB = SlideClass + 325, 
     Slide4LTRBRTLT = SlideClass + 326, 
     Slide4LTRBRTLB = SlideClass + 327, 
     Slide4LTRBRTRT = SlideClass + 328, 
     Slide4LTRBRTRB = SlideClass + 329, 
     Slide4LTRBRBLT = SlideClass + 330, 
     Slide4LTRBRBLB = SlideClass + 331, 
     Slide4LTRBRBRT = SlideClass + 332, 
     Slide4LTRBRBRB = SlideClass + 333, 
     Slide4LBLTLTLT = SlideClass + 334, 
     Slide4LBLTLTLB = SlideClass + 335, 
     Slide4LBLTLTRT = SlideClass + 336, 
     Slide4LBLTLTRB = SlideClass + 337, 
     Slide4LBLTLBLT = SlideClass + 338, 
     Slide4LBLTLBLB = SlideClass + 339, 
     Slide4LBLTLBRT = SlideClass + 340, 
     Slide4LBLTLBRB = SlideClass + 341, 
     Slide4LBLTRTLT = SlideClass + 342, 
     Slide4LBLTRTLB = SlideClass + 343, 
     Slide4LBLTRTRT = SlideClass + 344, 
     Slide4LBLTRTRB = SlideClass + 345, 
     Slide4LBLTRBLT = SlideClass + 346, 
     Slide4LBLTRBLB = SlideClass + 347, 
     Slide4LBLTRBRT = SlideClass + 348, 
     Slide4LBLTRBRB = SlideClass + 349, 
     Slide4LBLBLTLT = SlideClass + 350, 
     Slide4LBLBLTLB = SlideClass + 351, 
     Slide4LBLBLTRT = SlideClass + 352, 
     Slide4LBLBLTRB = SlideClass + 353, 
     Slide4LBLBLBLT = SlideClass + 354, 
     Slide4LBLBLBLB = SlideClass + 355, 
     Slide4LBLBLBRT = SlideClass + 356, 
     Slide4LBLBLBRB = SlideClass + 357, 
     Slide4LBLBRTLT = SlideClass + 358, 
     Slide4LBLBRTLB = SlideClass + 359, 
     Slide4LBLBRTRT = SlideClass + 360, 
     Slide4LBLBRTRB = SlideClass + 361, 
     Slide4LBLBRBLT = SlideClass + 362, 
     Slide4LBLBRBLB = SlideClass + 363, 
     Slide4LBLBRBRT = SlideClass + 364, 
     Slide4LBLBRBRB = SlideClass + 365, 
     Slide4LBRTLTLT = SlideClass + 366, 
     Slide4LBRTLTLB = SlideClass + 367, 
     Slide4LBRTLTRT = SlideClass + 368, 
     Slide4LBRTLTRB = SlideClass + 369, 
     Slide4LBRTLBLT = SlideClass + 370, 
     Slide4LBRTLBLB = SlideClass + 371, 
     Slide4LBRTLBRT = SlideClass + 372, 
     Slide4LBRTLBRB = SlideClass + 373, 
     Slide4LBRTRTLT = SlideClass + 374, 
     Slide4LBRTRTLB = SlideClass + 375, 
     Slide4LBRTRTRT = SlideClass + 376, 
     Slide4LBRTRTRB = SlideClass + 377, 
     Slide4LBRTRBLT = SlideClass + 378, 
     Slide4LBRTRBLB = SlideClass + 379, 
     Slide4LBRTRBRT = SlideClass + 380, 
     Slide4LBRTRBRB = SlideClass + 381, 
     Slide4LBRBLTLT = SlideClass + 382, 
     Slide4LBRBLTLB = SlideClass + 383, 
     Slide4LBRBLTRT = SlideClass + 384, 
     Slide4LBRBLTRB = SlideClass + 385, 
     Slide4LBRBLBLT = SlideClass + 386, 
     Slide4LBRBLBLB = SlideClass + 387, 
     Slide4LBRBLBRT = SlideClass + 388, 
     Slide4LBRBLBRB = SlideClass + 389, 
     Slide4LBRBRTLT = SlideClass + 390, 
     Slide4LBRBRTLB = SlideClass + 391, 
     Slide4LBRBRTRT = SlideClass + 392, 
     Slide4LBRBRTRB = SlideClass + 393, 
     Slide4LBRBRBLT = SlideClass + 394, 
     Slide4LBRBRBLB = SlideClass + 395, 
     Slide4LBRBRBRT = SlideClass + 396, 
     Slide4LBRBRBRB = SlideClass + 397, 
     Slide4RTLTLTLT = SlideClass + 398, 
     Slide4RTLTLTLB = SlideClass + 399, 
     Slide4RTLTLTRT = SlideClass + 400, 
     Slide4RTLTLTRB = SlideClass + 401, 
     Slide4RTLTLBLT = SlideClass + 402, 
     Slide4RTLTLBLB = SlideClass + 403, 
     Slide4RTLTLBRT = SlideClass + 404, 
     Slide4RTLTLBRB = SlideClass + 405, 
     Slide4RTLTRTLT = SlideClass + 406, 
     Slide4RTLTRTLB = SlideClass + 407, 
     Slide4RTLTRTRT = SlideClass + 408, 
     Slide4RTLTRTRB = SlideClass + 409, 
     Slide4RTLTRBLT = SlideClass + 410, 
     Slide4RTLTRBLB = SlideClass + 411, 
     Slide4RTLTRBRT = SlideClass + 412, 
     Slide4RTLTRBRB = SlideClass + 413, 
     Slide4RTLBLTLT = SlideClass + 414, 
     Slide4RTLBLTLB = SlideClass + 415, 
     Slide4RTLBLTRT = SlideClass + 416, 
     Slide4RTLBLTRB = SlideClass + 417, 
     Slide4RTLBLBLT = SlideClass + 418, 
     Slide4RTLBLBLB = SlideClass + 419, 
     Slide4RTLBLBRT = SlideClass + 420, 
     Slide4RTLBLBRB = SlideClass + 421, 
     Slide4RTLBRTLT = SlideClass + 422, 
     Slide4RTLBRTLB = SlideClass + 423, 
     Slide4RTLBRTRT = SlideClass + 424, 
     Slide4RTLBRTRB = SlideClass + 425, 
     Slide4RTLBRBLT = SlideClass + 426, 
     Slide4RTLBRBLB = SlideClass + 427, 
     Slide4RTLBRBRT = SlideClass + 428, 
     Slide4RTLBRBRB = SlideClass + 429, 
     Slide4RTRTLTLT = SlideClass + 430, 
     Slide4RTRTLTLB = SlideClass + 431, 
     Slide4RTRTLTRT = SlideClass + 432, 
     Slide4RTRTLTRB = SlideClass + 433, 
     Slide4RTRTLBLT = SlideClass + 434, 
     Slide4RTRTLBLB = SlideClass + 435, 
     Slide4RTRTLBRT = SlideClass + 436, 
     Slide4RTRTLBRB = SlideClass + 437, 
     Slide4RTRTRTLT = SlideClass + 438, 
     Slide4RTRTRTLB = SlideClass + 439, 
     Slide4RTRTRTRT = SlideClass + 440, 
     Slide4RTRTRTRB = SlideClass + 441, 
     Slide4RTRTRBLT = SlideClass + 442, 
     Slide4RTRTRBLB = SlideClass + 443, 
     Slide4RTRTRBRT = SlideClass + 444, 
     Slide4RTRTRBRB = SlideClass + 445, 
     Slide4RTRBLTLT = SlideClass + 446, 
     Slide4RTRBLTLB = SlideClass + 447, 
     Slide4RTRBLTRT = SlideClass + 448, 
     Slide4RTRBLTRB = SlideClass + 449, 
     Slide4RTRBLBLT = SlideClass + 450, 
     Slide4RTRBLBLB = SlideClass + 451, 
     Slide4RTRBLBRT = SlideClass + 452, 
     Slide4RTRBLBRB = SlideClass + 453, 
     Slide4RTRBRTLT = SlideClass + 454, 
     Slide4RTRBRTLB = SlideClass + 455, 
     Slide4RTRBRTRT = SlideClass + 456, 
     Slide4RTRBRTRB = SlideClass + 457, 
     Slide4RTRBRBLT = SlideClass + 458, 
     Slide4RTRBRBLB = SlideClass + 459, 
     Slide4RTRBRBRT = SlideClass + 460, 
     Slide4RTRBRBRB = SlideClass + 461, 
     Slide4RBLTLTLT = SlideClass + 462, 
     Slide4RBLTLTLB = SlideClass + 463, 
     Slide4RBLTLTRT = SlideClass + 464, 
     Slide4RBLTLTRB = SlideClass + 465, 
     Slide4RBLTLBLT = SlideClass + 466, 
     Slide4RBLTLBLB = SlideClass + 467, 
     Slide4RBLTLBRT = SlideClass + 468, 
     Slide4RBLTLBRB = SlideClass + 469, 
     Slide4RBLTRTLT = SlideClass + 470, 
     Slide4RBLTRTLB = SlideClass + 471, 
     Slide4RBLTRTRT = SlideClass + 472, 
     Slide4RBLTRTRB = SlideClass + 473, 
     Slide4RBLTRBLT = SlideClass + 474, 
     Slide4RBLTRBLB = SlideClass + 475, 
     Slide4RBLTRBRT = SlideClass + 476, 
     Slide4RBLTRBRB = SlideClass + 477, 
     Slide4RBLBLTLT = SlideClass + 478, 
     Slide4RBLBLTLB = SlideClass + 479, 
     Slide4RBLBLTRT = SlideClass + 480, 
     Slide4RBLBLTRB = SlideClass + 481, 
     Slide4RBLBLBLT = SlideClass + 482, 
     Slide4RBLBLBLB = SlideClass + 483, 
     Slide4RBLBLBRT = SlideClass + 484, 
     Slide4RBLBLBRB = SlideClass + 485, 
     Slide4RBLBRTLT = SlideClass + 486, 
     Slide4RBLBRTLB = SlideClass + 487, 
     Slide4RBLBRTRT = SlideClass + 488, 
     Slide4RBLBRTRB = SlideClass + 489, 
     Slide4RBLBRBLT = SlideClass + 490, 
     Slide4RBLBRBLB = SlideClass + 491, 
     Slide4RBLBRBRT = SlideClass + 492, 
     Slide4RBLBRBRB = SlideClass + 493, 
     Slide4RBRTLTLT = SlideClass + 494, 
     Slide4RBRTLTLB = SlideClass + 495, 
     Slide4RBRTLTRT = SlideClass + 496, 
     Slide4RBRTLTRB = SlideClass + 497, 
     Slide4RBRTLBLT = SlideClass + 498, 
     Slide4RBRTLBLB = SlideClass + 499, 
     Slide4RBRTLBRT = SlideClass + 500, 
     Slide4RBRTLBRB = SlideClass + 501, 
     Slide4RBRTRTLT = SlideClass + 502, 
     Slide4RBRTRTLB = SlideClass + 503, 
     Slide4RBRTRTRT = SlideClass + 504, 
     Slide4RBRTRTRB = SlideClass + 505, 
     Slide4RBRTRBLT = SlideClass + 506, 
     Slide4RBRTRBLB = SlideClass + 507, 
     Slide4RBRTRBRT = SlideClass + 508, 
     Slide4RBRTRBRB = SlideClass + 509, 
     Slide4RBRBLTLT = SlideClass + 510, 
     Slide4RBRBLTLB = SlideClass + 511, 
     Slide4RBRBLTRT = SlideClass + 512, 
     Slide4RBRBLTRB = SlideClass + 513, 
     Slide4RBRBLBLT = SlideClass + 514, 
     Slide4RBRBLBLB = SlideClass + 515, 
     Slide4RBRBLBRT = SlideClass + 516, 
     Slide4RBRBLBRB = SlideClass + 517, 
     Slide4RBRBRTLT = SlideClass + 518, 
     Slide4RBRBRTLB = SlideClass + 519, 
     Slide4RBRBRTRT = SlideClass + 520, 
     Slide4RBRBRTRB = SlideClass + 521, 
     Slide4RBRBRBLT = SlideClass + 522, 
     Slide4RBRBRBLB = SlideClass + 523, 
     Slide4RBRBRBRT = SlideClass + 524, 
     /// <summary>
     /// SlideMax is written as SlideClass + 525, and Slide4RBRBRBRB as the previous member + 1.
     /// Both come to 6525. Because the two expressions are independent, inserting a slide before
     /// this line moves Slide4RBRBRBRB but not SlideMax, so the last slide would then sit outside
     /// SlideClass..SlideMax.
     /// </summary>
     SlideMax = SlideClass + 525, Slide4RBRBRBRB = Slide4RBRBRBRT + 1, 
     #endregion
     ///<summary>Roll from left to right</summary>
     RollLToR = 7000, RollClass = RollLToR, 

     ///<summary>Roll from right to left</summary>
     RollRToL = 7001, 

     ///<summary>Roll from top to bottom</summary>
     RollTToB = 7002, 

     ///<summary>Roll from bottom to top</summary>
     RollBToT = 7003, 

     ///<summary>Roll from the top right toward left and from bottom left toward right</summary>
     Roll2TRToLAndBLToR = RollClass + 4, 

     ///<summary>Roll from the top left toward right and from bottom right toward left</summary>
     Roll2TLToRAndBRToL = RollClass + 5, 

     ///<summary>Roll from the left bottom toward top and from right top toward bottom</summary>
     Roll2LBToTAndRTToB = RollClass + 6, 

     ///<summary>Roll from the left top toward bottom and from right bottom toward top</summary>
     Roll2LTToBAndRBToT = RollClass + 7, 
     #region  4LLLL to 0RRRR
     /// <summary>
     /// The Roll four-letter block matches the Push layout one class higher. It runs from Roll4LLLL
     /// at 7008 to Roll4BBBB at 7263, so the same offset from its class base gives the matching
     /// pattern in each family.
     /// </summary>
     Roll4LLLL = RollClass + 8, 
     Roll4LLLR = RollClass + 9, 
     Roll4LLLT = RollClass + 10, 
     Roll4LLLB = RollClass + 11, 
     Roll4LLRL = RollClass + 12, 
     Roll4LLRR = RollClass + 13, 
     Roll4LLRT = RollClass + 14, 
     Roll4LLRB = RollClass + 15, 
     Roll4LLTL = RollClass + 16, 
     Roll4LLTR = RollClass + 17, 
     Roll4LLTT = RollClass + 18, 
     Roll4LLTB = RollClass + 19, 
     Roll4LLBL = RollClass + 20, 
     Roll4LLBR = RollClass + 21, 
     Roll4LLBT = RollClass + 22, 
     Roll4LLBB = RollClass + 23, 
     Roll4LRLL = RollClass + 24, 
     Roll4LRLR = RollClass + 25, 
     Roll4LRLT = RollClass + 26, 
     Roll4LRLB = RollClass + 27, 
     Roll4LRRL = RollClass + 28, 
     Roll4LRRR = RollClass + 29, 
     Roll4LRRT = RollClass + 30, 
     Roll4LRRB = RollClass + 31, 
     Roll4LRTL = RollClass + 32, 
     Roll4LRTR = RollClass + 33, 
     Roll4LRTT = RollClass + 34, 
     Roll4LRTB = RollClass + 35, 
     Roll4LRBL = RollClass + 36, 
     Roll4LRBR = RollClass + 37, 
     Roll4LRBT = RollClass + 38, 
     Roll4LRBB = RollClass + 39, 
     Roll4LTLL = RollClass + 40, 
     Roll4LTLR = RollClass + 41, 
     Roll4LTLT = RollClass + 42, 
     Roll4LTLB = RollClass + 43, 
     Roll4LTRL = RollClass + 44, 
     Roll4LTRR = RollClass + 45, 
     Roll4LTRT = RollClass + 46, 
     Roll4LTRB = RollClass + 47, 
     Roll4LTTL = RollClass + 48, 
     Roll4LTTR = RollClass + 49, 
     Roll4LTTT = RollClass + 50, 
     Roll4LTTB = RollClass + 51, 
     Roll4LTBL = RollClass + 52, 
     Roll4LTBR = RollClass + 53, 
     Roll4LTBT = RollClass + 54, 
     Roll4LTBB = RollClass + 55, 
     Roll4LBLL = RollClass + 56, 
     Roll4LBLR = RollClass + 57, 
     Roll4LBLT = RollClass + 58, 
     Roll4LBLB = RollClass + 59, 
     Roll4LBRL = RollClass + 60, 
     Roll4LBRR = RollClass + 61, 
     Roll4LBRT = RollClass + 62, 
     Roll4LBRB = RollClass + 63, 
     Roll4LBTL = RollClass + 64, 
     Roll4LBTR = RollClass + 65, 
     Roll4LBTT = RollClass + 66, 
     Roll4LBTB = RollClass + 67, 
     Roll4LBBL = RollClass + 68, 
     Roll4LBBR = RollClass + 69, 
     Roll4LBBT = RollClass + 70, 
     Roll4LBBB = RollClass + 71, 
     Roll4RLLL = RollClass + 72, 
     Roll4RLLR = RollClass + 73, 
     Roll4RLLT = RollClass + 74, 
     Roll4RLLB = RollClass + 75, 
     Roll4RLRL = RollClass + 76, 
     Roll4RLRR = RollClass + 77, 
     Roll4RLRT = RollClass + 78, 
     Roll4RLRB = RollClass + 79, 
     Roll4RLTL = RollClass + 80, 
     Roll4RLTR = RollClass + 81, 
     Roll4RLTT = RollClass + 82, 
     Roll4RLTB = RollClass + 83, 
     Roll4RLBL = RollClass + 84, 
     Roll4RLBR = RollClass + 85, 
     Roll4RLBT = RollClass + 86, 
     Roll4RLBB = RollClass + 87, 
     Roll4RRLL = RollClass + 88, 
     Roll4RRLR = RollClass + 89, 
     Roll4RRLT = RollClass + 90, 
     Roll4RRLB = RollClass + 91, 
     Roll4RRRL = RollClass + 92, 
     Roll4RRRR = RollClass + 93, 
     Roll4RRRT = RollClass + 94, 
     Roll4RRRB = RollClass + 95, 
     Roll4RRTL = RollClass + 96, 
     Roll4RRTR = RollClass + 97, 
     Roll4RRTT = RollClass + 98, 
     Roll4RRTB = RollClass + 99, 
     Roll4RRBL = RollClass + 100, 
     Roll4RRBR = RollClass + 101, 
     Roll4RRBT = RollClass + 102, 
     Roll4RRBB = RollClass + 103, 
     Roll4RTLL = RollClass + 104, 
     Roll4RTLR = RollClass + 105, 
     Roll4RTLT = RollClass + 106, 
     Roll4RTLB = RollClass + 107, 
     Roll4RTRL = RollClass + 108, 
     Roll4RTRR = RollClass + 109, 
     Roll4RTRT = RollClass + 110, 
     Roll4RTRB = RollClass + 111, 
     Roll4RTTL = RollClass + 112, 
     Roll4RTTR = RollClass + 113, 
     Roll4RTTT = RollClass + 114, 
     Roll4RTTB = RollClass + 115, 
     Roll4RTBL = RollClass + 116, 
     Roll4RTBR = RollClass + 117, 
     Roll4RTBT = RollClass + 118, 
     Roll4RTBB = RollClass + 119, 
     Roll4RBLL = RollClass + 120, 
     Roll4RBLR = RollClass + 121, 
     Roll4RBLT = RollClass + 122, 
     Roll4RBLB = RollClass + 123, 
     Roll4RBRL = RollClass + 124, 
     Roll4RBRR = RollClass + 125, 
     Roll4RBRT = RollClass + 126, 
     Roll4RBRB = RollClass + 127, 
     Roll4RBTL = RollClass + 128, 
     Roll4RBTR = RollClass + 129, 
     Roll4RBTT = RollClass + 130, 
     Roll4RBTB = RollClass + 131, 
     Roll4RBBL = RollClass + 132, 
     Roll4RBBR = RollClass + 133, 
     Roll4RBBT = RollClass + 134, 
     Roll4RBBB = RollClass + 135, 
     Roll4TLLL = RollClass + 136, 
     Roll4TLLR = RollClass + 137, 
     Roll4TLLT = RollClass + 138, 
     Roll4TLLB = RollClass + 139, 
     Roll4TLRL = RollClass + 140, 
     Roll4TLRR = RollClass + 141, 
     Roll4TLRT = RollClass + 142, 
     Roll4TLRB = RollClass + 143, 
     Roll4TLTL = RollClass + 144, 
     Roll4TLTR = RollClass + 145, 
     Roll4TLTT = RollClass + 146, 
     Roll4TLTB = RollClass + 147, 
     Roll4TLBL = RollClass + 148, 
     Roll4TLBR = RollClass + 149, 
     Roll4TLBT = RollClass + 150, 
     Roll4TLBB = RollClass + 151, 
     Roll4TRLL = RollClass + 152, 
     Roll4TRLR = RollClass + 153, 
     Roll4TRLT = RollClass + 154, 
     Roll4TRLB = RollClass + 155, 
     Roll4TRRL = RollClass + 156, 
     Roll4TRRR = RollClass + 157, 
     Roll4TRRT = RollClass + 158, 
     Roll4TRRB = RollClass + 159, 
     Roll4TRTL = RollClass + 160, 
     Roll4TRTR = RollClass + 161, 
     Roll4TRTT = RollClass + 162, 
     Roll4TRTB = RollClass + 163, 
     Roll4TRBL = RollClass + 164, 
     Roll4TRBR = RollClass + 165, 
     Roll4TRBT = RollClass + 166, 
     Roll4TRBB = RollClass + 167, 
     Roll4TTLL = RollClass + 168, 
     Roll4TTLR = RollClass + 169, 
     Roll4TTLT = RollClass + 170, 
     Roll4TTLB = RollClass + 171, 
     Roll4TTRL = RollClass + 172, 
     Roll4TTRR = RollClass + 173, 
     Roll4TTRT = RollClass + 174, 
     Roll4TTRB = RollClass + 175, 
     Roll4TTTL = RollClass + 176, 
     Roll4TTTR = RollClass + 177, 
     Roll4TTTT = RollClass + 178, 
     Roll4TTTB = RollClass + 179, 
     Roll4TTBL = RollClass + 180, 
     Roll4TTBR = RollClass + 181, 
     Roll4TTBT = RollClass + 182, 
     Roll4TTBB = RollClass + 183, 
     Roll4TBLL = RollClass + 184, 
     Roll4TBLR = RollClass + 185, 
     Roll4TBLT = RollClass + 186, 
     Roll4TBLB = RollClass + 187, 
     Roll4TBRL = RollClass + 188, 
     Roll4TBRR = RollClass + 189, 
     Roll4TBRT = RollClass + 190, 
     Roll4TBRB = RollClass + 191, 
     Roll4TBTL = RollClass + 192, 
     Roll4TBTR = RollClass + 193, 
     Roll4TBTT = RollClass + 194, 
     Roll4TBTB = RollClass + 195, 
     Roll4TBBL = RollClass + 196, 
     Roll4TBBR = RollClass + 197, 
     Roll4TBBT = RollClass + 198, 
     Roll4TBBB = RollClass + 199, 
     Roll4BLLL = RollClass + 200, 
     Roll4BLLR = RollClass + 201, 
     Roll4BLLT = RollClass + 202, 
     Roll4BLLB = RollClass + 203, 
     Roll4BLRL = RollClass + 204, 
     Roll4BLRR = RollClass + 205, 
     Roll4BLRT = RollClass + 206, 
     Roll4BLRB = RollClass + 207, 
     Roll4BLTL = RollClass + 208, 
     Roll4BLTR = RollClass + 209, 
     Roll4BLTT = RollClass + 210, 
     Roll4BLTB = RollClass + 211, 
     Roll4BLBL = RollClass + 212, 
     Roll4BLBR = RollClass + 213, 
     Roll4BLBT = RollClass + 214, 
     Roll4BLBB = RollClass + 215, 
     Roll4BRLL = RollClass + 216, 
     Roll4BRLR = RollClass + 217, 
     Roll4BRLT = RollClass + 218, 
     Roll4BRLB = RollClass + 219, 
     Roll4BRRL = RollClass + 220, 
     Roll4BRRR = RollClass + 221, 
     Roll4BRRT = RollClass + 222, 
     Roll4BRRB = RollClass + 223, 
     Roll4BRTL = RollClass + 224, 
     Roll4BRTR = RollClass + 225, 
     Roll4BRTT = RollClass + 226, 
     Roll4BRTB = RollClass + 227, 
     Roll4BRBL = RollClass + 228, 
     Roll4BRBR = RollClass + 229, 
     Roll4BRBT = RollClass + 230, 
     Roll4BRBB = RollClass + 231, 
     Roll4BTLL = RollClass + 232, 
     Roll4BTLR = RollClass + 233, 
     Roll4BTLT = RollClass + 234, 
     Roll4BTLB = RollClass + 235, 
     Roll4BTRL = RollClass + 236, 
     Roll4BTRR = RollClass + 237, 
     Roll4BTRT = RollClass + 238, 
     Roll4BTRB = RollClass + 239, 
     Roll4BTTL = RollClass + 240, 
     Roll4BTTR = RollClass + 241, 
     Roll4BTTT = RollClass + 242, 
     Roll4BTTB = RollClass + 243, 
     Roll4BTBL = RollClass + 244, 
     Roll4BTBR = RollClass + 245, 
     Roll4BTBT = RollClass + 246, 
     Roll4BTBB = RollClass + 247, 
     Roll4BBLL = RollClass + 248, 
     Roll4BBLR = RollClass + 249, 
     Roll4BBLT = RollClass + 250, 
     Roll4BBLB = RollClass + 251, 
     Roll4BBRL = RollClass + 252, 
     Roll4BBRR = RollClass + 253, 
     Roll4BBRT = RollClass + 254, 
     Roll4BBRB = RollClass + 255, 
     Roll4BBTL = RollClass + 256, 
     Roll4BBTR = RollClass + 257, 
     Roll4BBTT = RollClass + 258, 
     Roll4BBTB = RollClass + 259, 
     Roll4BBBL = RollClass + 260, 
     Roll4BBBR = RollClass + 261, 
     Roll4BBBT = RollClass + 262, 
     /// <summary>
     /// RollMax and Roll4BBBB are both 7263.
     /// </summary>
     RollMax = RollClass + 263, Roll4BBBB = RollMax, 
     #endregion
     /// <summary>
     /// The four single-direction rotations take 8000 to 8003. This block has no two-way entries,
     /// so the four-letter block starts at offset 4.
     /// </summary>
     RotateClass = 8000, RotateLToR = RotateClass, RotateRToL = RotateClass + 1, RotateTToB = RotateClass + 2, 
     RotateBToT = RotateClass + 3, 

     /// <summary>
     /// Each row holds four values and each blank-line group holds sixteen. The block runs from
     /// Rotate4LLLL at 8004 to Rotate4BBBB at 8259, with letters in the order L, R, T, B and the
     /// last one changing fastest.
     /// </summary>
     Rotate4LLLL = RotateClass + 4, Rotate4LLLR = RotateClass + 5, Rotate4LLLT = RotateClass + 6, Rotate4LLLB = RotateClass + 7, 
     Rotate4LLRL = RotateClass + 8, Rotate4LLRR = RotateClass + 9, Rotate4LLRT = RotateClass + 10, Rotate4LLRB = RotateClass + 11, 
     Rotate4LLTL = RotateClass + 12, Rotate4LLTR = RotateClass + 13, Rotate4LLTT = RotateClass + 14, Rotate4LLTB = RotateClass + 15, 
     Rotate4LLBL = RotateClass + 16, Rotate4LLBR = RotateClass + 17, Rotate4LLBT = RotateClass + 18, Rotate4LLBB = RotateClass + 19, 

     Rotate4LRLL = RotateClass + 20, Rotate4LRLR = RotateClass + 21, Rotate4LRLT = RotateClass + 22, Rotate4LRLB = RotateClass + 23, 
     Rotate4LRRL = RotateClass + 24, Rotate4LRRR = RotateClass + 25, Rotate4LRRT = RotateClass + 26, Rotate4LRRB = RotateClass + 27, 
     Rotate4LRTL = RotateClass + 28, Rotate4LRTR = RotateClass + 29, Rotate4LRTT = RotateClass + 30, Rotate4LRTB = RotateClass + 31, 
     Rotate4LRBL = RotateClass + 32, Rotate4LRBR = RotateClass + 33, Rotate4LRBT = RotateClass + 34, Rotate4LRBB = RotateClass + 35, 

     Rotate4LTLL = RotateClass + 36, Rotate4LTLR = RotateClass + 37, Rotate4LTLT = RotateClass + 38, Rotate4LTLB = RotateClass + 39, 
     Rotate4LTRL = RotateClass + 40, Rotate4LTRR = RotateClass + 41, Rotate4LTRT = RotateClass + 42, Rotate4LTRB = RotateClass + 43, 
     Rotate4LTTL = RotateClass + 44, Rotate4LTTR = RotateClass + 45, Rotate4LTTT = RotateClass + 46, Rotate4LTTB = RotateClass + 47, 
     Rotate4LTBL = RotateClass + 48, Rotate4LTBR = RotateClass + 49, Rotate4LTBT = RotateClass + 50, Rotate4LTBB = RotateClass + 51, 

     Rotate4LBLL = RotateClass + 52, Rotate4LBLR = RotateClass + 53, Rotate4LBLT = RotateClass + 54, Rotate4LBLB = RotateClass + 55, 
     Rotate4LBRL = RotateClass + 56, Rotate4LBRR = RotateClass + 57, Rotate4LBRT = RotateClass + 58, Rotate4LBRB = RotateClass + 59, 
     Rotate4LBTL = RotateClass + 60, Rotate4LBTR = RotateClass + 61, Rotate4LBTT = RotateClass + 62, Rotate4LBTB = RotateClass + 63, 
     Rotate4LBBL = RotateClass + 64, Rotate4LBBR = RotateClass + 65, Rotate4LBBT = RotateClass + 66, Rotate4LBBB = RotateClass + 67, 

     Rotate4RLLL = RotateClass + 68, Rotate4RLLR = RotateClass + 69, Rotate4RLLT = RotateClass + 70, Rotate4RLLB = RotateClass + 71, 
     Rotate4RLRL = RotateClass + 72, Rotate4RLRR = RotateClass + 73, Rotate4RLRT = RotateClass + 74, Rotate4RLRB = RotateClass + 75, 
     Rotate4RLTL = RotateClass + 76, Rotate4RLTR = RotateClass + 77, Rotate4RLTT = RotateClass + 78, Rotate4RLTB = RotateClass + 79, 
     Rotate4RLBL = RotateClass + 80, Rotate4RLBR = RotateClass + 81, Rotate4RLBT = RotateClass + 82, Rotate4RLBB = RotateClass + 83, 

     Rotate4RRLL = RotateClass + 84, Rotate4RRLR = RotateClass + 85, Rotate4RRLT = RotateClass + 86, Rotate4RRLB = RotateClass + 87, 
     Rotate4RRRL = RotateClass + 88, Rotate4RRRR = RotateClass + 89, Rotate4RRRT = RotateClass + 90, Rotate4RRRB = RotateClass + 91, 
     Rotate4RRTL = RotateClass + 92, Rotate4RRTR = RotateClass + 93, Rotate4RRTT = RotateClass + 94, Rotate4RRTB = RotateClass + 95, 
     Rotate4RRBL = RotateClass + 96, Rotate4RRBR = RotateClass + 97, Rotate4RRBT = RotateClass + 98, Rotate4RRBB = RotateClass + 99, 

     Rotate4RTLL = RotateClass + 100, Rotate4RTLR = RotateClass + 101, Rotate4RTLT = RotateClass + 102, Rotate4RTLB = RotateClass + 103, 
     Rotate4RTRL = RotateClass + 104, Rotate4RTRR = RotateClass + 105, Rotate4RTRT = RotateClass + 106, Rotate4RTRB = RotateClass + 107, 
     Rotate4RTTL = RotateClass + 108, Rotate4RTTR = RotateClass + 109, Rotate4RTTT = RotateClass + 110, Rotate4RTTB = RotateClass + 111, 
     Rotate4RTBL = RotateClass + 112, Rotate4RTBR = RotateClass + 113, Rotate4RTBT = RotateClass + 114, Rotate4RTBB = RotateClass + 115, 

     Rotate4RBLL = RotateClass + 116, Rotate4RBLR = RotateClass + 117, Rotate4RBLT = RotateClass + 118, Rotate4RBLB = RotateClass + 119, 
     Rotate4RBRL = RotateClass + 120, Rotate4RBRR = RotateClass + 121, Rotate4RBRT = RotateClass + 122, Rotate4RBRB = RotateClass + 123, 
     Rotate4RBTL = RotateClass + 124, Rotate4RBTR = RotateClass + 125, Rotate4RBTT = RotateClass + 126, Rotate4RBTB = RotateClass + 127, 
     Rotate4RBBL = RotateClass + 128, Rotate4RBBR = RotateClass + 129, Rotate4RBBT = RotateClass + 130, Rotate4RBBB = RotateClass + 131, 

     Rotate4TLLL = RotateClass + 132, Rotate4TLLR = RotateClass + 133, Rotate4TLLT = RotateClass + 134, Rotate4TLLB = RotateClass + 135, 
     Rotate4TLRL = RotateClass + 136, Rotate4TLRR = RotateClass + 137, Rotate4TLRT = RotateClass + 138, Rotate4TLRB = RotateClass + 139, 
     Rotate4TLTL = RotateClass + 140, Rotate4TLTR = RotateClass + 141, Rotate4TLTT = RotateClass + 142, Rotate4TLTB = RotateClass + 143, 
     Rotate4TLBL = RotateClass + 144, Rotate4TLBR = RotateClass + 145, Rotate4TLBT = RotateClass + 146, Rotate4TLBB = RotateClass + 147, 

     Rotate4TRLL = RotateClass + 148, Rotate4TRLR = RotateClass + 149, Rotate4TRLT = RotateClass + 150, Rotate4TRLB = RotateClass + 151, 
     Rotate4TRRL = RotateClass + 152, Rotate4TRRR = RotateClass + 153, Rotate4TRRT = RotateClass + 154, Rotate4TRRB = RotateClass + 155, 
     Rotate4TRTL = RotateClass + 156, Rotate4TRTR = RotateClass + 157, Rotate4TRTT = RotateClass + 158, Rotate4TRTB = RotateClass + 159, 
     Rotate4TRBL = RotateClass + 160, Rotate4TRBR = RotateClass + 161, Rotate4TRBT = RotateClass + 162, Rotate4TRBB = RotateClass + 163, 

     Rotate4TTLL = RotateClass + 164, Rotate4TTLR = RotateClass + 165, Rotate4TTLT = RotateClass + 166, Rotate4TTLB = RotateClass + 167, 
     Rotate4TTRL = RotateClass + 168, Rotate4TTRR = RotateClass + 169, Rotate4TTRT = RotateClass + 170, Rotate4TTRB = RotateClass + 171, 
     Rotate4TTTL = RotateClass + 172, Rotate4TTTR = RotateClass + 173, Rotate4TTTT = RotateClass + 174, Rotate4TTTB = RotateClass + 175, 
     Rotate4TTBL = RotateClass + 176, Rotate4TTBR = RotateClass + 177, Rotate4TTBT = RotateClass + 178, Rotate4TTBB = RotateClass + 179, 

     Rotate4TBLL = RotateClass + 180, Rotate4TBLR = RotateClass + 181, Rotate4TBLT = RotateClass + 182, Rotate4TBLB = RotateClass + 183, 
     Rotate4TBRL = RotateClass + 184, Rotate4TBRR = RotateClass + 185, Rotate4TBRT = RotateClass + 186, Rotate4TBRB = RotateClass + 187, 
     Rotate4TBTL = RotateClass + 188, Rotate4TBTR = RotateClass + 189, Rotate4TBTT = RotateClass + 190, Rotate4TBTB = RotateClass + 191, 
     Rotate4TBBL = RotateClass + 192, Rotate4TBBR = RotateClass + 193, Rotate4TBBT = RotateClass + 194, Rotate4TBBB = RotateClass + 195, 

     Rotate4BLLL = RotateClass + 196, Rotate4BLLR = RotateClass + 197, Rotate4BLLT = RotateClass + 198, Rotate4BLLB = RotateClass + 199, 
     Rotate4BLRL = RotateClass + 200, Rotate4BLRR = RotateClass + 201, Rotate4BLRT = RotateClass + 202, Rotate4BLRB = RotateClass + 203, 
     Rotate4BLTL = RotateClass + 204, Rotate4BLTR = RotateClass + 205, Rotate4BLTT = RotateClass + 206, Rotate4BLTB = RotateClass + 207, 
     Rotate4BLBL = RotateClass + 208, Rotate4BLBR = RotateClass + 209, Rotate4BLBT = RotateClass + 210, Rotate4BLBB = RotateClass + 211, 

     Rotate4BRLL = RotateClass + 212, Rotate4BRLR = RotateClass + 213, Rotate4BRLT = RotateClass + 214, Rotate4BRLB = RotateClass + 215, 
     Rotate4BRRL = RotateClass + 216, Rotate4BRRR = RotateClass + 217, Rotate4BRRT = RotateClass + 218, Rotate4BRRB = RotateClass + 219, 
     Rotate4BRTL = RotateClass + 220, Rotate4BRTR = RotateClass + 221, Rotate4BRTT = RotateClass + 222, Rotate4BRTB = RotateClass + 223, 
     Rotate4BRBL = RotateClass + 224, Rotate4BRBR = RotateClass + 225, Rotate4BRBT = RotateClass + 226, Rotate4BRBB = RotateClass + 227, 

     Rotate4BTLL = RotateClass + 228, Rotate4BTLR = RotateClass + 229, Rotate4BTLT = RotateClass + 230, Rotate4BTLB = RotateClass + 231, 
     Rotate4BTRL = RotateClass + 232, Rotate4BTRR = RotateClass + 233, Rotate4BTRT = RotateClass + 234, Rotate4BTRB = RotateClass + 235, 
     Rotate4BTTL = RotateClass + 236, Rotate4BTTR = RotateClass + 237, Rotate4BTTT = RotateClass + 238, Rotate4BTTB = RotateClass + 239, 
     Rotate4BTBL = RotateClass + 240, Rotate4BTBR = RotateClass + 241, Rotate4BTBT = RotateClass + 242, Rotate4BTBB = RotateClass + 243, 

     Rotate4BBLL = RotateClass + 244, Rotate4BBLR = RotateClass + 245, Rotate4BBLT = RotateClass + 246, Rotate4BBLB = RotateClass + 247, 
     Rotate4BBRL = RotateClass + 248, Rotate4BBRR = RotateClass + 249, Rotate4BBRT = RotateClass + 250, Rotate4BBRB = RotateClass + 251, 
     Rotate4BBTL = RotateClass + 252, Rotate4BBTR = RotateClass + 253, Rotate4BBTT = RotateClass + 254, Rotate4BBTB = RotateClass + 255, 
     Rotate4BBBL = RotateClass + 256, Rotate4BBBR = RotateClass + 257, Rotate4BBBT = RotateClass + 258, Rotate4BBBB = RotateClass + 259, 

     /// <summary>
     /// RotateMax repeats the arithmetic RotateClass + 259 instead of naming Rotate4BBBB. Both are
     /// 8259 now, but a change to one is not carried to the other.
     /// </summary>
     RotateMax = RotateClass + 259, 

     ///<summary>Zoom from the center</summary>
	  ZoomClass = 9000, 
	  /// <summary>
	  /// ZoomToC shares the value 9000 with ZoomClass, so code cannot tell the two names apart at
	  /// run time.
	  /// </summary>
	  ZoomToC = ZoomClass,
     
     ///<summary>Zoom from the outside</summary>
	  ZoomMax = ZoomClass + 1, ZoomFromC = ZoomMax, 

     ///<summary>Fade from top to bottom</summary>
	  DripClass = 10000, DripTToB = DripClass, 

	  ///<summary>Fade from bottom to top</summary>
	  DripBToT = DripClass + 1, 

	  ///<summary>Fade from left to right</summary>
	  DripLToR = DripClass + 2, 

	  ///<summary>Fade from right to left</summary>
	  DripMax = DripClass + 3, DripRToL = DripMax, 

	  ///<summary>Roll with vertical narrow lines from right to left</summary>
	  BlindClass = 11000, VInterlaceRight = BlindClass, 

	  ///<summary>Roll with vertical narrow lines from left to right</summary>
	  VInterlaceLeft = BlindClass, 

	  ///<summary>Roll with horizontal narrow lines from to to bottom</summary>
	  BlindTToB = BlindClass, 
     
     ///<summary>Roll lines effect</summary>
     HInterlace = BlindTToB, 

	  ///<summary>Roll with horizontal narrow lines from bottom to top</summary>
	  HInterlaceUp = BlindClass + 1, 

	  ///<summary>Roll with vertical narrow lines from left to right</summary>
	  BlindLToR = HInterlaceUp, 

	  ///<summary>Roll with horizontal narrow lines from top to bottom</summary>
	  HInterlaceDown = HInterlaceUp, 

     ///<summary>Roll lines effect</summary>
     VInterlace = HInterlaceUp, 

	  ///<summary>Roll with growing lines </summary>
	  BlindGROWINGLToR = BlindClass + 2, 

	  ///<summary>Roll with growing lines  from the right to the left</summary>
	  BlindGROWINGRToL = BlindClass + 3, 

	  ///<summary>Roll with growing lines  from the top to the bottom</summary>
	  BlindGROWINGTToB = BlindClass + 4, 

	  ///<summary>Roll with growing lines  from the bottom to the top</summary>
	  BlindGROWINGBToT = BlindClass + 5, 

	  ///<summary>Roll with growing lines  from the top and left to the bottom and right side</summary>
	  Blind2TToBAndLToR = BlindClass + 6, 

	  ///<summary>Roll with growing lines </summary>
	  BlindMax = BlindClass + 6, 

	  ///<summary>Fade randomally</summary>
	  RandomClass = 12000, 

	  ///<summary>Fade from the left to the right</summary>
	  RandomBarsRToL = RandomClass, 

	  ///<summary>Fade from the right to the left</summary>
	  RandomBarsLToR = RandomBarsRToL + 1, 

	  ///<summary>Fade from the bottom to the top</summary>
	  RandomBarsBToT = RandomBarsRToL + 2, 

	  ///<summary>Fade from the top to the bottom</summary>
	  RandomBarsTToB = RandomBarsRToL + 3, 

	  ///<summary>Fade a narrow vertical line at a time</summary>
	  RandomVLine = RandomBarsRToL + 4, 

	  /// <summary>
	  /// RandomHLine and RandomLines have the same value as RandomVLine (12004). They are extra
	  /// names for one style, not separate effects. When several members share a value,
	  /// Enum.ToString may return any of those names.
	  /// </summary>
	  RandomHLine = RandomVLine, 

	  RandomLines = RandomVLine, 

	  ///<summary>Fade a pixel at a time</summary>
	  RandomPixel = RandomBarsRToL + 5, 

	  /// <summary>
	  /// RandomLargeBox, RandomBlocks, RandomSmallBox and RandomMediumBox all equal RandomPixel
	  /// (12005). A caller that picks one of them gets the same style as RandomPixel.
	  /// </summary>
	  RandomLargeBox = RandomPixel, 

     RandomBlocks = RandomPixel, 

     RandomSmallBox = RandomPixel, 

     RandomMediumBox = RandomPixel, 
     
     ///<summary>Fade blocks from right to left</summary>
     RandomBlocksRToL = RandomBarsRToL + 6, 
     
     ///<summary>Fade blocks from left to right</summary>
     RandomBlocksLToR = RandomBarsRToL + 7, 
     
     ///<summary>Fade blocks from bottom to top</summary>
     RandomBlocksBToT = RandomBarsRToL + 8, 

     ///<summary>Fade blocks from top to bottom</summary>
     RandomMax = RandomBarsRToL + 9, RandomBlocksTToB = RandomMax, 

	  ///<summary>Roll in checkboared fashion from the top to the bottom</summary>
	  CheckboardTToBThenTToB = 13000, CheckboardClass = CheckboardTToBThenTToB, 

	  ///<summary>Roll in checkboared fashion from the bottom to the top</summary>
	  CheckboardBToTThenBToT = CheckboardTToBThenTToB + 1, 

	  ///<summary>Roll in checkboared fashion from the left to the right</summary>
	  CheckboardLToRThenLToR = CheckboardTToBThenTToB + 2, 

	  ///<summary>Roll in checkboared fashion from the right to the left</summary>
	  CheckboardRToLThenRToL = CheckboardTToBThenTToB + 3, 

	  ///<summary>Roll in checkboared fashion from the top to the bottom</summary>
	  CheckboardTToBThenBToT = CheckboardTToBThenTToB + 4, 

	  ///<summary>Roll in checkboared fashion from the bottom to the top</summary>
	  CheckboardBToTThenTToB = CheckboardTToBThenTToB + 5, 

	  ///<summary>Roll in checkboared fashion from the left to the right</summary>
	  CheckboardLToRThenRToL = CheckboardTToBThenTToB + 6, 

	  ///<summary>Roll in checkboared fashion from the right to the left</summary>
	  CheckboardRToLThenLToR = CheckboardTToBThenTToB + 7, 

	  ///<summary>Roll in checkboared fashion from the right to the left</summary>
	  CheckboardMax = CheckboardRToLThenLToR, 

	  ///<summary>Roll in blocks from top to bottom</summary>
	  BlocksClass = 14000, BlocksTToB = BlocksClass, 

	  ///<summary>Roll in blocks from bottom to top</summary>
	  BlocksBToT = BlocksClass + 1, 

	  ///<summary>Roll in blocks from left to right</summary>
	  BlocksLToR = BlocksClass + 2, 

	  ///<summary>Roll in blocks from right to left</summary>
	  BlocksRToL = BlocksClass + 3, 

	  ///<summary>Roll in blocks towards an inner spiral</summary>
	  SpiralIn = BlocksClass + 4, BlocksSwirlCWToC = SpiralIn, 

	  ///<summary>Roll in blocks towards an outer spiral</summary>
	  SpiralOut = BlocksClass + 5, BlocksSwirlCWFromC = SpiralOut, 

     /// <summary>
     /// The counter-clockwise swirls continue the Blocks numbering at 14006 and 14007, after the
     /// clockwise aliases SpiralIn and SpiralOut.
     /// </summary>
     BlocksSwirlCCWToC = BlocksClass + 6, 
     
     BlocksSwirlCCWFromC = BlocksClass + 7, 
     
     /// <summary>
     /// BlocksMax is an alias of BlocksSwirlCCWFromC (14007). It must be moved if a blocks style is
     /// added after that member.
     /// </summary>
     BlocksMax = BlocksSwirlCCWFromC, 

	  ///<summary>Roll towards the center in an outer circle</summary>
	  CircleCIn = 15000, CircleClass = CircleCIn, 

	  ///<summary>Roll towards the outside in an outer circle</summary>
	  CircleCOut = CircleCIn + 1, 

	  ///<summary>Roll towards the left in an outer circle</summary>
	  CircleLIn = CircleCIn + 2, 

	  ///<summary>Roll towards the right in an outer circle</summary>
	  CircleLOut = CircleCIn + 3, 

	  ///<summary>Roll towards the right in an outer circle</summary>
	  CircleRIn = CircleCIn + 4, 

	  ///<summary>Roll towards the right in an outer circle</summary>
	  CircleROut = CircleCIn + 5, 

	  ///<summary>Roll towards the top in an outer circle</summary>
	  CircleTIn = CircleCIn + 6, 

	  ///<summary>Roll towards the bottom in an outer circle</summary>
	  CircleTOut = CircleCIn + 7, 

	  ///<summary>Roll towards the bottom in an outer circle</summary>
	  CircleBIn = CircleCIn + 8, 

	  ///<summary>Roll towards the top in an outer circle</summary>
	  CircleBOut = CircleCIn + 9, 

	  ///<summary>Roll towards the center in an inner circle</summary>
	  CircleCInterInThenIn = CircleCIn + 10, 

	  ///<summary>Roll towards the outside in an outer circle</summary>
	  CircleCInterOutThenOut = CircleCIn + 11, 

	  ///<summary>Roll towards the center in an outer then the center in an inner circle</summary>
	  CircleCInterInThenOut = CircleCIn + 12, 

	  ///<summary>Roll towards the outside in an outer circle then the center in an inner circle</summary>
	  CircleCInterOutThenIn = CircleCIn + 13, 

	  ///<summary>Roll towards the left inners circle</summary>
	  CircleLInterInThenIn = CircleCIn + 14, 

	  ///<summary>Roll towards the left an outer circle</summary>
	  CircleLInterOutThenOut = CircleCIn + 15, 

	  ///<summary>Roll towards the left inner then right outer circle</summary>
	  CircleLInterInThenOut = CircleCIn + 16, 

	  ///<summary>Roll towards the right outer then the left inner circle</summary>
	  CircleLInterOutThenIn = CircleCIn + 17, 

	  ///<summary>Roll towards the right inner circle</summary>
	  CircleRInterInThenIn = CircleCIn + 18, 

	  ///<summary> Roll towards the right outer circle</summary>
	  CircleRInterOutThenOut = CircleCIn + 19, 

	  ///<summary>Roll towards the right inner then left outer circle</summary>
	  CircleRInterInThenOut = CircleCIn + 20, 

	  ///<summary>Roll towards the left outer then the right inner circle</summary>
	  CircleRInterOutThenIn = CircleCIn + 21, 

	  ///<summary>Roll towards the top inner circle</summary>
	  CircleTInterInThenIn = CircleCIn + 22, 

	  ///<summary>Roll towards the top outer circle</summary>
	  CircleTInterOutThenOut = CircleCIn + 23, 

	  ///<summary>Roll towards the top inner then the bottom outer circle</summary>
	  CircleTInterInThenOut = CircleCIn + 24, 

	  ///<summary>Roll towards the top outer then the bottom top inner circle</summary>
	  CircleTInterOutThenIn = CircleCIn + 25, 

	  ///<summary>Roll towards the inner bottom circle</summary>
	  CircleBInterInThenIn = CircleCIn + 26, 

	  ///<summary> Roll towards the outer bottom circle</summary>
	  CircleBInterOutThenOut = CircleCIn + 27, 

	  ///<summary> Roll towards the inner bottom then the top outer circle</summary>
	  CircleBInterInThenOut = CircleCIn + 28, 

	  ///<summary>Roll towards the outer bottom then the inner top circle</summary>
	  CircleBInterOutThenIn = CircleCIn + 29, 

	  ///<summary>Roll towards the lmiddke from left and right</summary>
	  CircleLRInter = CircleCIn + 30, 

	  ///<summary>Roll towards the lmiddke from top and bottom</summary>
	  CircleTBInter = CircleCIn + 31, 

	  ///<summary>Roll towards the out with 2 circles starting from the left and the right</summary>
	  Circle2LROut = CircleCIn + 32, 

	  ///<summary>Roll towards the middle with 2 circles starting from the left and the right</summary>
	  Circle2LRIn = CircleCIn + 33, 

	  ///<summary>Roll towards the out with 2 circles starting from the top and the bottom</summary>
	  Circle2TBOut = CircleCIn + 34, 

	  ///<summary>Roll towards the out with 2 circles starting from the top and the bottom</summary>
	  CircleMax = CircleCIn + 35, Circle2TBIn = CircleMax, 

	  ///<summary>Roll in ellipse arcs towards an outer circle</summary>
	  EllipseCIn = 16000, EllipseClass = EllipseCIn, 

	  ///<summary>Roll in ellipse arcs toward an inner circle</summary>
	  EllipseCOut = EllipseCIn + 1, 

	  ///<summary>Roll in ellipse arcs from left to right then left</summary>
	  EllipseLIn = EllipseCIn + 2, 

	  ///<summary>Roll from left to right then right</summary>
	  EllipseLOut = EllipseCIn + 3, 

	  ///<summary>Roll from right to left then left</summary>
	  EllipseRIn = EllipseCIn + 4, 

	  ///<summary>Roll from right to left then right</summary>
	  EllipseROut = EllipseCIn + 5, 

	  ///<summary>Roll from top to bottom then top</summary>
	  EllipseTIn = EllipseCIn + 6, 

	  ///<summary>Roll from top to bottom then bottom</summary>
	  EllipseTOut = EllipseCIn + 7, 

	  ///<summary>Roll from bottom to top then bottom</summary>
	  EllipseBIn = EllipseCIn + 8, 

	  ///<summary>Roll from bottom to top then top</summary>
	  EllipseBOut = EllipseCIn + 9, 

	  ///<summary>Roll towards the center inner circle</summary>
	  EllipseCInterInThenIn = EllipseCIn + 10, 

	  ///<summary>Roll towards the outside outer circle</summary>
	  EllipseCInterOutThenOut = EllipseCIn + 11, 

	  ///<summary>Roll towards the cneter outer then the center inner circle</summary>
	  EllipseCInterInThenOut = EllipseCIn + 12, 

	  ///<summary>Roll towards the outside outer then the center inner circle</summary>
	  EllipseCInterOutThenIn = EllipseCIn + 13, 

	  ///<summary>Roll towards the left inner circle</summary>
	  EllipseLInterInThenIn = EllipseCIn + 14, 

	  ///<summary>Roll towards the left outer circle</summary>
	  EllipseLInterOutThenOut = EllipseCIn + 15, 

	  ///<summary>Roll towards the left inner then the right outer circle</summary>
	  EllipseLInterInThenOut = EllipseCIn + 16, 

	  ///<summary>Roll towards the left outer then the right inner circle </summary>
	  EllipseLInterOutThenIn = EllipseCIn + 17, 

	  ///<summary>Roll towards the right inner circle</summary>
	  EllipseRInterInThenIn = EllipseCIn + 18, 

	  ///<summary>Roll towards the right outer circle</summary>
	  EllipseRInterOutThenOut = EllipseCIn + 19, 

	  ///<summary>Roll towards the right inner then the left outer circle</summary>
	  EllipseRInterInThenOut = EllipseCIn + 20, 

	  ///<summary>Roll towards the right outer then the left inner circle</summary>
	  EllipseRInterOutThenIn = EllipseCIn + 21, 

	  ///<summary>Roll towards the top inner circle</summary>
	  EllipseTInterInThenIn = EllipseCIn + 22, 

	  ///<summary>Roll towards the top outer circle</summary>
	  EllipseTInterOutThenOut = EllipseCIn + 23, 

	  ///<summary>Roll towards the top inner then the bottom outer circle</summary>
	  EllipseTInterInThenOut = EllipseCIn + 24, 

	  ///<summary>Roll towards the top outer then the bottom inner circle</summary>
	  EllipseTInterOutThenIn = EllipseCIn + 25, 

	  ///<summary>Roll towards the bottom inner circle</summary>
	  EllipseBInterInThenIn = EllipseCIn + 26, 

	  ///<summary>Roll towards the bottom outer circle</summary>
	  EllipseBInterOutThenOut = EllipseCIn + 27, 

	  ///<summary>Roll towards the bottom inner then the top outer circle</summary>
	  EllipseBInterInThenOut = EllipseCIn + 28, 

	  ///<summary>Roll towards the bottom outer then the top inner circle</summary>
	  EllipseBInterOutThenIn = EllipseCIn + 29, 

	  ///<summary>Roll towards the left and the right</summary>
	  EllipseLRInter = EllipseCIn + 30, 

	  ///<summary>Roll towards the top bottom</summary>
	  EllipseTBInter = EllipseCIn + 31, 

	  ///<summary>Roll towards the out with 2 ellipses starting from the middle left and right</summary>
	  Ellipse2LROut = EllipseCIn + 32, 

	  ///<summary>Roll towards the middle from out with 2 ellipses starting from the middle left and right</summary>
	  Ellipse2LRIn = EllipseCIn + 33, 

	  ///<summary>Roll towards the out with 2 ellipses starting from the top and the bottom</summary>
	  Ellipse2TBOut = EllipseCIn + 34, 

	  ///<summary>Roll towards the middle with 2 ellipses starting from the top and the bottom</summary>
	  EllipseMax = EllipseCIn + 35, Ellipse2TBIn = EllipseMax, 

	  ///<summary>Roll in a clockwise whirlpool</summary>
	  TwirlClass = 17000, TwirlCW = TwirlClass, 

	  ///<summary>Roll in a counter-clock wise whirlpool</summary>
	  TwirlCCW = TwirlClass + 1, 

	  ///<summary>Roll in a counter-clock wise whirlpool</summary>
	  TwirlMax = TwirlCCW, 

	  ///<summary>Roll in a vertical sine wave towards the right</summary>
	  WaveClass = 18000, WaveTB = WaveClass, 

	  ///<summary>Roll in a vertical sine wave towards the left</summary>
	  WaveBT = WaveClass + 1, 

	  ///<summary>Roll in a horizantal sine wave towards the bottom</summary>
	  WaveLR = WaveClass + 2, 

	  ///<summary>Roll in a horizantal sine wave towards the top</summary>
	  WaveMax = WaveClass + 3, WaveRL = WaveMax, 

     ///<summary>Roll white box from top left to bottom right</summary>
     WhiteTurnoverClass = 19000, WhiteTurnoverLTToRB = WhiteTurnoverClass, 
     ///<summary>Roll white box from bottom left to top right</summary>
     WhiteTurnoverLBToRT = WhiteTurnoverClass + 1, 
     ///<summary>Roll white box from top right to bottom left</summary>
     WhiteTurnoverRTToLB = WhiteTurnoverClass + 2, 
     ///<summary>Roll white box from bottom right to top left</summary>
     WhiteTurnoverRBToLT = WhiteTurnoverClass + 3, 

     #region 2LTLT to  0RRRRRBLB
     /// <summary>
     /// The two-corner turnovers take 19004 to 19019, with each of the two positions one of LT, LB,
     /// RT, RB in that order and the last changing fastest.
     /// </summary>
     WhiteTurnover2LTLT = WhiteTurnoverClass+4, 
     WhiteTurnover2LTLB=  WhiteTurnoverClass+5, 
     WhiteTurnover2LTRT= WhiteTurnoverClass+6, 
     WhiteTurnover2LTRB= WhiteTurnoverClass+7, 
     WhiteTurnover2LBLT= WhiteTurnoverClass+8, 
     WhiteTurnover2LBLB= WhiteTurnoverClass+9, 
     WhiteTurnover2LBRT=WhiteTurnoverClass+10, 
     WhiteTurnover2LBRB=WhiteTurnoverClass+11, 
     WhiteTurnover2RTLT=WhiteTurnoverClass+12, 
     WhiteTurnover2RTLB=WhiteTurnoverClass+13, 
     WhiteTurnover2RTRT=WhiteTurnoverClass+14, 
     WhiteTurnover2RTRB=WhiteTurnoverClass+15, 
     WhiteTurnover2RBLT=WhiteTurnoverClass+16, 
     WhiteTurnover2RBLB=WhiteTurnoverClass+17, 
     WhiteTurnover2RBRT=WhiteTurnoverClass+18, 
     WhiteTurnover2RBRB=WhiteTurnoverClass+19, 
     /// <summary>
     /// The four-corner turnovers use a different order from the wipe and slide corner blocks.
     /// Within each position the order is LT, RT, RB, LB, and the first position also steps through
     /// LT (19020–19083), RT (19084–19147), RB (19148–19211) and LB (19212–19275). A value cannot
     /// be computed here with the LT, LB, RT, RB formula used for Wipe4 and Slide4. For example,
     /// WhiteTurnover4LTLTLTLB is 19023, not 19021.
     /// </summary>
     WhiteTurnover4LTLTLTLT=WhiteTurnoverClass+20, 
     WhiteTurnover4LTLTLTRT=WhiteTurnoverClass+21, 
     WhiteTurnover4LTLTLTRB=WhiteTurnoverClass+22, 
     WhiteTurnover4LTLTLTLB=WhiteTurnoverClass+23, 
     WhiteTurnover4LTLTRTLT=WhiteTurnoverClass+24, 
     WhiteTurnover4LTLTRTRT=WhiteTurnoverClass+25, 
     WhiteTurnover4LTLTRTRB=WhiteTurnoverClass+26, 
     WhiteTurnover4LTLTRTLB=WhiteTurnoverClass+27, 
     WhiteTurnover4LTLTRBLT=WhiteTurnoverClass+28, 
     WhiteTurnover4LTLTRBRT=WhiteTurnoverClass+29, 
     WhiteTurnover4LTLTRBRB=WhiteTurnoverClass+30, 
     WhiteTurnover4LTLTRBLB=WhiteTurnoverClass+31, 
     WhiteTurnover4LTLTLBLT=WhiteTurnoverClass+32, 
     WhiteTurnover4LTLTLBRT=WhiteTurnoverClass+33, 
     WhiteTurnover4LTLTLBRB=WhiteTurnoverClass+34, 
     WhiteTurnover4LTLTLBLB=WhiteTurnoverClass+35, 
     WhiteTurnover4LTRTLTLT=WhiteTurnoverClass+36, 
     WhiteTurnover4LTRTLTRT=WhiteTurnoverClass+37, 
     WhiteTurnover4LTRTLTRB=WhiteTurnoverClass+38, 
     WhiteTurnover4LTRTLTLB=WhiteTurnoverClass+39, 
     WhiteTurnover4LTRTRTLT=WhiteTurnoverClass+40, 
     WhiteTurnover4LTRTRTRT=WhiteTurnoverClass+41, 
     WhiteTurnover4LTRTRTRB=WhiteTurnoverClass+42, 
     WhiteTurnover4LTRTRTLB=WhiteTurnoverClass+43, 
     WhiteTurnover4LTRTRBLT=WhiteTurnoverClass+44, 
     WhiteTurnover4LTRTRBRT=WhiteTurnoverClass+45, 
     WhiteTurnover4LTRTRBRB=WhiteTurnoverClass+46, 
     WhiteTurnover4LTRTRBLB=WhiteTurnoverClass+47, 
     WhiteTurnover4LTRTLBLT=WhiteTurnoverClass+48, 
     WhiteTurnover4LTRTLBRT=WhiteTurnoverClass+49, 
     WhiteTurnover4LTRTLBRB=WhiteTurnoverClass+50, 
     WhiteTurnover4LTRTLBLB=WhiteTurnoverClass+51, 
     WhiteTurnover4LTRBLTLT=WhiteTurnoverClass+52, 
     WhiteTurnover4LTRBLTRT=WhiteTurnoverClass+53, 
     WhiteTurnover4LTRBLTRB=WhiteTurnoverClass+54, 
     WhiteTurnover4LTRBLTLB=WhiteTurnoverClass+55, 
     WhiteTurnover4LTRBRTLT=WhiteTurnoverClass+56, 
     WhiteTurnover4LTRBRTRT=WhiteTurnoverClass+57, 
     WhiteTurnover4LTRBRTRB=WhiteTurnoverClass+58, 
     WhiteTurnover4LTRBRTLB=WhiteTurnoverClass+59, 
     WhiteTurnover4LTRBRBLT=WhiteTurnoverClass+60, 
     WhiteTurnover4LTRBRBRT=WhiteTurnoverClass+61, 
     WhiteTurnover4LTRBRBRB=WhiteTurnoverClass+62, 
     WhiteTurnover4LTRBRBLB=WhiteTurnoverClass+63, 
     WhiteTurnover4LTRBLBLT=WhiteTurnoverClass+64, 
     WhiteTurnover4LTRBLBRT=WhiteTurnoverClass+65, 
     WhiteTurnover4LTRBLBRB=WhiteTurnoverClass+66, 
     WhiteTurnover4LTRBLBLB=WhiteTurnoverClass+67, 
     WhiteTurnover4LTLBLTLT=WhiteTurnoverClass+68, 
     WhiteTurnover4LTLBLTRT=WhiteTurnoverClass+69, 
     WhiteTurnover4LTLBLTRB=WhiteTurnoverClass+70, 
     WhiteTurnover4LTLBLTLB=WhiteTurnoverClass+71, 
     WhiteTurnover4LTLBRTLT=WhiteTurnoverClass+72, 
     WhiteTurnover4LTLBRTRT=WhiteTurnoverClass+73, 
     WhiteTurnover4LTLBRTRB=WhiteTurnoverClass+74, 
     WhiteTurnover4LTLBRTLB=WhiteTurnoverClass+75, 
     WhiteTurnover4LTLBRBLT=WhiteTurnoverClass+76, 
     WhiteTurnover4LTLBRBRT=WhiteTurnoverClass+77, 
     WhiteTurnover4LTLBRBRB=WhiteTurnoverClass+78, 
     WhiteTurnover4LTLBRBLB=WhiteTurnoverClass+79, 
     WhiteTurnover4LTLBLBLT=WhiteTurnoverClass+80, 
     WhiteTurnover4LTLBLBRT=WhiteTurnoverClass+81, 
     WhiteTurnover4LTLBLBRB=WhiteTurnoverClass+82, 
     WhiteTurnover4LTLBLBLB=WhiteTurnoverClass+83, 
     WhiteTurnover4RTLTLTLT=WhiteTurnoverClass+84, 
     WhiteTurnover4RTLTLTRT=WhiteTurnoverClass+85, 
     WhiteTurnover4RTLTLTRB=WhiteTurnoverClass+86, 
     WhiteTurnover4RTLTLTLB=WhiteTurnoverClass+87, 
     WhiteTurnover4RTLTRTLT=WhiteTurnoverClass+88, 
     WhiteTurnover4RTLTRTRT=WhiteTurnoverClass+89, 
     WhiteTurnover4RTLTRTRB=WhiteTurnoverClass+90, 
     WhiteTurnover4RTLTRTLB=WhiteTurnoverClass+91, 
     WhiteTurnover4RTLTRBLT=WhiteTurnoverClass+92, 
     WhiteTurnover4RTLTRBRT=WhiteTurnoverClass+93, 
     WhiteTurnover4RTLTRBRB=WhiteTurnoverClass+94, 
     WhiteTurnover4RTLTRBLB=WhiteTurnoverClass+95, 
     WhiteTurnover4RTLTLBLT=WhiteTurnoverClass+96, 
     WhiteTurnover4RTLTLBRT=WhiteTurnoverClass+97, 
     WhiteTurnover4RTLTLBRB=WhiteTurnoverClass+98, 
     WhiteTurnover4RTLTLBLB=WhiteTurnoverClass+99, 
     WhiteTurnover4RTRTLTLT=WhiteTurnoverClass+100, 
     WhiteTurnover4RTRTLTRT=WhiteTurnoverClass+101, 
     WhiteTurnover4RTRTLTRB=WhiteTurnoverClass+102, 
     WhiteTurnover4RTRTLTLB=WhiteTurnoverClass+103, 
     WhiteTurnover4RTRTRTLT=WhiteTurnoverClass+104, 
     WhiteTurnover4RTRTRTRT=WhiteTurnoverClass+105, 
     WhiteTurnover4RTRTRTRB=WhiteTurnoverClass+106, 
     WhiteTurnover4RTRTRTLB=WhiteTurnoverClass+107, 
     WhiteTurnover4RTRTRBLT=WhiteTurnoverClass+108, 
     WhiteTurnover4RTRTRBRT=WhiteTurnoverClass+109, 
     WhiteTurnover4RTRTRBRB=WhiteTurnoverClass+110, 
     WhiteTurnover4RTRTRBLB=WhiteTurnoverClass+111, 
     WhiteTurnover4RTRTLBLT=WhiteTurnoverClass+112, 
     WhiteTurnover4RTRTLBRT=WhiteTurnoverClass+113, 
     WhiteTurnover4RTRTLBRB=WhiteTurnoverClass+114, 
     WhiteTurnover4RTRTLBLB=WhiteTurnoverClass+115, 
     WhiteTurnover4RTRBLTLT=WhiteTurnoverClass+116, 
     WhiteTurnover4RTRBLTRT=WhiteTurnoverClass+117, 
     WhiteTurnover4RTRBLTRB=WhiteTurnoverClass+118, 
     WhiteTurnover4RTRBLTLB=WhiteTurnoverClass+119, 
     WhiteTurnover4RTRBRTLT=WhiteTurnoverClass+120, 
     WhiteTurnover4RTRBRTRT=WhiteTurnoverClass+121, 
     WhiteTurnover4RTRBRTRB=WhiteTurnoverClass+122, 
     WhiteTurnover4RTRBRTLB=WhiteTurnoverClass+123, 
     WhiteTurnover4RTRBRBLT=WhiteTurnoverClass+124, 
     WhiteTurnover4RTRBRBRT=WhiteTurnoverClass+125, 
     WhiteTurnover4RTRBRBRB=WhiteTurnoverClass+126, 
     WhiteTurnover4RTRBRBLB=WhiteTurnoverClass+127, 
     WhiteTurnover4RTRBLBLT=WhiteTurnoverClass+128, 
     WhiteTurnover4RTRBLBRT=WhiteTurnoverClass+129, 
     WhiteTurnover4RTRBLBRB=WhiteTurnoverClass+130, 
     WhiteTurnover4RTRBLBLB=WhiteTurnoverClass+131, 
     WhiteTurnover4RTLBLTLT=WhiteTurnoverClass+132, 
     WhiteTurnover4RTLBLTRT=WhiteTurnoverClass+133, 
     WhiteTurnover4RTLBLTRB=WhiteTurnoverClass+134, 
     WhiteTurnover4RTLBLTLB=WhiteTurnoverClass+135, 
     WhiteTurnover4RTLBRTLT=WhiteTurnoverClass+136, 
     WhiteTurnover4RTLBRTRT=WhiteTurnoverClass+137, 
     WhiteTurnover4RTLBRTRB=WhiteTurnoverClass+138, 
     WhiteTurnover4RTLBRTLB=WhiteTurnoverClass+139, 
     WhiteTurnover4RTLBRBLT=WhiteTurnoverClass+140, 
     WhiteTurnover4RTLBRBRT=WhiteTurnoverClass+141, 
     WhiteTurnover4RTLBRBRB=WhiteTurnoverClass+142, 
     WhiteTurnover4RTLBRBLB=WhiteTurnoverClass+143, 
     WhiteTurnover4RTLBLBLT=WhiteTurnoverClass+144, 
     WhiteTurnover4RTLBLBRT=WhiteTurnoverClass+145, 
     WhiteTurnover4RTLBLBRB=WhiteTurnoverClass+146, 
     WhiteTurnover4RTLBLBLB=WhiteTurnoverClass+147, 
     WhiteTurnover4RBLTLTLT=WhiteTurnoverClass+148, 
     WhiteTurnover4RBLTLTRT=WhiteTurnoverClass+149, 
     WhiteTurnover4RBLTLTRB=WhiteTurnoverClass+150, 
     WhiteTurnover4RBLTLTLB=WhiteTurnoverClass+151, 
     WhiteTurnover4RBLTRTLT=WhiteTurnoverClass+152, 
     WhiteTurnover4RBLTRTRT=WhiteTurnoverClass+153, 
     WhiteTurnover4RBLTRTRB=WhiteTurnoverClass+154, 
     WhiteTurnover4RBLTRTLB=WhiteTurnoverClass+155, 
     WhiteTurnover4RBLTRBLT=WhiteTurnoverClass+156, 
     WhiteTurnover4RBLTRBRT=WhiteTurnoverClass+157, 
     WhiteTurnover4RBLTRBRB=WhiteTurnoverClass+158, 
     WhiteTurnover4RBLTRBLB=WhiteTurnoverClass+159, 
     WhiteTurnover4RBLTLBLT=WhiteTurnoverClass+160, 
     WhiteTurnover4RBLTLBRT=WhiteTurnoverClass+161, 
     WhiteTurnover4RBLTLBRB=WhiteTurnoverClass+162, 
     WhiteTurnover4RBLTLBLB=WhiteTurnoverClass+163, 
     WhiteTurnover4RBRTLTLT=WhiteTurnoverClass+164, 
     WhiteTurnover4RBRTLTRT=WhiteTurnoverClass+165, 
     WhiteTurnover4RBRTLTRB=WhiteTurnoverClass+166, 
     WhiteTurnover4RBRTLTLB=WhiteTurnoverClass+167, 
     WhiteTurnover4RBRTRTLT=WhiteTurnoverClass+168, 
     WhiteTurnover4RBRTRTRT=WhiteTurnoverClass+169, 
     WhiteTurnover4RBRTRTRB=WhiteTurnoverClass+170, 
     WhiteTurnover4RBRTRTLB=WhiteTurnoverClass+171, 
     WhiteTurnover4RBRTRBLT=WhiteTurnoverClass+172, 
     WhiteTurnover4RBRTRBRT=WhiteTurnoverClass+173, 
     WhiteTurnover4RBRTRBRB=WhiteTurnoverClass+174, 
     WhiteTurnover4RBRTRBLB=WhiteTurnoverClass+175, 
     WhiteTurnover4RBRTLBLT=WhiteTurnoverClass+176, 
     WhiteTurnover4RBRTLBRT=WhiteTurnoverClass+177, 
     WhiteTurnover4RBRTLBRB=WhiteTurnoverClass+178, 
     WhiteTurnover4RBRTLBLB=WhiteTurnoverClass+179, 
     WhiteTurnover4RBRBLTLT=WhiteTurnoverClass+180, 
     WhiteTurnover4RBRBLTRT=WhiteTurnoverClass+181, 
     WhiteTurnover4RBRBLTRB=WhiteTurnoverClass+182, 
     WhiteTurnover4RBRBLTLB=WhiteTurnoverClass+183, 
     WhiteTurnover4RBRBRTLT=WhiteTurnoverClass+184, 
     WhiteTurnover4RBRBRTRT=WhiteTurnoverClass+185, 
     WhiteTurnover4RBRBRTRB=WhiteTurnoverClass+186, 
     WhiteTurnover4RBRBRTLB=WhiteTurnoverClass+187, 
     WhiteTurnover4RBRBRBLT=WhiteTurnoverClass+188, 
     WhiteTurnover4RBRBRBRT=WhiteTurnoverClass+189, 
     WhiteTurnover4RBRBRBRB=WhiteTurnoverClass+190, 
     WhiteTurnover4RBRBRBLB=WhiteTurnoverClass+191, 
     WhiteTurnover4RBRBLBLT=WhiteTurnoverClass+192, 
     WhiteTurnover4RBRBLBRT=WhiteTurnoverClass+193, 
     WhiteTurnover4RBRBLBRB=WhiteTurnoverClass+194, 
     WhiteTurnover4RBRBLBLB=WhiteTurnoverClass+195, 
     WhiteTurnover4RBLBLTLT=WhiteTurnoverClass+196, 
     WhiteTurnover4RBLBLTRT=WhiteTurnoverClass+197, 
     WhiteTurnover4RBLBLTRB=WhiteTurnoverClass+198, 
     WhiteTurnover4RBLBLTLB=WhiteTurnoverClass+199, 
     WhiteTurnover4RBLBRTLT=WhiteTurnoverClass+200, 
     WhiteTurnover4RBLBRTRT=WhiteTurnoverClass+201, 
     WhiteTurnover4RBLBRTRB=WhiteTurnoverClass+202, 
     WhiteTurnover4RBLBRTLB=WhiteTurnoverClass+203, 
     WhiteTurnover4RBLBRBLT=WhiteTurnoverClass+204, 
     WhiteTurnover4RBLBRBRT=WhiteTurnoverClass+205, 
     WhiteTurnover4RBLBRBRB=WhiteTurnoverClass+206, 
     WhiteTurnover4RBLBRBLB=WhiteTurnoverClass+207, 
     WhiteTurnover4RBLBLBLT=WhiteTurnoverClass+208, 
     WhiteTurnover4RBLBLBRT=WhiteTurnoverClass+209, 
     WhiteTurnover4RBLBLBRB=WhiteTurnoverClass+210, 
     WhiteTurnover4RBLBLBLB=WhiteTurnoverClass+211, 
     WhiteTurnover4LBLTLTLT=WhiteTurnoverClass+212, 
     WhiteTurnover4LBLTLTRT=WhiteTurnoverClass+213, 
     WhiteTurnover4LBLTLTRB=WhiteTurnoverClass+214, 
     WhiteTurnover4LBLTLTLB=WhiteTurnoverClass+215, 
     WhiteTurnover4LBLTRTLT=WhiteTurnoverClass+216, 
     WhiteTurnover4LBLTRTRT=WhiteTurnoverClass+217, 
     WhiteTurnover4LBLTRTRB=WhiteTurnoverClass+218, 
     WhiteTurnover4LBLTRTLB=WhiteTurnoverClass+219, 
     WhiteTurnover4LBLTRBLT=WhiteTurnoverClass+220, 
     WhiteTurnover4LBLTRBRT=WhiteTurnoverClass+221, 
     WhiteTurnover4LBLTRBRB=WhiteTurnoverClass+222, 
     WhiteTurnover4LBLTRBLB=WhiteTurnoverClass+223, 
     WhiteTurnover4LBLTLBLT=WhiteTurnoverClass+224, 
     WhiteTurnover4LBLTLBRT=WhiteTurnoverClass+225, 
     WhiteTurnover4LBLTLBRB=WhiteTurnoverClass+226, 
     WhiteTurnover4LBLTLBLB=WhiteTurnoverClass+227, 
     WhiteTurnover4LBRTLTLT=WhiteTurnoverClass+228, 
     WhiteTurnover4LBRTLTRT=WhiteTurnoverClass+229, 
     WhiteTurnover4LBRTLTRB=WhiteTurnoverClass+230, 
     WhiteTurnover4LBRTLTLB=WhiteTurnoverClass+231, 
     WhiteTurnover4LBRTRTLT=WhiteTurnoverClass+232, 
     WhiteTurnover4LBRTRTRT=WhiteTurnoverClass+233, 
     WhiteTurnover4LBRTRTRB=WhiteTurnoverClass+234, 
     WhiteTurnover4LBRTRTLB=WhiteTurnoverClass+235, 
     WhiteTurnover4LBRTRBLT=WhiteTurnoverClass+236, 
     WhiteTurnover4LBRTRBRT=WhiteTurnoverClass+237, 
     WhiteTurnover4LBRTRBRB=WhiteTurnoverClass+238, 
     WhiteTurnover4LBRTRBLB=WhiteTurnoverClass+239, 
     WhiteTurnover4LBRTLBLT=WhiteTurnoverClass+240, 
     WhiteTurnover4LBRTLBRT=WhiteTurnoverClass+241, 
     WhiteTurnover4LBRTLBRB=WhiteTurnoverClass+242, 
     WhiteTurnover4LBRTLBLB=WhiteTurnoverClass+243, 
     WhiteTurnover4LBRBLTLT=WhiteTurnoverClass+244, 
     WhiteTurnover4LBRBLTRT=WhiteTurnoverClass+245, 
     WhiteTurnover4LBRBLTRB=WhiteTurnoverClass+246, 
     WhiteTurnover4LBRBLTLB=WhiteTurnoverClass+247, 
     WhiteTurnover4LBRBRTLT=WhiteTurnoverClass+248, 
     WhiteTurnover4LBRBRTRT=WhiteTurnoverClass+249, 
     WhiteTurnover4LBRBRTRB=WhiteTurnoverClass+250, 
     WhiteTurnover4LBRBRTLB=WhiteTurnoverClass+251, 
     WhiteTurnover4LBRBRBLT=WhiteTurnoverClass+252, 
     WhiteTurnover4LBRBRBRT=WhiteTurnoverClass+253, 
     WhiteTurnover4LBRBRBRB=WhiteTurnoverClass+254, 
     WhiteTurnover4LBRBRBLB=WhiteTurnoverClass+255, 
     WhiteTurnover4LBRBLBLT=WhiteTurnoverClass+256, 
     WhiteTurnover4LBRBLBRT=WhiteTurnoverClass+257, 
     WhiteTurnover4LBRBLBRB=WhiteTurnoverClass+258, 
     WhiteTurnover4LBRBLBLB=WhiteTurnoverClass+259, 
     WhiteTurnover4LBLBLTLT=WhiteTurnoverClass+260, 
     WhiteTurnover4LBLBLTRT=WhiteTurnoverClass+261, 
     WhiteTurnover4LBLBLTRB=WhiteTurnoverClass+262, 
     WhiteTurnover4LBLBLTLB=WhiteTurnoverClass+263, 
     WhiteTurnover4LBLBRTLT=WhiteTurnoverClass+264, 
     WhiteTurnover4LBLBRTRT=WhiteTurnoverClass+265, 
     WhiteTurnover4LBLBRTRB=WhiteTurnoverClass+266, 
     WhiteTurnover4LBLBRTLB=WhiteTurnoverClass+267, 
     WhiteTurnover4LBLBRBLT=WhiteTurnoverClass+268, 
     WhiteTurnover4LBLBRBRT=WhiteTurnoverClass+269, 
     WhiteTurnover4LBLBRBRB=WhiteTurnoverClass+270, 
     WhiteTurnover4LBLBRBLB=WhiteTurnoverClass+271, 
     WhiteTurnover4LBLBLBLT=WhiteTurnoverClass+272, 
     WhiteTurnover4LBLBLBRT=WhiteTurnoverClass+273, 
     WhiteTurnover4LBLBLBRB=WhiteTurnoverClass+274, 

     /// <summary>
     /// WhiteTurnoverMax is 19275 and WhiteTurnover4LBLBLBLB is defined from it, so the last
     /// four-corner turnover and the maximum always stay equal.
     /// </summary>
     WhiteTurnoverMax=WhiteTurnoverClass+275,
     WhiteTurnover4LBLBLBLB= WhiteTurnoverMax,
     #endregion

     ///<summary>Roll from the top left corner to the right bottom corner</summary>
	  TurnoverClass = 20000, TurnoverLTToRB = TurnoverClass, 

	  ///<summary>Roll from the bottom left to the top right corner</summary>
	  TurnoverLBToRT = TurnoverClass + 1, 

	  ///<summary>Roll from the the top right to the bottom left corner</summary>
	  TurnoverRTToLB = TurnoverClass + 2, 

	  ///<summary>Roll from the the bottom right to the top left corner</summary>
	  TurnoverRBToLT = TurnoverClass + 3, 

	  TurnoverMax = TurnoverClass + 4, 

	  ///<summary>Replace the image horizontally to the left</summary>
	  ReplaceClass = 21000, ReplaceHORZLEFT = ReplaceClass, 

	  ///<summary>Replace the image horizontally to the right</summary>
	  ReplaceHORZRIGHT = ReplaceClass + 1, 

	  ///<summary>Replace the image vertically from the top</summary>
	  ReplaceVERTTOP = ReplaceClass + 2, 

	  ///<summary>Replace the image vertically from the bottom</summary>
	  ReplaceVERTBOTTOM = ReplaceClass + 3, 

	  /// <summary>
	  /// ReplaceMax is an alias of ReplaceVERTBOTTOM (21003), the last replace style.
	  /// </summary>
	  ReplaceMax = ReplaceVERTBOTTOM, 

	  ///<summary>Roll in a laser from the top left corner to the right bottom corner</summary>
	  LaserClass = 22000, LaserLTRB = LaserClass, 

     ///<summary>Roll in a laser from the bottom left corner to the right top corner</summary>
     LaserLBRT = LaserClass + 1, 

     /// <summary>
     /// LaserMax is an alias of LaserLBRT (22001). The laser family has only two members.
     /// </summary>
     LaserMax = LaserLBRT, 

     ///<summary>Fade between the images</summary>
     FadeClass = 24000, FadeNormal = FadeClass + 0, 

     ///<summary>Fade between two images and make them black and white.</summary>
     FadeBw = FadeClass + 1, 

     ///<summary>Fade between two images with a full trasition. The transition is made from the originale picture to black, then to the destination picture</summary>
     FadeColor = FadeClass + 2, 

     FadeMax = FadeClass + 3
   }
}
