// ValmeDex layer on ZedGraph 5.2.1: base of the fork's demo views; it owns one ZedGraphControl and its pane.
using System;
using Z = ZedGraph;

namespace ValmeDex
{
    public abstract class DemoBase
    {
        private readonly ZedGraphControl _control;
        private readonly DemoType _type;

        protected DemoBase(string title, DemoType type)
        {
            _type = type;
            _control = new ZedGraphControl();
            _control.GraphPane.Title.Text = title;
        }

        public ZedGraphControl ZedGraphControl { get { return _control; } }

        public GraphPane GraphPane { get { return _control.GraphPane; } }

        public GraphPane Pane { get { return _control.GraphPane; } }

        public DemoType Type { get { return _type; } }
    }
}
