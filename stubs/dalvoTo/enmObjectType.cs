// Stand-in for the front end's VB6 COM library dalvoTo: interop declaration taken from 030_de/src/dalvoTo/enmObjectType.cs (left out of 030's build), completed here.
using System;
using System.Runtime.InteropServices;

namespace dalvoTo
{
	/// <summary>
	/// Values count from zero in kernel order; inserting an entry would shift all later ones.
	/// </summary>
	[Guid("CC087F05-F7F2-4A41-BA13-E8F0F6C79FC1")]
	public enum enmObjectType
	{
		eOT_Person,
		eOT_Raum,
		eOT_Geraet,
		eOT_Methode,
		eOT_Praxis,
		eOT_Plan,
		eOT_JoinRaumGeraet,
		eOT_JoinMethodeGeraet,
		eOT_JoinMethodePerson,
		eOT_JoinMakro,
		eOT_KombiMethode,
		eOT_DialyseSchichtFuerPerson,
		eOT_PersonMethoden
	}
}
