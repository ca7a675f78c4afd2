/*
 * Draws a gray hint over an empty TextBox by handling the paint message: once the base control has
 * painted, WndProc draws ArkaYazi in ArkayaziFont, or in the box's own Font when that is null,
 * vertically centred in the client area.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Derle
{
    /// <summary>
    /// Boşken arkasında ArkaYazi ipucunu gösteren TextBox. İpucu yalnızca çizilir, Text boş kalır.
    /// </summary>
    public class UstunTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        public bool _ResimKontrol { get; set; }
        public string ArkaYazi { get; set; }
        public Font ArkayaziFont { get; set; }
        public string BalonBtnResim { get; set; }
        public ToolTipIcon BalonResim { get; set; }
        public string BalonTxt { get; set; }
        public int EnBuyukSayi { get; set; }
        public int EnFazlaKarakter { get; set; }
        public string isim { get; set; }
        public string OlayAdi { get; set; }
        public Image YaziButtonResim { get; set; }

        public UstunTextBox()
        {
            //Mono'nun TextBox'a kendi koyduğu menü, ContextMenuStrip'i (cmsYol) gölgelemesin
            ContextMenu = null;
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint must run first, or the control's own painting would cover the hint.
            base.WndProc(ref m);
            // The hint shows only while Text is exactly empty and a hint is set, so a single typed
            // character removes it on the next paint.
            if (m.Msg == WM_PAINT && Text == "" && !string.IsNullOrEmpty(ArkaYazi))
                using (Graphics g = Graphics.FromHwnd(Handle))
                    TextRenderer.DrawText(g, ArkaYazi, ArkayaziFont ?? Font, ClientRectangle, Color.Gray, TextFormatFlags.VerticalCenter);
        }
    }
}
