namespace LayoutDesigner2.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LayoutDesigner2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static byte[] cgrom_data_ibm2 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_ibm2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC1250 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC1250", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC1251 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC1251", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC1252 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC1252", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC1253 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC1253", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC1254 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC1254", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC737 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC737", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC850 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC850", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC852 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC852", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC857 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC857", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC858 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC858", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC860 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC860", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC862 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC862", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC863 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC863", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC864 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC864", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC865 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC865", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_PC866 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_PC866", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] cgrom_data_Thaicode18 {
            get {
                object obj = ResourceManager.GetObject("cgrom_data_Thaicode18", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font16_Datecs207f {
            get {
                object obj = ResourceManager.GetObject("font16_Datecs207f", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font16_katakana1 {
            get {
                object obj = ResourceManager.GetObject("font16_katakana1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font16_kokusai1 {
            get {
                object obj = ResourceManager.GetObject("font16_kokusai1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font16_PC1252_2 {
            get {
                object obj = ResourceManager.GetObject("font16_PC1252_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font16_pc437_1 {
            get {
                object obj = ResourceManager.GetObject("font16_pc437_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font24_Datecs207f {
            get {
                object obj = ResourceManager.GetObject("font24_Datecs207f", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font24_katakana1 {
            get {
                object obj = ResourceManager.GetObject("font24_katakana1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font24_kokusai1 {
            get {
                object obj = ResourceManager.GetObject("font24_kokusai1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font24_PC1252_2 {
            get {
                object obj = ResourceManager.GetObject("font24_PC1252_2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] font24_pc437_1 {
            get {
                object obj = ResourceManager.GetObject("font24_pc437_1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon48 {
            get {
                object obj = ResourceManager.GetObject("icon48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 会社アイコン32 {
            get {
                object obj = ResourceManager.GetObject("会社アイコン32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Printer_Cgrom24GM {
            get {
                object obj = ResourceManager.GetObject("Printer_Cgrom24GM", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Printer_Cgrom24GM_1990 {
            get {
                object obj = ResourceManager.GetObject("Printer_Cgrom24GM_1990", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
