using de.syriRia.Settings;

namespace de.syriRia.PatListClient
{
	/// <summary>
	/// Parses one serialized line into a PatlistPatient and hands back its PatId as the list id.
	/// </summary>
	public class PatientGetter : IDBObjectDeserializer
	{
		/// <summary>
		/// lässt instate xmlserializer verwenden, da das Objekt neuerdings ein
		/// DataSet enthält, welches sich nicht serialisieren lässt
		/// </summary>
		/// <param name="line"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public object Deserialize(string line, out int id)
		{
			PatlistPatient selectedItem = PatlistPatient.Deserialize(line); 
			id = selectedItem.PatId;
			return selectedItem;
		}
	}
}
