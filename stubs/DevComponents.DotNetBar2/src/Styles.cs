// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// The style objects only keep what the designer code sets: the stand-in draws with the plain
// Windows Forms look, so these are plain properties.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Look of an element (label background, text box border, tree node, group panel).</summary>
    public class ElementStyle : Component
    {
        public string Class { get; set; } = "";
        public string Name { get; set; }
        public string Description { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
    }

    /// <summary>A colour given directly or by a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of a PanelEx, PanelDockContainer or TabControlPanel.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
    }

    /// <summary>One stop of a background gradient.</summary>
    public class BackgroundColorBlend
    {
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    public class BackgroundColorBlendCollection : Collection<BackgroundColorBlend>
    {
        public void AddRange(BackgroundColorBlend[] blends)
        {
            foreach (var b in blends) Add(b);
        }
    }

    /// <summary>Colours of a bar or tab strip.</summary>
    public class ColorScheme
    {
        public Color BarBackground { get; set; }
        public Color BarBackground2 { get; set; }
        public Color BarCaptionBackground { get; set; }
        public Color BarCaptionInactiveBackground { get; set; }
        public Color BarStripeColor { get; set; }
        public Color ItemExpandedBackground { get; set; }
        public Color MenuSide { get; set; }
        public Color MenuUnusedSide { get; set; }
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }
}
