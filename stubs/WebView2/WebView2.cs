// Stand-in for Microsoft.Web.WebView2's WinForms control: under Mono every paint of the real control throws and it
// needs Edge's runtime. A plain control with the members the sign-in window uses; setting Source raises
// NavigationCompleted. It shows the address and loads no page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties { }

    public class WebView2 : Control, ISupportInitialize
    {
        Uri source;
        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; }
        public double ZoomFactor { get; set; } = 1;
        public event EventHandler<Core.CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Invalidate();
                NavigationCompleted?.Invoke(this, new Core.CoreWebView2NavigationCompletedEventArgs());
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, source?.ToString(), SystemFonts.DefaultFont, ClientRectangle, Color.Gray, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}
