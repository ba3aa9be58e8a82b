/*
 * Presents a chosen subset of an object's properties through ICustomTypeDescriptor, so code that
 * asks TypeDescriptor for properties sees only the listed names. Property queries are filtered
 * against the name list. Every other descriptor call is forwarded to TypeDescriptor for the
 * wrapped object, with custom type descriptors turned off. GetPropertyOwner returns the wrapped
 * object, so reads and writes through the returned descriptors act on it, not on the proxy.
 */
using System;
using System.ComponentModel;

namespace de.syriRia.Common
{
    /// <summary>
    /// Ein benutzerdefinierter Filter
    /// </summary>
    public class PropertiesFilterProxy : ICustomTypeDescriptor
    {
        #region private Felder

        [NonSerialized]
        private System.Collections.Generic.List<string> mProperties;

        [NonSerialized]
        private object mObject;

        #endregion

        #region constructor

        /// <summary>
        /// The name list is copied and kept when Object is later swapped. Calling with no names
        /// hides every property.
        /// </summary>
        public PropertiesFilterProxy(object obj, params string[] properties)
        {
            Object = obj;
            mProperties = new System.Collections.Generic.List<string>(properties);
        }

        #endregion

        #region Properties


        public object Object
        {
            get
            {
                return mObject;
            }
            set
            {
                mObject = value;
            }
        }

        #endregion

        #region Implementierungen für ICustomTypeDescriptor

        /// <summary>
        /// The returned descriptors belong to the wrapped object, so this owner is what they get
        /// and set values on.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return Object;
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            // The true argument describes the wrapped object from its type metadata and skips any
            // custom descriptor it implements.
            return TypeDescriptor.GetAttributes(Object, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(Object, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(null);
        }

        /// <summary>
        /// Filtering keeps the order of the original collection. Names are matched case-sensitively
        /// with List.Contains, and a listed name with no matching property is simply absent.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection descriptors     = new PropertyDescriptorCollection(null);
            PropertyDescriptorCollection originalProps   = null;

            if (attributes != null)
            {
                originalProps = TypeDescriptor.GetProperties(Object, attributes, true);
            }
            else
            {
                originalProps = TypeDescriptor.GetProperties(Object, true);
            }

            foreach (PropertyDescriptor prop in originalProps)
            {
                // Only listed names pass. For example, with the list {"Name"}, an object that has
                // Name and Size yields just Name.
                if ((mProperties == null) || mProperties.Contains(prop.Name))
                {
                    descriptors.Add(prop);
                }
            }

            return descriptors;
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(Object, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(Object, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(Object, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(Object, true);
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(Object, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(Object, attributes, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(Object, true);
        }

        #endregion
    }
}
