// ValmeDex layer on ZedGraph 5.2.1: base of the fork's demo views; it owns one ValmeDexControl and its pane.
using System;
using Z = ZedGraph;

namespace ValmeDex
{
    public abstract class DemoBase
    {
        private readonly ValmeDexControl _control;
        private readonly DemoType _type;

        protected DemoBase(string title, DemoType type)
        {
            _type = type;
            _control = new ValmeDexControl();
            _control.GraphPane.Title.Text = title;
        }

        public ValmeDexControl ValmeDexControl { get { return _control; } }

        public GraphPane GraphPane { get { return _control.GraphPane; } }

        public GraphPane Pane { get { return _control.GraphPane; } }

        public DemoType Type { get { return _type; } }
    }
}
