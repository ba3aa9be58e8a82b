/*
 * Document info backed by one IMdDocument: the UID and instance number are read through it, the
 * internal ids are plain settable values, and Owners starts as an empty list per instance. Dispose
 * drops the owner list and disposes the wrapped document.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common.Interfaces
{
    public class DefaultDocumentInfo : IDocumentInfo
    {
        private IList<IDocument> mOwners = new List<IDocument>();
       
    
        #region [ Construction ]
        /// <summary>
        /// Leaves MdDocument null, so reading SOPInstanceUID or InstanceNumber on such an instance
        /// throws NullReferenceException.
        /// </summary>
        protected DefaultDocumentInfo()
            :base()
        {
        }

        public DefaultDocumentInfo(IMdDocument document)
        {
            this.MdDocument = document;
        }
        #endregion


        #region [ DIDocument ]

        public IList<IDocument> Owners
        {
            get { return mOwners; }
            private set { mOwners = value; }
        }

        public IMdDocument MdDocument
        {
            get;
            private set;
        }

        public string SOPInstanceUID { get { return MdDocument.SOPInstanceUID; } }

        /// <summary>
        /// A missing instance number reads as 0.
        /// </summary>
        public int InstanceNumber { get { return MdDocument.InstanceNumber.GetValueOrDefault(); } }
        public int InterneId { get; set; }
         public int InterneSerieId { get; set; }
        public int InterneSerieVorgangId { get; set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (this.Owners != null)
            {               
                this.Owners = null;
            }
            if (MdDocument!=null)
            {
                MdDocument.Dispose();
            }
        }

        #endregion

        public object Clone_CopyImageSettings()
        {
            // MemberwiseClone copies references, so the clone shares the original's Owners list
            // and only MdDocument is replaced; a null MdDocument makes this throw.
            DefaultDocumentInfo cpy = MemberwiseClone() as DefaultDocumentInfo;
            cpy.MdDocument = cpy.MdDocument.Clone_ImageSettings();
            return cpy;
        }
    }
}
