namespace MX_5004V.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MX_5004V.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _1080P {
            get {
                object obj = ResourceManager.GetObject("1080P", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _1080P_S {
            get {
                object obj = ResourceManager.GetObject("1080P-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _720P {
            get {
                object obj = ResourceManager.GetObject("720P", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _720P_S {
            get {
                object obj = ResourceManager.GetObject("720P-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch1 {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch1_S {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch1-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch2 {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch2_S {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch2-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch3 {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch3_S {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch3-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch4 {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitch4_S {
            get {
                object obj = ResourceManager.GetObject("AudioSwitch4-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitchMute {
            get {
                object obj = ResourceManager.GetObject("AudioSwitchMute", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AudioSwitchMute_S {
            get {
                object obj = ResourceManager.GetObject("AudioSwitchMute-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BG_MX_5004V_sysavia {
            get {
                object obj = ResourceManager.GetObject("BG_MX-5004V_sysavia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CONNEDTED {
            get {
                object obj = ResourceManager.GetObject("CONNEDTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DISCONNECTED {
            get {
                object obj = ResourceManager.GetObject("DISCONNECTED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DualView1 {
            get {
                object obj = ResourceManager.GetObject("DualView1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DualView1_S {
            get {
                object obj = ResourceManager.GetObject("DualView1-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DualView2 {
            get {
                object obj = ResourceManager.GetObject("DualView2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DualView2_S {
            get {
                object obj = ResourceManager.GetObject("DualView2-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen1 {
            get {
                object obj = ResourceManager.GetObject("FullScreen1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen1_S {
            get {
                object obj = ResourceManager.GetObject("FullScreen1-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen2 {
            get {
                object obj = ResourceManager.GetObject("FullScreen2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen2_S {
            get {
                object obj = ResourceManager.GetObject("FullScreen2-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen3 {
            get {
                object obj = ResourceManager.GetObject("FullScreen3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen3_S {
            get {
                object obj = ResourceManager.GetObject("FullScreen3-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen4 {
            get {
                object obj = ResourceManager.GetObject("FullScreen4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FullScreen4_S {
            get {
                object obj = ResourceManager.GetObject("FullScreen4-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap INFO {
            get {
                object obj = ResourceManager.GetObject("INFO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView1 {
            get {
                object obj = ResourceManager.GetObject("QuadView1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView1_S {
            get {
                object obj = ResourceManager.GetObject("QuadView1-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView2 {
            get {
                object obj = ResourceManager.GetObject("QuadView2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView2_S {
            get {
                object obj = ResourceManager.GetObject("QuadView2-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView3 {
            get {
                object obj = ResourceManager.GetObject("QuadView3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView3_S {
            get {
                object obj = ResourceManager.GetObject("QuadView3-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView4 {
            get {
                object obj = ResourceManager.GetObject("QuadView4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView4_S {
            get {
                object obj = ResourceManager.GetObject("QuadView4-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView5 {
            get {
                object obj = ResourceManager.GetObject("QuadView5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView5_S {
            get {
                object obj = ResourceManager.GetObject("QuadView5-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView6 {
            get {
                object obj = ResourceManager.GetObject("QuadView6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap QuadView6_S {
            get {
                object obj = ResourceManager.GetObject("QuadView6-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap READ {
            get {
                object obj = ResourceManager.GetObject("READ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap READ_S {
            get {
                object obj = ResourceManager.GetObject("READ-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap REFRESH {
            get {
                object obj = ResourceManager.GetObject("REFRESH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RESET {
            get {
                object obj = ResourceManager.GetObject("RESET", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap START {
            get {
                object obj = ResourceManager.GetObject("START", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap START_S {
            get {
                object obj = ResourceManager.GetObject("START-S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
