/*
 * Exposes the assembly's embedded resources as typed static properties, all served by one
 * ResourceManager created on first use. Each image, icon and string property looks its entry up by
 * name on every access and passes the shared culture, so a value set through Culture affects every
 * later lookup. The class holds no instance state, and callers use only the statics.
 */
namespace GardaNo._0.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        /// <summary>
        /// Culture passed to every lookup; while it stays null, ResourceManager falls back to the
        /// current thread's UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;
        /// <summary>
        /// Stays null until the ResourceManager property is first read, so other code must go
        /// through that property and not read this field directly.
        /// </summary>
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static Bitmap DTMF
        {
            get
            {
                // The property name and the resource key match. If the key is missing, GetObject
                // returns null and the cast passes that null through, while an entry of another
                // type makes the cast throw.
                return (Bitmap) ResourceManager.GetObject("DTMF", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                // A new culture affects only lookups made after this point; objects that were
                // already returned keep their content.
                resourceCulture = value;
            }
        }

        internal static Bitmap New
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("New", resourceCulture);
            }
        }

        internal static Bitmap New_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("New_Eng", resourceCulture);
            }
        }

        internal static Bitmap Open
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Open", resourceCulture);
            }
        }

        internal static Bitmap Open_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Open_Eng", resourceCulture);
            }
        }

        internal static Bitmap RB39
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RB39", resourceCulture);
            }
        }

        internal static Icon RB39T
        {
            get
            {
                // Unlike the other image entries, this one is cast to Icon, so the stored entry
                // must be an icon resource.
                return (Icon) ResourceManager.GetObject("RB39T", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must equal the namespace-qualified name of the embedded resources,
                // or later lookups throw MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GardaNo._0.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Read
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Read", resourceCulture);
            }
        }

        internal static Bitmap Read_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Read_Eng", resourceCulture);
            }
        }

        internal static Bitmap Save
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Save", resourceCulture);
            }
        }

        internal static Bitmap Save_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Save_Eng", resourceCulture);
            }
        }

        internal static string String
        {
            get
            {
                // GetString returns the text entry, and it throws if the entry exists but is not a
                // string.
                return ResourceManager.GetString("String", resourceCulture);
            }
        }

        internal static Bitmap SystemInfo
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("SystemInfo", resourceCulture);
            }
        }

        internal static Bitmap SystemInfo_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("SystemInfo_Eng", resourceCulture);
            }
        }

        internal static Bitmap Write
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Write", resourceCulture);
            }
        }

        internal static Bitmap Write_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Write_Eng", resourceCulture);
            }
        }

        internal static Bitmap lansatec
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("lansatec", resourceCulture);
            }
        }

        internal static Bitmap 登录界面图片360_100
        {
            get
            {
                // The key must stay character-for-character equal to the resource name, including
                // its non-ASCII characters.
                return (Bitmap) ResourceManager.GetObject("登录界面图片360_100", resourceCulture);
            }
        }
    }
}
