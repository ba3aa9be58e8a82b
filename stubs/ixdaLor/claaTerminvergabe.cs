// Stand-in for the front end's VB6 COM library ixdaLor: the class claaTerminvergabe (interop interfaces and a plain class
// for the coclass, so that `new claaTerminvergabe()` works). Its conversions work for real: objects of this library are
// written and read through their _IXML record; any other object (e.g. de.syriRia.Net.MVZPraxis) is filled late bound
// through its own FillFromXML(string), as a VB6 late-bound call would do. The ASCII switch of WandleObjectInXMLString is
// not applied: the text stays as it is.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ixdaLor
{
    [ComImport]
    [Guid("f799f06b-197d-4316-be24-412da8549b94")]
    public interface _claaTerminvergabe
    {
        [DispId(1610809400)]
        void WandleXMLStringInObject([MarshalAs(UnmanagedType.BStr)][In, Out] ref string sXML, [MarshalAs(UnmanagedType.Struct)][In, Out] ref object vObj);

        [DispId(1610809401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string WandleObjectInXMLString([MarshalAs(UnmanagedType.Struct)][In, Out] ref object vObj, [In, Out] ref bool blInsAsciiUmwandeln);

        [DispId(1610809402)]
        void CopyOrt([MarshalAs(UnmanagedType.Interface)][In, Out] ref clOrt ziel, [MarshalAs(UnmanagedType.Interface)][In, Out] ref clOrt quelle);
    }

    [ComImport]
    [Guid("aa939580-64c3-4167-976d-3dae212745a6")]
    [CoClass(typeof(claaTerminvergabeClass))]
    public interface claaTerminvergabe : _claaTerminvergabe
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ixdaLor.claaTerminvergabe")]
    public class claaTerminvergabeClass : claaTerminvergabe
    {
        public void WandleXMLStringInObject(ref string sXML, ref object vObj)
        {
            _IXML ziel = vObj as _IXML;
            if (ziel != null)
            {
                Array teile = sXML.Split(new string[] { "/>" }, StringSplitOptions.None);
                ziel.FuelleKlasse(ref teile);
                return;
            }
            MethodInfo fill = vObj.GetType().GetMethod("FillFromXML", new Type[] { typeof(string) });
            if (fill == null)
            {
                throw new ArgumentException("Objekt kann nicht aus XML gefüllt werden: " + vObj.GetType().FullName);
            }
            fill.Invoke(vObj, new object[] { sXML });
        }

        public string WandleObjectInXMLString(ref object vObj, ref bool blInsAsciiUmwandeln)
        {
            return ((_IXML)vObj).GibXML();
        }

        public void CopyOrt(ref clOrt ziel, ref clOrt quelle)
        {
            ziel.OrtId = quelle.OrtId;
            ziel.OrtName = quelle.OrtName;
            ziel.Postleitzahl = quelle.Postleitzahl;
            ziel.Vorwahl = quelle.Vorwahl;
            ziel.Land = quelle.Land;
            ziel.Staat = quelle.Staat;
        }
    }

    /// <summary>
    /// Reads the pieces of a record in order; the tag piece is skipped on creation.
    /// </summary>
    internal class XMLSatz
    {
        private readonly System.Collections.IEnumerator mTeile;

        public XMLSatz(Array teile)
        {
            mTeile = teile.GetEnumerator();
            mTeile.MoveNext();
        }

        public string Text()
        {
            return mTeile.MoveNext() ? (string)mTeile.Current : "";
        }

        public int Zahl()
        {
            string text = Text();
            return text == "" ? 0 : int.Parse(text);
        }

        public bool JaNein()
        {
            string text = Text();
            return text != "" && bool.Parse(text);
        }
    }
}
