//------------------------------------------------------------------------------
// Strongly-typed resource class for Resource.resx, in the form the resource generator writes.
//------------------------------------------------------------------------------

namespace SmartRecordClient.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SmartRecordClient.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>Looks up a localized string similar to Authorizing....</summary>
        internal static string Authorizing {
            get {
                return ResourceManager.GetString("Authorizing", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Authorized.</summary>
        internal static string Authorized {
            get {
                return ResourceManager.GetString("Authorized", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Unable to connect to the server.</summary>
        internal static string UnableToConnect {
            get {
                return ResourceManager.GetString("UnableToConnect", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Incorrect user name or password.</summary>
        internal static string IncorrectUserPass {
            get {
                return ResourceManager.GetString("IncorrectUserPass", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Unable to authorize.</summary>
        internal static string UnableToAuth {
            get {
                return ResourceManager.GetString("UnableToAuth", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Checking for alerts....</summary>
        internal static string CheckingAlerts {
            get {
                return ResourceManager.GetString("CheckingAlerts", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to alerts fired.</summary>
        internal static string AlertsFired {
            get {
                return ResourceManager.GetString("AlertsFired", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Done checking for alerts.</summary>
        internal static string DoneChecking {
            get {
                return ResourceManager.GetString("DoneChecking", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Error checking for alerts.</summary>
        internal static string ErrorChecking {
            get {
                return ResourceManager.GetString("ErrorChecking", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to E-mail a link to the recording.</summary>
        internal static string EmailToolTip {
            get {
                return ResourceManager.GetString("EmailToolTip", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Add a comment.</summary>
        internal static string AddComment {
            get {
                return ResourceManager.GetString("AddComment", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Play the recording.</summary>
        internal static string PlayRecording {
            get {
                return ResourceManager.GetString("PlayRecording", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to {0} {1} {2} {3}.</summary>
        internal static string Alerts_Message_Line {
            get {
                return ResourceManager.GetString("Alerts_Message_Line", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to (No category).</summary>
        internal static string DefaultCategoryName {
            get {
                return ResourceManager.GetString("DefaultCategoryName", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Call recording.</summary>
        internal static string NotifyForm_OnMailClick_Call_Recording {
            get {
                return ResourceManager.GetString("NotifyForm_OnMailClick_Call_Recording", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to The recording setting was saved..</summary>
        internal static string SuccessRecordingText {
            get {
                return ResourceManager.GetString("SuccessRecordingText", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Error.</summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Success.</summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to The category was saved..</summary>
        internal static string SuccessCategoryText {
            get {
                return ResourceManager.GetString("SuccessCategoryText", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to The server URL is not a valid absolute URL..</summary>
        internal static string InvalidUrl {
            get {
                return ResourceManager.GetString("InvalidUrl", resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string similar to Enter a user name and a password..</summary>
        internal static string BadUserNameOrPassword {
            get {
                return ResourceManager.GetString("BadUserNameOrPassword", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap mail_32x32 {
            get {
                object obj = ResourceManager.GetObject("mail_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notep_32x32 {
            get {
                object obj = ResourceManager.GetObject("notep_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pause_32x32 {
            get {
                object obj = ResourceManager.GetObject("pause_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap play_32x32 {
            get {
                object obj = ResourceManager.GetObject("play_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
