/*
 * Loads the loading4 bitmap from the assembly's embedded resources through one ResourceManager
 * that is created on first use and then reused.
 */
namespace SELVERIA.Properties
{
    /// <summary>
    /// Ресурсы программы (картинка окна ожидания).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built lazily on the first access, with no locking.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SELVERIA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap loading4
        {
            get
            {
                // GetObject returns null when no entry named loading4 exists, so the cast then
                // yields null.
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("loading4")));
            }
        }
    }
}
