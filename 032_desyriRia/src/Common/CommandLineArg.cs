/*
 * Holds one command-line argument as a name and a string value, with typed views that parse the
 * stored text on every read and format it on every write. ValueNeeded tells whether an argument
 * expects a value after it, and CommandLineArgNoVal overrides it to false for plain switches.
 */
namespace de.syriRia.Common
{
    public class CommandLineArg
    {
        private string mName = string.Empty;

        private string mValue = string.Empty;

        public CommandLineArg()
        { }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        /// <summary>
        /// Parses on every read, so the default empty value or non-numeric text throws; parsing and
        /// ToString both use the current culture.
        /// </summary>
        public int AsInt
        {
            get
            {
                return int.Parse(mValue);
            }
            set
            {
                mValue = value.ToString();
            }
        }

        /// <summary>
        /// Reading and writing both use the current culture, so text like "1.5" may not parse where
        /// the comma is the decimal separator.
        /// </summary>
        public float AsFloat
        {
            get
            {
                return float.Parse(mValue);
            }
            set
            {
                mValue = value.ToString();
            }
        }

        /// <summary>
        /// bool.Parse accepts only "True" or "False" (case-insensitive); anything else, including
        /// the empty default, throws.
        /// </summary>
        public bool AsBool
        {
            get
            {
                return bool.Parse(mValue);
            }
            set
            {
                mValue = value.ToString();
            }
        }

        /// <summary>
        /// A value is present only when it is neither null nor empty; whitespace counts as present.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return !string.IsNullOrEmpty(mValue);
            }
        }

        public virtual bool ValueNeeded
        { 
            get { return true; }
        }
    }

    public class CommandLineArgNoVal : CommandLineArg
    {
        public override bool ValueNeeded
        {
            get
            {
                return false;
            }
        }
    }
}
