/*
 * A custom-painted user control that draws its TextWord string across the client area in its own
 * font and fore color. It also creates a ControlMove instance, attaches it to itself in the
 * constructor, and forwards its move-mode setting to that instance.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace SkinableControls
{
    public partial class SkinFunction:UserControl
    {
        private ControlMove cm;
        private string textWord;

        public SkinFunction()
        {
            // Created first because MoveModeEnabled and CM read and write cm with no null check.
            cm = new ControlMove();
            cm.Attach(this);
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            // With UserPaint, background erasing is folded into WM_PAINT, so the double buffer
            // draws everything off screen and avoids flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//雙緩衝            
            // Applies the style bits set above to the existing window.
            UpdateStyles();
        }

        [DefaultValue(false), Description("設定或取得是否啟動移動模式。")]
        public bool MoveModeEnabled
        {
            // The value is stored only in cm, not in this control.
            set { cm.MoveModeEnabled = value; }
            get { return cm.MoveModeEnabled; }
        }

        [Description("設定或取得控制項的功能字串。"), DefaultValue("")]
        public string FunctionString { get; set; }

        [Description("設定或取得要顯示的文字。"), DefaultValue("")]
        public virtual string TextWord
        {
            get { return textWord; }
            // Invalidate queues a repaint so OnPaint draws the new text.
            set { textWord = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base painting so the text appears on top.
            TextRenderer.DrawText(e.Graphics, TextWord, Font, ClientRectangle, ForeColor);
        }

        [DefaultValue(null), Description("設定或取得 ControlMove。")]
        public ControlMove CM
        {
            // Read-only, so callers always get the instance created in the constructor.
            get { return cm; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SkinFunction
            // 
            this.DoubleBuffered = true;
            this.Name = "SkinFunction";
            this.ResumeLayout(false);

        }
    }
}
