/*
 * Groups curve data keyed by an IccMeasurementSignatureType. It holds response arrays, XYZ
 * measurements per patch and Int32 measurement counts, each as an index property with a settable
 * count, plus Empty and ToString.
 */
using System;
using System.Runtime.InteropServices;
using RalteRex;

using Leadtools.ColorConversion;
using Leadtools;

namespace FendeVio
{
	// <summary>Interface IIccCurveStructure</summary>   
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("016500CA-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface IIccCurveStructure
	{
      /// <summary>
      /// Ctor takes only the measurement signature. The three collections are not passed to it, and
      /// each has its own settable count member.
      /// </summary>
      [DispId(1)]
      void Ctor(IccMeasurementSignatureType measurementSignature);

      [DispId(2)]
      IIccResponseArraysIndexProperty RespArrays { get; }

      [DispId(3)]
      IIccXyzNumberIndexProperty MeasurementOfPatch { get; }

      /// <summary>
      /// The count for MeasurementCount is named MeasurementCountLength, breaking the XCount
      /// pattern of the other two. Late-bound callers must use that name or DispId 10.
      /// </summary>
      [DispId(4)]
      IInt32IndexProperty MeasurementCount { get; }

      [DispId(5)]
      IccMeasurementSignatureType MeasurementSignature { get; set; }

      [DispId(6)]
      IccCurveStructure Empty { [DispId(6)]get; }

      [DispId(7)]
      string ToString();

      /// <summary>
      /// Index property for RespArrays
      /// </summary>
      [DispId(8)]
      int RespArraysCount { get; set; }

      /// <summary>
      /// Index property for MeasurementOfPatch
      /// </summary>
      [DispId(9)]
      int MeasurementOfPatchCount { get; set; }

      /// <summary>
      /// Index property for MeasurementCount
      /// </summary>
      [DispId(10)]
      int MeasurementCountLength { get; set; }
	}
}
