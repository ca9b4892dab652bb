/*
 * Shows modal Windows message boxes with a fixed caption, button set and icon for each kind of
 * message, so callers pass only the text. Info, Warning and Error return once OK is pressed.
 * Confirm blocks until the user picks Yes or No and returns true only for Yes.
 */
using System;
using System.Windows.Forms;

namespace GGExplorer.Client.Tools
{
    static class GGMessageBox
    {
        public static void Info(String pText)
        {
            MessageBox.Show(pText, "GG-Explorer: Інформація", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Warning(String pText)
        {
            MessageBox.Show(pText, "GG-Explorer: Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Error(String pText)
        {
            MessageBox.Show(pText, "GG-Explorer: Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static Boolean Confirm(String pText)
        {
            return (MessageBox.Show(pText, "GG-Explorer: Ви впевнені?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        public static void PrinterError(Exception ex)
        {
            // Builds a multi-line text from the print subsystem's exception message plus fixed
            // guidance, joined with Environment.NewLine, and shows it as a warning rather than an
            // error.
            String c = "Неможливо надрукувати зазначені Вами дані." + Environment.NewLine +
                            "Підсистема друку Windows повідомила: " + ex.Message;
            c += Environment.NewLine + "Якщо Ви впевнені, що з Вашим принтером все гаразд," + Environment.NewLine +
                                        "Ви можете надіслати нам запит на розгляд помилки, натиснувши клавішу F9";
            MessageBox.Show(c, "GG-Explorer: Помилка друку", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
