/*
 * Two small value holders. Pair carries two mutable values that start as default(T1) and
 * default(T2). IdNamePair pairs an int id with a name and shows one or the other through ToString.
 */
using System;

namespace de.syriRia.Common
{
    /// <summary>
    /// Binary serialization of a Pair also needs T1 and T2 to be serializable.
    /// </summary>
    [Serializable()]
    public class Pair<T1, T2>
    {
        private T1 mValue1 = default(T1);
        private T2 mValue2 = default(T2);

        public Pair()
        {}

        public Pair(T1 value1, T2 value2)
        {
            this.mValue1 = value1;
            this.mValue2 = value2;            
        }

        public T1 Value1
        {
            get { return this.mValue1; }
            set { this.mValue1 = value; }
        }

        public T2 Value2
        {
            get { return this.mValue2; }
            set { this.mValue2 = value; }
        }
    }

  public class IdNamePair
  {
    private bool mIdToString;
    private int mId;
    private string mName;

    public bool IdToString
    {
      get { return this.mIdToString; }
      set { this.mIdToString = value; }
    }
    public int Id
    {
      get { return this.mId; }
      set { this.mId = value; }
    }
    public string Name
    {
      get { return this.mName; }
      set { this.mName = value; }
    }

    public IdNamePair(int id, string name, bool idToString)
    {
      this.Id = id;
      this.Name = name;
      this.IdToString = idToString;
    }

    public IdNamePair(int id, string name) : this(id,name,false)
    {      
    }

    /// <summary>
    /// Example: (5, "Red", true) gives "5"; with the flag false it gives "Red", or null if Name is
    /// null.
    /// </summary>
    public override string ToString()
    {
      if (!this.IdToString)
        return (this.Name);
      return (this.Id.ToString());            
    }
  }
}
