// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A window with its own title bar: panelTitle at the top holds the icon (pictureBoxTitle, from Image),
    /// the title (lblTitle), a settings button (PictureBox_Set, hidden until a window shows it) and the
    /// minimise, maximise and close buttons (MinBox, MaxBox choose which show). Dragging the title moves the window.
    /// </summary>
    public class FormEx : Form
    {
        protected Panel panelTitle;
        protected PictureBox pictureBoxTitle;
        protected Label lblTitle;
        protected PictureBox PictureBox_Set;
        /// <summary>the title bar (panelTitle) under the name some windows use</summary>
        protected Panel PanleTitle { get { return panelTitle; } }
        private readonly Button _btnMin = new Button();
        private readonly Button _btnMax = new Button();
        private readonly Button _btnClose = new Button();
        private readonly FlowLayoutPanel _boxes = new FlowLayoutPanel();
        private Point _dragStart;
        private bool _minBox = true;
        private bool _maxBox = true;

        public FormEx()
        {
            panelTitle = new Panel();
            pictureBoxTitle = new PictureBox();
            lblTitle = new Label();
            PictureBox_Set = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox_Set).BeginInit();
            panelTitle.SuspendLayout();
            SuspendLayout();

            pictureBoxTitle.Location = new Point(8, 8);
            pictureBoxTitle.Size = new Size(28, 28);
            pictureBoxTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(42, 16);
            PictureBox_Set.Size = new Size(24, 24);
            PictureBox_Set.Cursor = Cursors.Hand;
            PictureBox_Set.Visible = false;
            PictureBox_Set.Click += (s, e) => OnSetClick(s, e);

            SetBoxButton(_btnMin, "0", (s, e) => WindowState = FormWindowState.Minimized);
            SetBoxButton(_btnMax, "1", (s, e) => WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized);
            SetBoxButton(_btnClose, "r", (s, e) => OnClosePictureClick());
            _boxes.FlowDirection = FlowDirection.RightToLeft;
            _boxes.Dock = DockStyle.Right;
            _boxes.WrapContents = false;
            _boxes.Width = 3 * 30 + 30;
            _boxes.BackColor = Color.Transparent;
            _boxes.Controls.Add(_btnClose);
            _boxes.Controls.Add(_btnMax);
            _boxes.Controls.Add(_btnMin);
            _boxes.Controls.Add(PictureBox_Set);

            panelTitle.Dock = DockStyle.Top;
            panelTitle.Height = 43;
            panelTitle.Name = "panelTitle";
            panelTitle.Controls.Add(_boxes);
            panelTitle.Controls.Add(lblTitle);
            panelTitle.Controls.Add(pictureBoxTitle);
            foreach (Control c in new Control[] { panelTitle, lblTitle, pictureBoxTitle })
            {
                c.MouseDown += TitleMouseDown;
                c.MouseMove += TitleMouseMove;
                c.DoubleClick += (s, e) => { if (_maxBox) _btnMax.PerformClick(); };
            }

            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(panelTitle);
            ((System.ComponentModel.ISupportInitialize)pictureBoxTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBox_Set).EndInit();
            panelTitle.ResumeLayout(false);
            panelTitle.PerformLayout();
            ResumeLayout(false);
        }

        private static void SetBoxButton(Button b, string glyph, EventHandler click)
        {
            b.Size = new Size(28, 24);
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.Font = new Font("Marlett", 9f);
            b.Text = glyph;
            b.TabStop = false;
            b.Click += click;
        }

        /// <summary>The icon shown at the left of the title.</summary>
        public Image Image
        {
            get { return pictureBoxTitle.Image; }
            set { pictureBoxTitle.Image = value; }
        }

        /// <summary>Whether the minimise button shows.</summary>
        public bool MinBox
        {
            get { return _minBox; }
            set { _minBox = value; _btnMin.Visible = value; MinimizeBox = value; }
        }

        /// <summary>Whether the maximise button shows (and a double-click on the title maximises).</summary>
        public bool MaxBox
        {
            get { return _maxBox; }
            set { _maxBox = value; _btnMax.Visible = value; MaximizeBox = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            lblTitle.Text = Text;
        }

        /// <summary>Called when the close button of the title is clicked; closes the window.</summary>
        protected virtual void OnClosePictureClick()
        {
            Close();
        }

        /// <summary>Called when the settings button of the title is clicked.</summary>
        protected virtual void OnSetClick(object sender, EventArgs e)
        {
        }

        private void TitleMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _dragStart = Control.MousePosition;
        }

        private void TitleMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized)
                return;
            Point now = Control.MousePosition;
            Location = new Point(Location.X + now.X - _dragStart.X, Location.Y + now.Y - _dragStart.Y);
            _dragStart = now;
        }
    }

    /// <summary>A FormEx that can dim the window behind it while it is open (IsOpenShadow).</summary>
    public class FormPack : FormEx
    {
        private Form _shadow;

        /// <summary>When set, a half-transparent dark layer covers the owner window while this window shows.</summary>
        public bool IsOpenShadow { get; set; }

        protected override void OnShown(EventArgs e)
        {
            Form owner = Owner;
            if (IsOpenShadow && owner != null && _shadow == null)
            {
                _shadow = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    BackColor = Color.Black,
                    Opacity = 0.4,
                    Bounds = owner.Bounds,
                };
                _shadow.Show(owner);
                BringToFront();
            }
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _shadow?.Close();
            _shadow = null;
            base.OnFormClosed(e);
        }
    }
}
