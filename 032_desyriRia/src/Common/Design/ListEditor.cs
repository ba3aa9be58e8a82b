using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using de.syriRia.Diagnostics;

namespace de.syriRia.Common.Design
{
    /// <summary>
    /// This Editor allows an Input defined by given list
    /// Values must be derived from the corresponding list
    /// in the settings file
    /// </summary>
    /// <typeparam name="T">Type of the values in the list</typeparam>
    public class ListOfValuesEditor<T>:UITypeEditor
    {

        /// <summary>
        /// Displays the UI for value selection.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc=null  ;
            string listName=null;
            if (value != null)
            {
                // A value of another type is rejected before any UI opens; null is allowed and
                // means no preselection.
                if (!(value is T))
                {
                    throw new ArgumentException(string.Format("Value must be of type {0}", typeof(T).Name), "value");
                }
            }

            if (provider != null)
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                ISettingsService settings = (ISettingsService)provider.GetService(typeof(ISettingsService));
                if (edSvc != null && context != null && settings != null)
                {
                    // The last ListOfValuesEditorAttribute wins; without one, listName stays null
                    // and is passed to GetInformation as is.
                    foreach (Attribute attr in context.PropertyDescriptor.Attributes)
                    {
                        if (attr is ListOfValuesEditorAttribute)
                        {
                            listName = (attr as ListOfValuesEditorAttribute).ListName;
                        }
                    }
                
                    // The settings entry must be enumerable; otherwise no drop-down is shown and
                    // the value returns unchanged.
                    System.Collections.IEnumerable list = settings.GetInformation(listName) as System.Collections.IEnumerable;
                     
                    if (list != null)
                    {
                        ListOfValueListBox lb = new ListOfValueListBox(edSvc);  //use a LisboBox
                        //fill the box with the available selections
                        int index = 0;
                        lb.SelectedIndex = -1;
                        // The foreach casts every element to T and throws InvalidCastException on
                        // any other type; items are shown by ToString.
                        foreach (T item in list)
                        {
                            lb.Items.Add(item.ToString());
                            if (item.Equals(value))
                            {
                                // Only the first matching element is preselected, so with
                                // duplicates the earliest wins.
                                if (lb.SelectedIndex < 0)
                                {
                                    lb.SelectedIndex = index;
                                }
                            }
                            index++;
                        }

                        // Use the lb.SelectedIndex value to return the real value
                        edSvc.DropDownControl(lb);
                        // The list is enumerated again to map the index back to the real item, so
                        // it must yield the same order both times. Example: picking the third
                        // entry returns the element at position 2.
                        index=0;
                        // With no selection the incoming value is returned.
                        if (lb.SelectedIndex >= 0)
                        {
                            foreach (T item in list)
                            {
                                if (index == lb.SelectedIndex)
                                {
                                    value = item;
                                    break;
                                }
                                index++;
                            }
                        }
                    }
                }
            }
            return value;
        }

        //Draws the value display in the Properties window.
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
  }


    /// <summary>
    /// Names the settings list whose values are offered by the ListOfValuesEditor
    /// </summary>
    public class ListOfValuesEditorAttribute : System.Attribute
    {
        private string mListName;

        public string ListName
        {
            get { return mListName; }
            set { mListName = value; }
        }	

        public ListOfValuesEditorAttribute(string listName)
        {
            ListName=listName;
        }
    }

    /// <summary>
    /// A listbox control we can drop down from a Properties window
    /// </summary>
    public class ListOfValueListBox: ListBox
    {
        IWindowsFormsEditorService mService;

        /// <summary>
        /// Listbox control for the PropertyGrid
        /// </summary>
        public ListOfValueListBox(IWindowsFormsEditorService service)
        {
            mService = service;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Any selection change closes the drop-down, so a single click commits the choice.
            mService.CloseDropDown(); //close after selection
        }
    }
}
