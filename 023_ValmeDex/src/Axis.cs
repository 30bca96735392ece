// ValmeDex layer on ZedGraph 5.2.1: the fork's axes. Each wraps one ZedGraph axis (the pane keeps drawing it) and
// carries the fork's members: axis name, curve colour, fork axis type, a title with unit members and a scale with
// the unit magnitude (plotted value = value in the axis unit * UnitMag; labels show the value in the axis unit).
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Z = ZedGraph;

namespace ValmeDex
{
    public abstract class Axis
    {
        private static readonly ConditionalWeakTable<Z.Axis, Axis> _map = new ConditionalWeakTable<Z.Axis, Axis>();

        internal readonly Z.Axis Inner;
        private readonly Scale _scale;
        private AxisType _type = AxisType.Linear;

        protected Axis(Z.Axis axis)
        {
            Inner = axis;
            _scale = new Scale(this);
            axis.Title = new AxisLabel(axis.Title);
            // the labels are divided by UnitMag, so ZedGraph's own power-of-ten magnitude is not shown in the title
            axis.Title.IsOmitMag = true;
            axis.ScaleFormatEvent += FormatScaleLabel;
            _map.Add(axis, this);
        }

        /// <summary>The fork axis of a ZedGraph axis of the pane, made on first use.</summary>
        internal static Axis From(Z.Axis axis)
        {
            if (axis == null)
                return null;
            Axis a;
            if (_map.TryGetValue(axis, out a))
                return a;
            if (axis is Z.Y2Axis)
                return new Y2Axis((Z.Y2Axis)axis);
            if (axis is Z.YAxis)
                return new YAxis((Z.YAxis)axis);
            if (axis is Z.XAxis)
                return new XAxis((Z.XAxis)axis);
            throw new NotSupportedException(axis.GetType().Name);
        }

        /// <summary>Name the curve view gives the axis: "X", "Y1".."Y4".</summary>
        public string AxisName { get; set; } = string.Empty;

        /// <summary>Colour of the curves on this axis (the axis itself may be coloured apart).</summary>
        public Color LineColor { get; set; }

        public Color Color { get { return Inner.Color; } set { Inner.Color = value; } }
        public bool IsVisible { get { return Inner.IsVisible; } set { Inner.IsVisible = value; } }
        public Z.MajorGrid MajorGrid { get { return Inner.MajorGrid; } }
        public Z.MinorGrid MinorGrid { get { return Inner.MinorGrid; } }
        public AxisLabel Title { get { return (AxisLabel)Inner.Title; } }
        public Scale Scale { get { return _scale; } }

        public AxisType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                Inner.Type = value == AxisType.Log ? global::ZedGraph.AxisType.Log : global::ZedGraph.AxisType.Linear;
            }
        }

        private string FormatScaleLabel(Z.GraphPane pane, Z.Axis axis, double val, int index)
        {
            double mag = _scale.UnitMag;
            if (mag == 0 || double.IsNaN(mag))
                mag = 1;
            double step = Math.Abs(axis.Scale.MajorStep / mag);
            int digits = 0;
            if (step > 0 && !double.IsInfinity(step))
                digits = Math.Max(0, Math.Min(8, (int)Math.Ceiling(-Math.Log10(step) - 1e-9)));
            if (_type == AxisType.Log)
                return (val / mag).ToString("G6");
            return (val / mag).ToString("F" + digits);
        }
    }

    public class XAxis : Axis
    {
        internal XAxis(Z.XAxis axis) : base(axis)
        {
        }
    }

    public class YAxis : Axis
    {
        public YAxis(string title) : this(new Z.YAxis(title))
        {
        }

        internal YAxis(Z.YAxis axis) : base(axis)
        {
        }
    }

    public class Y2Axis : Axis
    {
        public Y2Axis(string title) : this(new Z.Y2Axis(title))
        {
        }

        internal Y2Axis(Z.Y2Axis axis) : base(axis)
        {
        }
    }

    /// <summary>Axis title with the text without unit, the unit index, and a user title that replaces the text while set.</summary>
    public class AxisLabel : Z.AxisLabel
    {
        private string _text;
        private string _textCustom = string.Empty;

        public AxisLabel(Z.AxisLabel rhs) : base(rhs)
        {
            _text = rhs.Text;
        }

        public new string Text
        {
            get { return _text; }
            set { _text = value; Show(); }
        }

        public string TextCustom
        {
            get { return _textCustom; }
            set { _textCustom = value; Show(); }
        }

        public string TextWithoutUnit { get; set; } = string.Empty;

        /// <summary>Common.Unit.UnitIndex of the axis values, as int.</summary>
        public int UnitIndex { get; set; }

        private void Show()
        {
            base.Text = string.IsNullOrWhiteSpace(_textCustom) ? _text : _textCustom;
        }
    }

    /// <summary>Scale of a fork axis: ZedGraph's scale of the axis (it changes with the axis type) plus UnitMag.</summary>
    public class Scale
    {
        private readonly Axis _axis;
        private double _unitMag = 1;

        internal Scale(Axis axis)
        {
            _axis = axis;
        }

        private Z.Scale S { get { return _axis.Inner.Scale; } }

        /// <summary>Factor from the axis unit to the plotted values.</summary>
        public double UnitMag { get { return _unitMag; } set { _unitMag = value; } }

        public AxisType Type { get { return _axis.Type; } }
        public double Min { get { return S.Min; } set { S.Min = value; } }
        public double Max { get { return S.Max; } set { S.Max = value; } }
        public bool MinAuto { get { return S.MinAuto; } set { S.MinAuto = value; } }
        public bool MaxAuto { get { return S.MaxAuto; } set { S.MaxAuto = value; } }
        public double MajorStep { get { return S.MajorStep; } set { S.MajorStep = value; } }
        public double MinorStep { get { return S.MinorStep; } set { S.MinorStep = value; } }
        public bool MajorStepAuto { get { return S.MajorStepAuto; } set { S.MajorStepAuto = value; } }
        public bool MinorStepAuto { get { return S.MinorStepAuto; } set { S.MinorStepAuto = value; } }
        public Z.FontSpec FontSpec { get { return S.FontSpec; } set { S.FontSpec = value; } }
        public AlignP Align { get { return (AlignP)(int)S.Align; } set { S.Align = (Z.AlignP)(int)value; } }

        /// <summary>Pixel of a value (valid after the pane was drawn).</summary>
        public float Transform(double x)
        {
            return S.Transform(x);
        }

        public double TransformD(double x)
        {
            return S.Transform(x);
        }

        public double ReverseTransform(float pixVal)
        {
            return S.ReverseTransform(pixVal);
        }
    }

    public class YAxisList
    {
        private readonly Z.YAxisList _list;

        internal YAxisList(Z.YAxisList list)
        {
            _list = list;
        }

        public int Count { get { return _list.Count; } }
        public YAxis this[int index] { get { return (YAxis)Axis.From(_list[index]); } }

        public void Add(YAxis axis)
        {
            _list.Add((Z.YAxis)axis.Inner);
        }
    }

    public class Y2AxisList
    {
        private readonly Z.Y2AxisList _list;

        internal Y2AxisList(Z.Y2AxisList list)
        {
            _list = list;
        }

        public int Count { get { return _list.Count; } }
        public Y2Axis this[int index] { get { return (Y2Axis)Axis.From(_list[index]); } }

        public void Add(Y2Axis axis)
        {
            _list.Add((Z.Y2Axis)axis.Inner);
        }
    }
}
