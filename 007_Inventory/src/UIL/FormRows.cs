using System;
using System.Drawing;
using System.Windows.Forms;

namespace Inventory.UIL
{
    /// <summary>
    /// The captioned rows and the buttons that the small Inventory screens (item fields, groupings,
    /// group images and settings, item value changes) lay themselves out with.
    /// </summary>
    internal static class FormRows
    {
        /// <summary>
        /// A caption at the left and its field at intLeft, on the row at intTop.
        /// </summary>
        public static void AddField(Form frmOwner, string strCaption, Control ctlField, int intTop, int intLeft)
        {
            frmOwner.Controls.Add(new Label { AutoSize = true, Location = new Point(15, intTop + 3), Text = strCaption });
            ctlField.Location = new Point(intLeft, intTop);
            ctlField.Size = new Size(320, 27);
            ctlField.TabIndex = frmOwner.Controls.Count;
            frmOwner.Controls.Add(ctlField);
        }

        public static void SetButton(Form frmOwner, Button btnItem, string strText, int intLeft, int intTop, EventHandler ehClick)
        {
            btnItem.Location = new Point(intLeft, intTop);
            btnItem.Size = new Size(82, 32);
            btnItem.TabIndex = frmOwner.Controls.Count;
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            frmOwner.Controls.Add(btnItem);
        }
    }
}
