using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ObneNix
{
    /// <summary>
    /// An ErrorProvider that remembers which controls carry an error, so a form can ask whether any
    /// of its controls has one.
    /// </summary>
    public class SyreviaErrorProvider : ErrorProvider
    {
        private readonly HashSet<Control> ControlsWithErrors = new HashSet<Control>();

        public SyreviaErrorProvider(IContainer container) : base(container)
        {
        }

        /// <summary>
        /// An empty message clears the control's error.
        /// </summary>
        public new void SetError(Control control, string value)
        {
            base.SetError(control, value);
            if (string.IsNullOrEmpty(value))
            {
                ControlsWithErrors.Remove(control);
            }
            else
            {
                ControlsWithErrors.Add(control);
            }
        }

        public void ClearError(Control control)
        {
            SetError(control, string.Empty);
        }

        public bool HasError()
        {
            return ControlsWithErrors.Any();
        }

        public bool HasError(Control control)
        {
            return ControlsWithErrors.Contains(control);
        }
    }
}
