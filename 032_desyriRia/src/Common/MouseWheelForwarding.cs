/*
 * Keeps a static map from form window handles, cast to int, to forms, and installs a
 * MouseWheelMessageFilter that reads the same map to decide which wheel messages to redirect.
 * Enable must run before any filtering happens. Registered forms leave the map on DropForm or when
 * they close. Every access locks the map object, which the filter also locks.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace de.syriRia.Common
{
    /// <summary>
    /// Summary description for MouseWheelForwarding.
    /// </summary>
    public class MouseWheelForwarding
    {
        static SortedList mForms = new SortedList();
        static MouseWheelMessageFilter mFilter;
        public static void Enable()
        {
            mFilter = new MouseWheelMessageFilter(mForms);
            Application.AddMessageFilter(mFilter);
        }

        /// <summary>
        /// Removes only the filter from the latest Enable; registered forms stay in the map.
        /// </summary>
        public static void Disable()
        {
            if( mFilter != null)
            {
                Application.RemoveMessageFilter(mFilter);
            }
        }

        /// <summary>
        /// A handle already in the map throws ArgumentException, so each form can be registered
        /// only once at a time.
        /// </summary>
        public static void RegisterForm(Form form)
        {
            lock(mForms)
            {
                if(mForms.ContainsKey((int)form.Handle))
                {
                    throw new ArgumentException("Form already in list.");
                }
                mForms.Add((int)form.Handle, form);
                form.Closed += new EventHandler(form_Closed);
            }
        }    

        public static void DropForm(Form form)
        {
            lock(mForms)
            {
                if(!mForms.ContainsKey((int) form.Handle))
                {
                    throw new ArgumentException("Form not in list.");
                }
                form.Closed -= new EventHandler(form_Closed);
                mForms.Remove((int) form.Handle);
            }
        }

        /// <summary>
        /// Removes the form only if it is still present, so a later DropForm for it throws.
        /// </summary>
        private static void form_Closed(object sender, EventArgs e)
        {
            Form form = sender as Form;
            lock(mForms)
            {
                if(mForms.ContainsKey(form.Handle.ToInt32()))
                {
                    mForms.Remove(form.Handle.ToInt32());
                }
            }
        }
    }
}
