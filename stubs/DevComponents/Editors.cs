// Stand-in for the DevComponents DotNetBar controls (namespaces DevComponents.Editors and
// DevComponents.Editors.DateTimeAdv): the integer and date/time inputs.
using System;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>An integer up-down box over the whole int range; ValueChanged comes from the base.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        public object ValueObject
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker
    {
    }
}
