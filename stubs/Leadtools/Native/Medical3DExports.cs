// Stand-in for the toolkit's native export class Medical3DExports (Leadtools.Medical3D): DllImport declarations of the functions the
// decompiled Module1 forwarders of 007/009 call. The native library is not here, so each call fails at run time
// (DllNotFoundException), as expected. Pointers are declared void* (every typed pointer converts to it).
using System;
using System.Runtime.InteropServices;

namespace Leadtools.Medical3D
{
	public static unsafe class Medical3DExports
	{
		private const string Lib = "Medical3D";
		[DllImport(Lib)] public static extern void CalcCurrenctFirstLastImageIndex(void* a0, int a1, void* a2, void* a3, void* a4);
		[DllImport(Lib)] public static extern int ChangeAltBackBufferSize(void* a0, uint a1, uint a2);
		[DllImport(Lib)] public static extern void FindOrientationLetter(D3DXVECTOR3 a0, D3DXVECTOR3 a1, void* a2, void* a3);
		[DllImport(Lib)] public static extern int Handle3DActionMouseDown(void* a0, int a1, int a2, int a3, uint a4, int a5, uint a6);
		[DllImport(Lib)] public static extern int Handle3DActionMouseMove(void* a0, int a1, int a2, int a3, uint a4, int a5, uint a6);
		[DllImport(Lib)] public static extern int Handle3DActionMouseUp(void* a0, int a1, int a2, int a3, uint a4, int a5, uint a6);
		[DllImport(Lib)] public static extern int L_CloseMedical3DBitmap(void* a0, void* a1, uint a2, void* a3);
		[DllImport(Lib)] public static extern int L_Get3DObjectCount(void* a0);
		[DllImport(Lib)] public static extern int MapDerivImage(void* a0, int a1, D3DXVECTOR2 a2, D3DXVECTOR2 a3, float a4, void* a5);
		[DllImport(Lib)] public static extern int RenderAxialLinesImage(void* a0, int a1, D3DXVECTOR2 a2, D3DXVECTOR2 a3, uint a4, float a5, void* a6, void* a7, void* a8, int a9);
	}
}
