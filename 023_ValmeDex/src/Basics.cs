// ValmeDex layer on ZedGraph 5.2.1: small value types of the fork (enums, points, fill, zoom state, value handler).
using System;
using System.Collections.Generic;
using System.Drawing;
using Z = ZedGraph;

namespace ValmeDex
{
    /// <summary>Axis types of the fork; Time is a linear scale of elapsed time.</summary>
    public enum AxisType
    {
        Linear,
        Log,
        Time,
    }

    /// <summary>Same order as ZedGraph's AlignP.</summary>
    public enum AlignP
    {
        Inside,
        Center,
        Outside,
    }

    /// <summary>Same order as ZedGraph's LineType.</summary>
    public enum LineType
    {
        Normal,
        Stack,
    }

    public class PointPair : Z.PointPair
    {
        public PointPair()
        {
        }

        public PointPair(double x, double y) : base(x, y)
        {
        }
    }

    /// <summary>Point list of the fork's curves: indexer gives the fork's PointPair.</summary>
    public interface IPointList
    {
        int Count { get; }
        PointPair this[int index] { get; }
    }

    public class PointPairList : Z.PointPairList, IPointList
    {
        public PointPairList()
        {
        }

        public PointPairList(List<double> x, List<double> y)
        {
            int n = Math.Min(x.Count, y.Count);
            Capacity = n;
            // through List's Add: ZedGraph's PointPairList.Add stores a ZedGraph copy of the point
            List<Z.PointPair> list = this;
            for (int i = 0; i < n; i++)
                list.Add(new PointPair(x[i], y[i]));
        }

        PointPair IPointList.this[int index] { get { return (PointPair)base[index]; } }
    }

    public class Fill : Z.Fill
    {
        public Fill(Color color) : base(color)
        {
        }
    }

    public class ZoomState : Z.ZoomState
    {
        public ZoomState(Z.ZoomState rhs) : base(rhs)
        {
        }
    }

    /// <summary>Values of a curve point (stacked panes add up the curves below), through ZedGraph's handler.</summary>
    public class ValueHandler
    {
        private readonly Z.ValueHandler _handler;

        public ValueHandler(GraphPane pane, bool initialize)
        {
            _handler = new Z.ValueHandler(pane, initialize);
        }

        public bool GetValues(CurveItem curve, int iPt, out double baseVal, out double lowVal, out double hiVal)
        {
            return _handler.GetValues(curve, iPt, out baseVal, out lowVal, out hiVal);
        }
    }

    /// <summary>Kind of demo a DemoBase hosts.</summary>
    public enum DemoType
    {
        Line,
    }
}
