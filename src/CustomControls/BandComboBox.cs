/*
 * Draws each combo box item itself, using the control's font, or a per-index font style from
 * fontStyleList when one exists for that position.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Athena
{
    class BandComboBox : ComboBox
    {
        public List<FontStyle> fontStyleList; //optional list of font styles for each item in the combo box

        public BandComboBox()
        {
            // OwnerDrawFixed makes the control call OnDrawItem for each item at a fixed height;
            // without it the override below never runs.
            DrawMode = DrawMode.OwnerDrawFixed;
            fontStyleList = new List<FontStyle>();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // A negative index has no item to render, so only the background and focus are
            // painted.
            if (e.Index <= -1)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();

                return;
            }

            Font font;
            Brush brush = Brushes.Black;
            string item = Items[e.Index] as string;
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Center line alignment lets the y argument be the bounds' midpoint, so the text sits
            // vertically centered.
            StringFormat st = StringFormat.GenericTypographic;
            st.LineAlignment = StringAlignment.Center;

            //set font
            font = Font;            
            // Styles match items by position: with 3 styles and 5 items, items 3 and 4 keep the
            // control's plain font.
            if (fontStyleList.Count>e.Index)
            {
                font = new Font(Font.Name, Font.Size, fontStyleList[e.Index]);                
            }
           
            //draw string
            e.Graphics.DrawString(item, font, brush, 0, (e.Bounds.Top + e.Bounds.Height / 2), st);     
            // Only the font created above is disposed, because the control still owns its own
            // Font.
            if (font != Font)
            {
                font.Dispose();
            }
        }
    }
}
