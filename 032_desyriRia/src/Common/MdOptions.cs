/*
 * Wraps an MdModule and exposes it as a sequence of MdOptionDependency values by iterating the
 * module itself, so the module has to be enumerable over that type.
 */
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class MdOptions : IEnumerable<MdOptionDependency>
    {
        private MdModule mModule;
        public MdModule Module
        {
            get { return mModule; }
            private set { mModule = value; }
        }
        public MdOptions(MdModule module)
        {
            this.Module = module;
        }

        #region IEnumerable<MdOptionDependency> Members

        /// <summary>
        /// Lazy iterator: the module is read only when enumeration starts, and again on each new
        /// enumeration, so later changes to the module show up; a null Module throws on the first
        /// MoveNext.
        /// </summary>
        public IEnumerator<MdOptionDependency> GetEnumerator()
        {
            foreach (MdOptionDependency dependency in Module)
            {
                yield return dependency;
            }
        }

        #endregion

        #region Base Implementation

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion
    }
}
