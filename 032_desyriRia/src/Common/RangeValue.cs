/*
 * Keeps a value of any ordered type inside an inclusive range and raises ValueChanged only when an
 * accepted set really changes it. The derived class adds a step, a default value and a mode flag.
 * Its constructor sends the default through the range-checked setter, and switching the mode
 * raises the same event. All comparisons use Comparer<T>.Default, so T needs an ordering that
 * comparer can find.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    public class RangeValue<T>
    {
        public readonly T MinValue;
        public readonly T MaxValue;

        private T mValue;
        public event EventHandler<EventArgs<T>> ValueChanged;

        public RangeValue(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            // Starts at MinValue, so a new instance already holds a value inside the range.
            mValue = MinValue;
        }


        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs<T>(this.mValue));
        }

        public virtual T CurrentValue
        {
            get { return mValue; }
            set
            {
                // Both bounds are inclusive, and a value that is out of range or equal to the
                // current one is dropped silently, with no exception and no event. For example,
                // with range 0..10 holding 3, setting 11 or 3 does nothing, while setting 10
                // stores it and notifies.
                if (Comparer<T>.Default.Compare(value, MaxValue) <= 0 &&
                    Comparer<T>.Default.Compare(MinValue, value) <= 0 &&
                    Comparer<T>.Default.Compare(mValue, value) != 0)
                {
                    mValue = value;
                    OnValueChanged();
                }
            }
        }
    }

    public class RangeSDValue<T> : RangeValue<T>
    {
        public readonly T Step;
        public readonly T DefaultValue;
        public readonly ValueControl ValControl;

        private bool mAutomatic;

        public RangeSDValue(T minValue, T maxValue, T step, T defaultValue, ValueControl valControl)
            : base(minValue, maxValue)
        {
            Step = step;
            DefaultValue = defaultValue;
            // Goes through the checked setter, so a default outside the range leaves the value at
            // MinValue.
            this.CurrentValue = defaultValue;
            ValControl = valControl;
            mAutomatic = (ValControl == ValueControl.Automatic);
        }

        public bool Automatic
        {
            get { return mAutomatic; }
            set
            {
                // The flag can be switched only when both Automatic and Manual are set, so a
                // fixed mode stays fixed. A change raises ValueChanged with the unchanged
                // CurrentValue so listeners re-read the mode.
                if (((ValControl & (ValueControl.Automatic | ValueControl.Manual)) == (ValueControl.Automatic | ValueControl.Manual)) &&
                    value != mAutomatic)
                {
                    mAutomatic = value;
                    OnValueChanged();
                }
            }
        }
        [Flags]
        public enum ValueControl : int
        {
            None = 0,
            Automatic = 1,
            Manual = 2
        }
    }
}
