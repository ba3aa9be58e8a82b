// Stand-in for Infragistics.Win.UltraWinDataSource: a component holding one band of named columns.
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; private set; }
    }

    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public void AddRange(object[] columns)
        {
            foreach (object c in columns) Add((UltraDataColumn)c);
        }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection mColumns = new UltraDataColumnsCollection();
        public UltraDataColumnsCollection Columns { get { return mColumns; } }
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand mBand = new UltraDataBand();
        public UltraDataSource() { }
        public UltraDataSource(IContainer container) { if (container != null) container.Add(this); }
        public UltraDataBand Band { get { return mBand; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
