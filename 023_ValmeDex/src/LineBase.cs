// ValmeDex layer on ZedGraph 5.2.1: base of the fork's Line (Line.cs). The fork's Line draws itself (segments and
// dots) with the colour, width, anti-alias and visibility kept here; ZedGraph's LineBase keeps those private.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Z = ZedGraph;

namespace ValmeDex
{
    [Serializable]
    public class LineBase : ISerializable
    {
        public const int schema0 = 1;

        protected Color _color = Color.Red;
        protected float _width = 1f;
        protected bool _isVisible = true;
        protected bool _isAntiAlias;

        public Color Color { get { return _color; } set { _color = value; } }
        public float Width { get { return _width; } set { _width = value; } }
        public bool IsVisible { get { return _isVisible; } set { _isVisible = value; } }
        public bool IsAntiAlias { get { return _isAntiAlias; } set { _isAntiAlias = value; } }

        public LineBase()
        {
        }

        public LineBase(LineBase rhs)
        {
            _color = rhs._color;
            _width = rhs._width;
            _isVisible = rhs._isVisible;
            _isAntiAlias = rhs._isAntiAlias;
        }

        protected LineBase(SerializationInfo info, StreamingContext context)
        {
            info.GetInt32("schema0");
            _color = (Color)info.GetValue("color", typeof(Color));
            _width = info.GetSingle("width");
            _isVisible = info.GetBoolean("isVisible");
            _isAntiAlias = info.GetBoolean("isAntiAlias");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schema0", schema0);
            info.AddValue("color", _color);
            info.AddValue("width", _width);
            info.AddValue("isVisible", _isVisible);
            info.AddValue("isAntiAlias", _isAntiAlias);
        }

        /// <summary>Pen of the line colour; the width follows the pane's scale factor like ZedGraph's pens.</summary>
        public Pen GetPen(Z.PaneBase pane, float scaleFactor)
        {
            float w = _width;
            if (pane != null && pane.IsPenWidthScaled)
                w = (float)(_width * scaleFactor);
            return new Pen(_color, Math.Max(1f, w));
        }
    }
}
