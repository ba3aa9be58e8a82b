/*
 * One entry in the waiting-area overview. Model carries the id that the overview uses when editing
 * or deleting, and Name is the displayed text with change notification. DoRefresh in
 * WartebereicheÜbersichtVM builds one of these per Wartezimmer record read.
 */
using System;
using Prism.Mvvm;
using de.syriria.VB.WartebereicheAnlegen.DataLayer;

namespace de.syriria.VB.WartebereicheAnlegen.ViewModel
{
    /// <summary>
    /// Einzelerne Items für einen Wartebereich
    /// </summary>
    public class WartebereichItemVM : BindableBase
    {
        #region Fields

        private String mName;

        #endregion


        #region Properties

        #region Model

        public WartebereichItemModel Model { get; set; }

        #endregion

        #region Viewmodel

        public String Name
        {
            get { return mName; }
            set { SetProperty(ref mName, value); }
        }

        #endregion

        #endregion
        

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="model"></param>
        public WartebereichItemVM(WartebereichItemModel model)
        {
            // The constructor does not set Name, so it stays null until the caller assigns it, as
            // DoRefresh does.
            Model = model;
        }
    }
}
