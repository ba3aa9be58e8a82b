/*
 * Turns a row object into a column's display value and an optional image. GetValue builds an
 * argument array and passes it to the Resolver when one is set, or else to the Formatter delegate.
 * The array holds a format string (or "{0}" when there is a single path and no format string)
 * followed by the property paths. The optional ValueMapping then post-processes any non-null
 * result. GetImage reads ImageBinding from the row and looks up the string form of that value in
 * Images, and ToString reports the bound type of the owner set through the constructor or the
 * explicit IColumnBinding property.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using de.syriRia.Common;

namespace de.syriRia.Common.Controls
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this binding's browsable properties as
    /// nested rows under the column.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColumnBinding: IColumnBinding
    {
        private string[] mPropertyPaths;
        private string[] mSortOrderPropertyPaths;
        private String mFormatString;
        private string mImageBinding;
        private ImageCollection mImages;

        private ValueMappingHandler mValueMapping;

        /// <summary>
        /// Starts as the text formatter, and the setter restores it on null, so GetValue can call
        /// Formatter without a null check.
        /// </summary>
        private Formatter mFormatter = DefaultFormatter.TextFormatter;
        /// <summary>
        /// When non-null, this takes precedence over Formatter in GetValue.
        /// </summary>
        private IResolver mResolver;

        /// <summary>
        /// Supplies the binding context that ToString reads; it stays null after the parameterless
        /// constructor until set through IColumnBinding.
        /// </summary>
        private IBindingContextServiceProvider mOwner;
        #region Constructors

        public ColumnBinding()
            : base()
        {
        }

        public ColumnBinding(IBindingContextServiceProvider owner)
            : base()
        {
            this.mOwner = owner;
        }

        #endregion
        /// <summary>
        /// Hidden from the property grid and never written by the designer serializer, so it must
        /// be assigned in code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual Formatter Formatter
        {
            get { return mFormatter; }
            set { mFormatter = value ?? DefaultFormatter.TextFormatter; }
        }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual IResolver Resolver
        {
            get { return mResolver; }
            set { mResolver = value; }
        }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual ValueMappingHandler ValueMapping
        {
            get { return mValueMapping; }
            set { mValueMapping = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public virtual ImageCollection Images
        {
            get { return mImages; }
            set { mImages = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public virtual string ImageBinding
        {
            get { return mImageBinding; }
            set { mImageBinding = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public virtual String FormatString
        {
            get { return mFormatString; }
            set { mFormatString = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public virtual String[] PropertyPaths
        {
            get { return mPropertyPaths; }
            set { mPropertyPaths = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public virtual String[] SortOrderPropertyPaths
        {
            get { return mSortOrderPropertyPaths; }
            set { mSortOrderPropertyPaths = value; }
        }

        /// <summary>
        /// Example: with PropertyPaths {"Name"} and no FormatString, the text path passes {"{0}",
        /// "Name"}. With {"First", "Last"} and FormatString "{0} {1}" it passes {"{0} {1}",
        /// "First", "Last"}. With two paths and no FormatString, only the paths are passed. If the
        /// text formatter is in use but there are no paths, nothing runs and the input object is
        /// returned unchanged.
        /// </summary>
        public virtual object GetValue(Object value)
        {
            bool bExecute = false;
            List<string> props = new List<string>();
            if (this.Resolver != null)
            {
                // The text path needs at least one property path; without one, bExecute stays
                // false.
                if (this.PropertyPaths != null && this.PropertyPaths.Length > 0 && this.Resolver.IsTextFormatter)
                {
                    if (!string.IsNullOrEmpty(this.FormatString))
                        props.Add(this.FormatString);
                    else if (this.PropertyPaths.Length == 1)
                        props.Add("{0}");
                    props.AddRange(this.PropertyPaths);
                    bExecute = true;
                }
                else if (!this.Resolver.IsTextFormatter)
                {
                    // A non-text resolver receives only the optional format string and works on
                    // the whole row object; PropertyPaths are not passed.
                    if (!string.IsNullOrEmpty(this.FormatString))
                        props.Add(this.FormatString);
                    bExecute = true;
                }
                if (bExecute)
                {
                    value = this.Resolver.Resolve(props.ToArray(), value);
                    // ValueMapping is skipped for null results, so the handler never receives
                    // null.
                    value = (value != null && this.ValueMapping != null) ? this.ValueMapping(value) : value;
                }
            }
            else
            {
                // This is a reference comparison, so a custom delegate that formats text the same
                // way still takes the second branch.
                if (this.PropertyPaths != null && this.PropertyPaths.Length > 0 && this.Formatter == DefaultFormatter.TextFormatter)
                {
                    if (!string.IsNullOrEmpty(this.FormatString))
                        props.Add(this.FormatString);
                    else if (this.PropertyPaths.Length == 1)
                        props.Add("{0}");
                    props.AddRange(this.PropertyPaths);
                    bExecute = true;
                }
                else if (this.Formatter != DefaultFormatter.TextFormatter)
                {
                    if (!string.IsNullOrEmpty(this.FormatString))
                        props.Add(this.FormatString);
                    bExecute = true;
                }
                if (bExecute)
                {
                    value = this.Formatter(props.ToArray(), value);
                    value = (value != null && this.ValueMapping != null) ? this.ValueMapping(value) : value;
                }
            }
            return value;
        }

        /// <summary>
        /// Returns null when the image binding resolves to null, when Images is unset, or when no
        /// key matches the value's ToString. For example, a property value of 2 looks up the key
        /// "2".
        /// </summary>
        public virtual ImageObject GetImage(object value)
        {
            ImageObject imageObject = null;
            object bindingValue = ReflectionsDataGetter.ResolveSingleBinding(this.ImageBinding, value);
            if (bindingValue != null)
            {
                string bindingValueString = bindingValue.ToString();
                if (this.Images != null && this.Images.ContainsKey(bindingValueString))
                {
                    imageObject = this.Images[bindingValueString];
                }
            }
            return imageObject;
        }

        public override string ToString()
        {
            if (this.mOwner == null ||
                this.mOwner.BindingContext == null ||
                this.mOwner.BindingContext.BoundType == null)
                return "<unbound>";
            // Example: type Person with paths {"First", "Last"} gives "Person.First;Last". With no
            // paths the string ends in a dot, which TrimEnd removes, leaving "Person".
            string value = this.mOwner.BindingContext.BoundType.Name + "." + string.Join(";", this.PropertyPaths ?? new string[0]);
            return value.TrimEnd('.');
        }

        /// <summary>
        /// Lets an owner be attached after construction; it is reachable only through the
        /// IColumnBinding interface.
        /// </summary>
        IBindingContextServiceProvider IColumnBinding.BindingContextServiceProvider
        {
            get { return this.mOwner; }
            set { this.mOwner = value; }
        }
    }
}  
