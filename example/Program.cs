/*
 * Print takes ownership of every bitmap it is given and disposes it once the size is written, so
 * each image is read, reported and released one at a time. A null bitmap stands for a name the
 * resource manager does not know and is reported instead of measured.
 */
using System;
using System.Drawing;
using DBServer.Properties;

// Prints the name and size of each image of DBServer.Properties.Resources, then of each name given.
static class Program
{
    static void Main(string[] args)
    {
        Print("Black_and_white_263x75", Resources.Black_and_white_263x75);
        Print("cogs_128x128_bright", Resources.cogs_128x128_bright);
        Print("cogs_128x128_dark", Resources.cogs_128x128_dark);
        Print("cogs_32x32_bright", Resources.cogs_32x32_bright);
        Print("cogs_32x32_dark", Resources.cogs_32x32_dark);
        Print("cogs_64x64_bright", Resources.cogs_64x64_bright);
        Print("cogs_64x64_dark", Resources.cogs_64x64_dark);
        Print("DBLogo_Small", Resources.DBLogo_Small);
        Print("DBLogo_Small_CB", Resources.DBLogo_Small_CB);
        Print("Execute", Resources.Execute);
        Print("Original_263x75", Resources.Original_263x75);
        Print("Original_without_effects_263x75", Resources.Original_without_effects_263x75);
        Print("sync128", Resources.sync128);
        Print("White_on_black_background_263x75", Resources.White_on_black_background_263x75);
        Print("White_on_emblems_color_background_263x75", Resources.White_on_emblems_color_background_263x75);
        // A name that exists but holds a non-Bitmap object makes the cast throw; with
        // Resources.Culture null, the lookup uses the thread's current UI culture.
        foreach (string name in args)
            Print(name, (Bitmap)Resources.ResourceManager.GetObject(name, Resources.Culture));
    }

    static void Print(string name, Bitmap image)
    {
        if (image == null)
        {
            Console.WriteLine(name + ": no such image");
            return;
        }
        // Disposing is safe here because each Resources read returns its own new bitmap.
        using (image)
            Console.WriteLine("{0} {1}x{2}", name, image.Width, image.Height);
    }
}
