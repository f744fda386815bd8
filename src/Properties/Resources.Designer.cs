//------------------------------------------------------------------------------
// Obrazy przycisków i menu (puste obrazy zastępcze 16x16).
//------------------------------------------------------------------------------

namespace ObdaNor.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("ObdaNor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap add_doc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add_doc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_cancel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_cancel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_export
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_export", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_ok
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_ok", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_preview
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_preview", resourceCulture); }
        }

        internal static System.Drawing.Bitmap button_print
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_print", resourceCulture); }
        }

        internal static System.Drawing.Bitmap del
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("del", resourceCulture); }
        }

        internal static System.Drawing.Bitmap del_doc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("del_doc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap edit_doc
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("edit_doc", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap help3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap print16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("print16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap trash
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("trash", resourceCulture); }
        }

        internal static System.Drawing.Bitmap wi0054_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("wi0054_16", resourceCulture); }
        }
    }
}
