/*
 * Generic delegate shapes reused across the code. Handler returns R from zero to four arguments,
 * and BoolHandler returns Boolean from one or two. VoidHandler returns nothing from one to three
 * arguments. BoolVoidHandler and VoidVoidHandler are the parameterless Boolean and void forms.
 */
using System;

namespace de.syriRia.Common
{
	public delegate R Handler<R, T>(T arg1);
	public delegate R Handler<R, T1,  T2>(T1 arg1, T2 arg2);
    public delegate R Handler<R, T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
    public delegate R Handler<R, T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

	public delegate Boolean BoolHandler<T>(T arg1);
	public delegate Boolean BoolHandler<T1, T2>(T1 arg1, T2 arg2);

	public delegate Boolean BoolVoidHandler();

	public delegate R Handler<R>();

	/// <summary>
	/// Generic delegates without a return value.
	/// </summary>
	public delegate void VoidHandler<T>(T arg1);
	public delegate void VoidHandler<T1, T2>(T1 arg1, T2 arg2);
	public delegate void VoidHandler<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

	public delegate void VoidVoidHandler();



}
