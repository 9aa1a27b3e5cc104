/*
 * Holds the application's display and reading settings as static fields. It loads them from the
 * per-user application data registry key before running the main form, and writes them back after
 * the main form's message loop ends. The field initializers serve as the fallbacks passed to each
 * GetValue call. Colors are stored as ARGB integers and booleans as "yes" or "no". Both blocks
 * swallow any exception, so a load that fails partway keeps the values read so far and the
 * defaults for the rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TondKhani
{
    static class Program
    {
        public static Color BackColor = Color.White;
        public static Font Font = new Font("Tahoma", 14f);
        public static int WordTime = 400;
        public static Color TextColor = Color.Black;
        public static Color OutlineColor = Color.WhiteSmoke;
        public static bool ShowOutline = true;
        public static bool PauseBetweenPages = true;
        public static bool ReadedWordsVisible = false;
        public enum PartitioningBases { Words = 0, Paragraphs = 1 };
        public static PartitioningBases PartitioningBase = PartitioningBases.Words;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Each read passes the current field as the default, so a missing value leaves the
                // field unchanged. The stored color is cast straight back to int.
                BackColor         = Color.FromArgb((int)Application.UserAppDataRegistry.GetValue("BackColor"   , BackColor.ToArgb()));
                TextColor         = Color.FromArgb((int)Application.UserAppDataRegistry.GetValue("TextColor"   , TextColor.ToArgb()));
                OutlineColor      = Color.FromArgb((int)Application.UserAppDataRegistry.GetValue("OutlineColor", OutlineColor.ToArgb()));
                // Going through ToString and Parse reads the value whether it was stored as a
                // number or as a string.
                WordTime          = int.Parse( Application.UserAppDataRegistry.GetValue("WordTime", WordTime).ToString());
                string FontName   = Application.UserAppDataRegistry.GetValue("FontName", Font.Name).ToString();
                float FontSize    = float.Parse( Application.UserAppDataRegistry.GetValue("FontSize", Font.Size).ToString());
                // Only the exact text "yes" counts as true; any other stored text gives a regular
                // font.
                bool FontBold     = ( Application.UserAppDataRegistry.GetValue("FontBold", Font.Bold ? "yes" : "no").ToString() == "yes");
                Font = new Font(FontName, FontSize, FontBold? FontStyle.Bold: FontStyle.Regular, GraphicsUnit.Point, 178);
                ShowOutline       = ( Application.UserAppDataRegistry.GetValue("ShowOutline", "yes").ToString() == "yes");
                PauseBetweenPages = ( Application.UserAppDataRegistry.GetValue("PauseBetweenPages", "yes").ToString() == "yes");
                ReadedWordsVisible = ( Application.UserAppDataRegistry.GetValue("ReadedWordsVisible", "no").ToString() == "yes");
                // The enum is stored as its integer written as a string; for example, a stored "1"
                // parses to 1 and becomes Paragraphs.
                PartitioningBase  = (PartitioningBases)int.Parse(Application.UserAppDataRegistry.GetValue("PartitioningBase", "0").ToString());
            }
            catch { }

            // Blocks until the main form closes, so the block below saves any changes made to
            // these fields while it runs.
            Application.Run(new FrmMain());

            try
            {
                Application.UserAppDataRegistry.SetValue("BackColor"   , BackColor.ToArgb());
                Application.UserAppDataRegistry.SetValue("TextColor"   , TextColor.ToArgb());
                Application.UserAppDataRegistry.SetValue("OutlineColor", OutlineColor.ToArgb());
                Application.UserAppDataRegistry.SetValue("WordTime"    , WordTime.ToString());
                Application.UserAppDataRegistry.SetValue("FontName"    , Font.Name);
                Application.UserAppDataRegistry.SetValue("FontSize"    , Font.Size.ToString());
                Application.UserAppDataRegistry.SetValue("FontBold"    , Font.Bold ? "yes" : "no");
                Application.UserAppDataRegistry.SetValue("ShowOutline" , ShowOutline ? "yes" : "no");
                Application.UserAppDataRegistry.SetValue("PauseBetweenPages" , PauseBetweenPages ? "yes" : "no");
                Application.UserAppDataRegistry.SetValue("ReadedWordsVisible" , ReadedWordsVisible ? "yes" : "no");
                Application.UserAppDataRegistry.SetValue("PartitioningBase" , ((int)PartitioningBase).ToString());
            }
            catch { }
        }
    }
}
