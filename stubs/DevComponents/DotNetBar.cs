// Stand-in for the DevComponents DotNetBar controls (namespace DevComponents.DotNetBar): buttons,
// labels, the style holder and the tab and ribbon controls, each a thin subclass of the nearest
// Windows Forms control with only the members the program uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { Magenta, OrangeWithBackground }
    public enum eDotNetBarStyle { Office2000 }
    public enum eColorSchemePart { PanelBackground2 }
    public enum eGradientType { Radial }
    public enum eStyleBorderType { Solid }
    public enum eCornerType { Rounded }
    public enum eStyleTextAlignment { Near, Center }
    public enum eCheckBoxStyle { CheckBox, RadioButton }

    /// <summary>
    /// Style values of a panel, label background or text box border. GroupPanel paints BackColor
    /// and TextColor; the other values are kept as set.
    /// </summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderLeftWidth { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public Color TextColor { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public string Class { get; set; }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
    }

    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public Color SingleLineColor { get; set; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>
    /// A row of tab headers over the panels they show. Tabs holds the TabItem headers; the panels
    /// are added to Controls and each is shown only while its TabItem is selected.
    /// </summary>
    public class TabControl : Panel
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel();

        public TabControl()
        {
            strip.Dock = DockStyle.Top;
            strip.Height = 30;
            Controls.Add(strip);
        }

        public ControlCollection Tabs
        {
            get { return strip.Controls; }
        }

        public TabItem SelectedTab
        {
            get
            {
                foreach (TabItem t in strip.Controls)
                    if (t.Checked)
                        return t;
                return null;
            }
            set { value.Checked = true; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The header row is docked first so it keeps the top edge above the filled panels.
            strip.SendToBack();
        }
    }

    /// <summary>
    /// A tab header. Clicking it selects it (unselecting its siblings) and then raises Click.
    /// </summary>
    public class TabItem : CheckBox
    {
        private Control attachedControl;

        public TabItem()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            AutoSize = true;
        }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                value.Visible = Checked;
            }
        }

        public bool IsSelected
        {
            get { return Checked; }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is TabItem)
                        ((TabItem)c).Checked = false;
            if (attachedControl != null)
                attachedControl.Visible = Checked;
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>The ribbon: a TabControl whose tabs are the RibbonTabItem sections.</summary>
    public class RibbonControl : TabControl
    {
    }

    /// <summary>A ribbon section; Checked is the selected section.</summary>
    public class RibbonTabItem : TabItem
    {
    }
}
