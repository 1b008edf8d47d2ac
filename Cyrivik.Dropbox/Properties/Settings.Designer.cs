//------------------------------------------------------------------------------
//     Written by hand in the shape that the SettingsSingleFileGenerator produces
//     (the SDK build does not regenerate it).
//
//     All four settings are user-scoped, so Save() keeps them in the user's
//     user.config; their defaults come from the attributes below, so App.config
//     needs no userSettings section.
//------------------------------------------------------------------------------

namespace Cyrivik.Dropbox.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   Semicolon-separated upload patterns; LaunchPad seeds its file filter from it and
        ///   replaces it with the server's list after sign-in.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*.txt;*.pdf;*.docx;*.xlsx;*.png;*.jpg;*.zip")]
        public string AllowedExtensionsPretty {
            get {
                return ((string)(this["AllowedExtensionsPretty"]));
            }
            set {
                this["AllowedExtensionsPretty"] = value;
            }
        }
        
        /// <summary>
        ///   True when the user ticked "Remember me" at the last successful sign-in.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RememberMe {
            get {
                return ((bool)(this["RememberMe"]));
            }
            set {
                this["RememberMe"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RememberedUserName {
            get {
                return ((string)(this["RememberedUserName"]));
            }
            set {
                this["RememberedUserName"] = value;
            }
        }
        
        /// <summary>
        ///   Base64 RSA ciphertext from StringExtensions.EncryptStringUsingRegistryKey, never the
        ///   clear text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RememberedPassword {
            get {
                return ((string)(this["RememberedPassword"]));
            }
            set {
                this["RememberedPassword"] = value;
            }
        }
    }
}
