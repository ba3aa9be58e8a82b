/*
 * Identifies a control on a form by name as an RCTask.
 */
namespace de.syriRia.Common
{
    public class RCControlClickTask : RCTask
    {
        public RCControlClickTask(string formName, string controlName)
            : base(formName, controlName)
        {
        }
    }
}
