namespace canmi.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("canmi.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap delete_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete_icon"); }
        }

        internal static System.Drawing.Bitmap Actions_document_print_preview_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Actions_document_print_preview_icon"); }
        }

        internal static System.Drawing.Bitmap print_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("print_icon"); }
        }

        internal static System.Drawing.Bitmap Save_icon__1_
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save_icon__1_"); }
        }

        internal static System.Drawing.Bitmap new_file_icon1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("new_file_icon1"); }
        }
    }
}
