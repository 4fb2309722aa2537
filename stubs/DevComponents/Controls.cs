// Stand-in for the DevComponents DotNetBar controls (namespace DevComponents.DotNetBar.Controls):
// each a thin subclass of the nearest Windows Forms control with only the members the program uses.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A panel with a caption: Text is drawn at the top, over the body in Style.BackColor.</summary>
    public class GroupPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int caption = Font.Height + 4;
            if (!Style.BackColor.IsEmpty)
                using (SolidBrush body = new SolidBrush(Style.BackColor))
                    e.Graphics.FillRectangle(body, 0, caption, Width, Height - caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), Style.TextColor.IsEmpty ? ForeColor : Style.TextColor);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>
    /// With CheckBoxStyle RadioButton it acts as a radio button among its radio-style siblings:
    /// checking it unchecks them, and a click never unchecks it.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            if (Checked && checkBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckBoxX && ((CheckBoxX)c).checkBoxStyle == eCheckBoxStyle.RadioButton)
                        ((CheckBoxX)c).Checked = false;
            base.OnCheckedChanged(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// A value matches an item whose value has the same text (a type id "2" matches the int 2), as a bound
        /// DataTable's Find converts the key on .NET; Mono compares with Equals and would clear the selection.
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                for (int i = 0; value != null && i < Items.Count; i++)
                    if (System.Convert.ToString(FilterItemOnProperty(Items[i], ValueMember)) == System.Convert.ToString(value))
                    {
                        SelectedIndex = i;
                        return;
                    }
                base.SelectedValue = value;
            }
        }
    }

    public class DataGridViewX : DataGridView
    {
    }

    public class Slider : TrackBar
    {
    }
}
