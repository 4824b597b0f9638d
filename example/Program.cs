/*
 * Shows a draggable sky-blue SkinFunction in a form; if a path argument is given, that file's
 * bytes are decoded into its background image.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SkinableControls;

static class Program
{
    static void Main(string[] args)
    {
        var control = new SkinFunction { MoveModeEnabled = true, BackColor = Color.SkyBlue, TextWord = "Drag me" };
        if (args.Length > 0)
            control.BackgroundImage = ImageByte.BytesToImage(File.ReadAllBytes(args[0]));
        var form = new Form { Text = "SkinableControls" };
        form.Controls.Add(control);
        Application.Run(form);
    }
}
