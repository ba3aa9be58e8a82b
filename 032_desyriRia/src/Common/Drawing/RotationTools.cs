/*
 * Helpers that compute with System.Drawing RotateFlipType values, each describing a clockwise turn
 * followed by an optional mirror. One method returns the transform that undoes a given one, one
 * also swaps horizontal and vertical mirroring, and one composes two transforms applied in
 * sequence into a single value. All three are lookup tables written as switch statements over the
 * eight distinct enum values; names such as RotateNoneFlipY share a value with a listed case
 * (Rotate180FlipX), so they are covered too. Undefined numeric values fall through to
 * RotateNoneFlipNone, except that CombineRotations returns rot2 unchanged when rot1 is
 * RotateNoneFlipNone.
 */
using System.Drawing;


namespace de.syriRia.Common.Drawing
{
	/// <summary>
	/// Static Tools for working with RotationType
	/// </summary>
	public static class RotationTools
	{
		/// <summary>
		/// Return rotation Flip type to flip and rotate to none and NoFlip
		/// </summary>
        /// <param name="rot"></param>
        /// <returns>RotateNoneFlipNone or one of Rotate90FlipNone, RotateNoneFlipNone, Rotate270FlipNone</returns>
		public static RotateFlipType RotateToNoneFlipNone( RotateFlipType rot )
		{
			// The result undoes rot: combining rot with it in CombineRotations gives
			// RotateNoneFlipNone. Mirrors and the 180° turn undo themselves and map to themselves;
			// only the quarter turns swap. Example: Rotate90FlipNone maps to Rotate270FlipNone,
			// and CombineRotations(Rotate90FlipNone, Rotate270FlipNone) reaches the case returning
			// RotateNoneFlipNone.
			RotateFlipType result = RotateFlipType.RotateNoneFlipNone;

			switch( rot )
			{
				case RotateFlipType.RotateNoneFlipNone:
					result = RotateFlipType.RotateNoneFlipNone;
					break;
				// RotateNoneFlipX is a horizontal mirror; applying it again restores the image, so
				// it maps to itself.
				case RotateFlipType.RotateNoneFlipX:
					result = RotateFlipType.RotateNoneFlipX;
					break;
				// Rotate180FlipX has the same value as RotateNoneFlipY, a vertical mirror, and is
				// likewise its own inverse.
				case RotateFlipType.Rotate180FlipX:
					result = RotateFlipType.Rotate180FlipX;
					break;
				case RotateFlipType.Rotate180FlipNone:
					result = RotateFlipType.Rotate180FlipNone;
					break;
				// A clockwise quarter turn is undone by three more, so 90 maps to 270 here and 270
				// maps to 90 at the end.
				case RotateFlipType.Rotate90FlipNone:
					result = RotateFlipType.Rotate270FlipNone;
					break;
				// Rotate90FlipX and Rotate270FlipX are each a mirror about a diagonal, so each is
				// its own inverse.
				case RotateFlipType.Rotate90FlipX:
					result = RotateFlipType.Rotate90FlipX;
					break;
				case RotateFlipType.Rotate270FlipX:
					result = RotateFlipType.Rotate270FlipX;
					break;
				case RotateFlipType.Rotate270FlipNone:
					result = RotateFlipType.Rotate90FlipNone;
					break;
			}

			return result;
		}

		/// <summary>
		/// Return rotation flip type with oriantation of picture is changed (Left->Rigt, Top->Bottom)
		/// </summary>
		/// <param name="rot"></param>
		/// <returns></returns>
		public static RotateFlipType ChangeRotationOrientationAndFlip(RotateFlipType rot)
		{
			// Same table as RotateToNoneFlipNone, except that the horizontal and vertical mirrors
			// trade places: RotateNoneFlipX becomes Rotate180FlipX (RotateNoneFlipY), and the
			// reverse. Quarter turns still reverse, while the 180° turn and both diagonal mirrors
			// are kept. Example: Rotate90FlipNone returns Rotate270FlipNone.
			RotateFlipType result = RotateFlipType.RotateNoneFlipNone;
			switch (rot)
			{
				case RotateFlipType.RotateNoneFlipNone:
					result = RotateFlipType.RotateNoneFlipNone;
					break;
				case RotateFlipType.RotateNoneFlipX:
					result = RotateFlipType.Rotate180FlipX;
					break;
				case RotateFlipType.Rotate180FlipX:
					result = RotateFlipType.RotateNoneFlipX;
					break;
				case RotateFlipType.Rotate180FlipNone:
					result = RotateFlipType.Rotate180FlipNone;
					break;
				case RotateFlipType.Rotate90FlipNone:
					result = RotateFlipType.Rotate270FlipNone;
					break;
				case RotateFlipType.Rotate90FlipX:
					result = RotateFlipType.Rotate90FlipX;
					break;
				case RotateFlipType.Rotate270FlipX:
					result = RotateFlipType.Rotate270FlipX;
					break;
				case RotateFlipType.Rotate270FlipNone:
					result = RotateFlipType.Rotate90FlipNone;
					break;
			}

			return result;
		}


        /// <summary>
        /// Combine Flip and Rotation.
        /// </summary>
        /// <param name="rot1">Flipping</param>
        /// <param name="rot2">After turning</param>
        /// <returns>Combined</returns>
         public static RotateFlipType CombineRotations( RotateFlipType rot1, 
                                                        RotateFlipType rot2 )
         {
            // Sehr umst‰ndlich, aber wichtig ! -> das h‰ngt von Reihenfolge Flip/Rotate ab
            RotateFlipType results = RotateFlipType.RotateNoneFlipNone;
            // The result is one value equal to applying rot1 first and rot2 after it, written in
            // the enum's turn-then-mirror form, with angles in clockwise degrees modulo 360. When
            // rot1 has no mirror, the turns add and rot2's mirror carries over. When rot1 mirrors,
            // a later turn acts reversed, so the angle becomes rot1's minus rot2's, and a mirror
            // in rot2 cancels rot1's. Order matters: (RotateNoneFlipX, Rotate90FlipNone) gives
            // Rotate270FlipX, while (Rotate90FlipNone, RotateNoneFlipX) gives Rotate90FlipX.
            switch( rot1 )
            {
                // With the identity first, the result is just rot2, whatever its value.
                case RotateFlipType.RotateNoneFlipNone:
                    results = rot2;
                    break;
                // Angle 0 minus rot2's angle, so 90 becomes 270 and 180 stays 180; a mirror in
                // rot2 cancels this one. Example: rot2 = Rotate90FlipX gives Rotate270FlipNone.
                case RotateFlipType.RotateNoneFlipX:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                    }
                    break;       
                // This is 180° then a mirror, so the angle is 180 minus rot2's. Example: rot2 =
                // Rotate270FlipX gives -90, i.e. 270, and the mirrors cancel: Rotate270FlipNone.
                case RotateFlipType.Rotate180FlipX:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                    }
                    break;
                // A plain 180° turn adds 180 and keeps rot2's mirror; for example, Rotate90FlipX
                // becomes Rotate270FlipX.
                case RotateFlipType.Rotate180FlipNone:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                    }
                    break;
                // A quarter turn adds 90 and keeps rot2's mirror. Rot2 = Rotate270FlipX gives 360,
                // i.e. RotateNoneFlipX, and Rotate270FlipNone returns to RotateNoneFlipNone.
                case RotateFlipType.Rotate90FlipNone:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                    }
                    break;  
                // Mirrored, with angle 90 minus rot2's. Rot2 = Rotate270FlipNone gives -180, i.e.
                // 180, and the mirror stays, so the result is Rotate180FlipX.
                case RotateFlipType.Rotate90FlipX:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                    }
                    break;  
                // Mirrored, with angle 270 minus rot2's. Rot2 = Rotate180FlipNone gives 90 with
                // the mirror, i.e. Rotate90FlipX; combining with itself cancels completely.
                case RotateFlipType.Rotate270FlipX:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                    }
                    break;
                // Adds 270 and keeps rot2's mirror. Rot2 = Rotate90FlipNone wraps 360 to
                // RotateNoneFlipNone, and Rotate180FlipX gives 450, i.e. Rotate90FlipX.
                case RotateFlipType.Rotate270FlipNone:
                    switch( rot2 )
                    {
                        case RotateFlipType.RotateNoneFlipNone:
                            results = RotateFlipType.Rotate270FlipNone;
                            break;
                        case RotateFlipType.RotateNoneFlipX:
                            results = RotateFlipType.Rotate270FlipX;
                            break;
                        case RotateFlipType.Rotate180FlipX:
                            results = RotateFlipType.Rotate90FlipX;
                            break;
                        case RotateFlipType.Rotate180FlipNone:
                            results = RotateFlipType.Rotate90FlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipNone:
                            results = RotateFlipType.RotateNoneFlipNone;
                            break;
                        case RotateFlipType.Rotate90FlipX:
                            results = RotateFlipType.RotateNoneFlipX;
                            break;
                        case RotateFlipType.Rotate270FlipX:
                            results = RotateFlipType.Rotate180FlipX;
                            break;
                        case RotateFlipType.Rotate270FlipNone:
                            results = RotateFlipType.Rotate180FlipNone;
                            break;
                    }
                    break;
            }
            return results;
		}


	}
}
