/*
 * Stand-in for the commercial Bunifu.Framework.UI controls, which no package registry serves.
 * Each control is a plain Windows Forms control with only the members the program's designers
 * and code set or read; the looks are kept simple, the behaviour (click, text, image, password,
 * value changed) is the real one of the underlying control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuCustomLabel : Label
    {
    }

    /// <summary>A picture that acts as a button; the image shows zoomed and clicks raise Click.</summary>
    public class BunifuImageButton : PictureBox
    {
        public Image ImageActive { get; set; }
        public int Zoom { get; set; }

        public BunifuImageButton()
        {
            Cursor = Cursors.Hand;
        }
    }

    /// <summary>A tile with an image above its label text.</summary>
    public class BunifuTileButton : Button
    {
        public BunifuTileButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ImageAlign = ContentAlignment.TopCenter;
            TextAlign = ContentAlignment.BottomCenter;
        }

        public Color color { get { return BackColor; } set { BackColor = value; } }
        public Color colorActive { get { return FlatAppearance.MouseOverBackColor; } set { FlatAppearance.MouseOverBackColor = value; } }
        public int ImagePosition { get; set; }
        public int ImageZoom { get; set; }
        public int LabelPosition { get; set; }
        public string LabelText { get { return Text; } set { Text = value; } }
    }

    /// <summary>A flat coloured button with an optional icon on its left.</summary>
    public class BunifuFlatButton : Button
    {
        public BunifuFlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        public string ButtonText { get { return Text; } set { Text = value; } }
        public Color Normalcolor { get { return BackColor; } set { BackColor = value; } }
        public Color OnHovercolor { get { return FlatAppearance.MouseOverBackColor; } set { FlatAppearance.MouseOverBackColor = value; } }
        public Color Activecolor { get { return FlatAppearance.MouseDownBackColor; } set { FlatAppearance.MouseDownBackColor = value; } }
        public Color Textcolor { get { return ForeColor; } set { ForeColor = value; } }
        public Font TextFont { get { return Font; } set { Font = value; } }
        public Image Iconimage { get { return Image; } set { Image = value; } }
        public Color OnHoverTextColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color Iconcolor { get; set; }
        public AutoValidate AutoValidate { get; set; }
        public int BorderRadius { get; set; }
        public int IconMarginLeft { get; set; }
        public int IconMarginRight { get; set; }
        public bool IconRightVisible { get; set; }
        public double IconRightZoom { get; set; }
        public bool IconVisible { get; set; }
        public double IconZoom { get; set; }
        public Image Iconimage_Selected { get; set; }
        public Image Iconimage_right { get; set; }
        public Image Iconimage_right_Selected { get; set; }
        public bool IsTab { get; set; }
        public bool selected { get; set; }
    }

    /// <summary>A one-line text box that can hide a password and raises OnValueChanged on each edit.</summary>
    public class BunifuMaterialTextbox : TextBox
    {
        public event EventHandler OnValueChanged;

        public Color HintForeColor { get; set; }
        public string HintText { get; set; }
        public Color LineFocusedColor { get; set; }
        public Color LineIdleColor { get; set; }
        public Color LineMouseHoverColor { get; set; }
        public int LineThickness { get; set; }
        public bool isPassword { get { return UseSystemPasswordChar; } set { UseSystemPasswordChar = value; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnValueChanged?.Invoke(this, e);
        }
    }
}
