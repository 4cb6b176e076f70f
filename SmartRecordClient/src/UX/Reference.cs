namespace SmartRecordClient.UX {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    public abstract class BusinessObjectOfEventTypeInt32 : BusinessObject {
        
        private int idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class RecordedCalls : BusinessObjectOfRecordedCallsInt64 {
        
        private string extnNumberField;
        
        private string extnDescriptionField;
        
        private bool toDeleteField;
        
        private string directionFlagField;

        private string redirectFromField;

        private string redirectToField;

        private long callIDField;

        private System.DateTime callTimeField;

        private string fromNumberField;

        private string toNumberField;

        private long durationField;

        private long storageSizeField;

        private System.Guid extensionIdField;

        private System.Guid callGuidField;

        private string recordingFileLocationField;

        private string mD5HashField;

        private string toCallerIDField;

        private string fromCallerIDField;

        private bool callExpiresField;

        private int fromConnectionIdField;

        private string commentsField;

        private string externalIDField;

        private string channelNameField;

        private int categoryIDField;

        private string categoryNameField;

        private string categoryIconUrlField;

        private string locationField;

        private string recorderAddressField;

        private string recordingFileLinkField;

        private decimal hasAudioMiningHitField;

        private System.Guid screenRecordingGuidField;

        private bool cutInProgressField;

        private bool cutNotInProgressField;

        private short audioPolicyStateField;

        private bool isOnDemandAudioPolicyEnabledField;

        private short screenRecordingPolicyStateField;

        private bool isOnDemandScreenRecordingPolicyEnabledField;

        private string timeDisplayField;

        private string numberDisplayField;

        private string callDirectionStringField;

        private string encryptedCallIDField;

        private bool isFileAvailableField;

        private string relevantNumberStringField;

        private string relevantCallerIDField;

        private string dateStringField;

        private string timeStringField;

        private string timeStringMinutesField;

        private string dayOfWeekField;

        private string numberStringField;

        private bool saveRecordingField;

        private string recordingFileStreamingLocationAsMP3Field;

        private string recordingFileLocationAsM3UField;

        private string externalLinkField;

        private string archiveExternalLinkField;

        private string audioPlaybackLinkField;

        private bool callBackMonitoringField;

        private bool streamingMonitoringField;

        private string streamingMonitorVisibilityField;

        private long iSOFileIDField;

        private long callSurveyIDField;

        private bool hasVideoRecordingFileField;

        private bool videoRecordingToDeleteField;

        private int videoRecordingRecStateIdField;

        private int classificationIdField;

        private bool hasMd5HashField;

        private bool hasAudioMinerIndexesField;

        private bool hasAudioTranscriptionField;

        private AudioTranscription[] audioTranscriptionsField;

        private bool isVideoFileAvailableField;

        private string videoCallExternalLinkField;

        private string videoPlaybackLinkField;

        private System.DateTime convertedCallTimeField;

        private string timeZoneDisplayNameField;

        private CallMediaFileInfo[] availableMediaFilesField;

        private CallMediaFileInfo[] allMediaFilesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ExtnNumber {
            get {
                return this.extnNumberField;
            }
            set {
                this.extnNumberField = value;
                this.RaisePropertyChanged("ExtnNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ExtnDescription {
            get {
                return this.extnDescriptionField;
            }
            set {
                this.extnDescriptionField = value;
                this.RaisePropertyChanged("ExtnDescription");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ToDelete {
            get {
                return this.toDeleteField;
            }
            set {
                this.toDeleteField = value;
                this.RaisePropertyChanged("ToDelete");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DirectionFlag {
            get {
                return this.directionFlagField;
            }
            set {
                this.directionFlagField = value;
                this.RaisePropertyChanged("DirectionFlag");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RedirectFrom {
            get {
                return this.redirectFromField;
            }
            set {
                this.redirectFromField = value;
                this.RaisePropertyChanged("RedirectFrom");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RedirectTo {
            get {
                return this.redirectToField;
            }
            set {
                this.redirectToField = value;
                this.RaisePropertyChanged("RedirectTo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long CallID {
            get {
                return this.callIDField;
            }
            set {
                this.callIDField = value;
                this.RaisePropertyChanged("CallID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime CallTime {
            get {
                return this.callTimeField;
            }
            set {
                this.callTimeField = value;
                this.RaisePropertyChanged("CallTime");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FromNumber {
            get {
                return this.fromNumberField;
            }
            set {
                this.fromNumberField = value;
                this.RaisePropertyChanged("FromNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ToNumber {
            get {
                return this.toNumberField;
            }
            set {
                this.toNumberField = value;
                this.RaisePropertyChanged("ToNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
                this.RaisePropertyChanged("Duration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public long StorageSize {
            get {
                return this.storageSizeField;
            }
            set {
                this.storageSizeField = value;
                this.RaisePropertyChanged("StorageSize");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.Guid ExtensionId {
            get {
                return this.extensionIdField;
            }
            set {
                this.extensionIdField = value;
                this.RaisePropertyChanged("ExtensionId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public System.Guid CallGuid {
            get {
                return this.callGuidField;
            }
            set {
                this.callGuidField = value;
                this.RaisePropertyChanged("CallGuid");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string RecordingFileLocation {
            get {
                return this.recordingFileLocationField;
            }
            set {
                this.recordingFileLocationField = value;
                this.RaisePropertyChanged("RecordingFileLocation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string MD5Hash {
            get {
                return this.mD5HashField;
            }
            set {
                this.mD5HashField = value;
                this.RaisePropertyChanged("MD5Hash");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ToCallerID {
            get {
                return this.toCallerIDField;
            }
            set {
                this.toCallerIDField = value;
                this.RaisePropertyChanged("ToCallerID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string FromCallerID {
            get {
                return this.fromCallerIDField;
            }
            set {
                this.fromCallerIDField = value;
                this.RaisePropertyChanged("FromCallerID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool CallExpires {
            get {
                return this.callExpiresField;
            }
            set {
                this.callExpiresField = value;
                this.RaisePropertyChanged("CallExpires");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int FromConnectionId {
            get {
                return this.fromConnectionIdField;
            }
            set {
                this.fromConnectionIdField = value;
                this.RaisePropertyChanged("FromConnectionId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
                this.RaisePropertyChanged("Comments");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ExternalID {
            get {
                return this.externalIDField;
            }
            set {
                this.externalIDField = value;
                this.RaisePropertyChanged("ExternalID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ChannelName {
            get {
                return this.channelNameField;
            }
            set {
                this.channelNameField = value;
                this.RaisePropertyChanged("ChannelName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
                this.RaisePropertyChanged("CategoryID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
                this.RaisePropertyChanged("CategoryName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string CategoryIconUrl {
            get {
                return this.categoryIconUrlField;
            }
            set {
                this.categoryIconUrlField = value;
                this.RaisePropertyChanged("CategoryIconUrl");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string RecorderAddress {
            get {
                return this.recorderAddressField;
            }
            set {
                this.recorderAddressField = value;
                this.RaisePropertyChanged("RecorderAddress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string RecordingFileLink {
            get {
                return this.recordingFileLinkField;
            }
            set {
                this.recordingFileLinkField = value;
                this.RaisePropertyChanged("RecordingFileLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public decimal HasAudioMiningHit {
            get {
                return this.hasAudioMiningHitField;
            }
            set {
                this.hasAudioMiningHitField = value;
                this.RaisePropertyChanged("HasAudioMiningHit");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public System.Guid ScreenRecordingGuid {
            get {
                return this.screenRecordingGuidField;
            }
            set {
                this.screenRecordingGuidField = value;
                this.RaisePropertyChanged("ScreenRecordingGuid");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public bool CutInProgress {
            get {
                return this.cutInProgressField;
            }
            set {
                this.cutInProgressField = value;
                this.RaisePropertyChanged("CutInProgress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool CutNotInProgress {
            get {
                return this.cutNotInProgressField;
            }
            set {
                this.cutNotInProgressField = value;
                this.RaisePropertyChanged("CutNotInProgress");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public short AudioPolicyState {
            get {
                return this.audioPolicyStateField;
            }
            set {
                this.audioPolicyStateField = value;
                this.RaisePropertyChanged("AudioPolicyState");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool IsOnDemandAudioPolicyEnabled {
            get {
                return this.isOnDemandAudioPolicyEnabledField;
            }
            set {
                this.isOnDemandAudioPolicyEnabledField = value;
                this.RaisePropertyChanged("IsOnDemandAudioPolicyEnabled");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public short ScreenRecordingPolicyState {
            get {
                return this.screenRecordingPolicyStateField;
            }
            set {
                this.screenRecordingPolicyStateField = value;
                this.RaisePropertyChanged("ScreenRecordingPolicyState");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public bool IsOnDemandScreenRecordingPolicyEnabled {
            get {
                return this.isOnDemandScreenRecordingPolicyEnabledField;
            }
            set {
                this.isOnDemandScreenRecordingPolicyEnabledField = value;
                this.RaisePropertyChanged("IsOnDemandScreenRecordingPolicyEnabled");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string TimeDisplay {
            get {
                return this.timeDisplayField;
            }
            set {
                this.timeDisplayField = value;
                this.RaisePropertyChanged("TimeDisplay");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string NumberDisplay {
            get {
                return this.numberDisplayField;
            }
            set {
                this.numberDisplayField = value;
                this.RaisePropertyChanged("NumberDisplay");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string CallDirectionString {
            get {
                return this.callDirectionStringField;
            }
            set {
                this.callDirectionStringField = value;
                this.RaisePropertyChanged("CallDirectionString");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string EncryptedCallID {
            get {
                return this.encryptedCallIDField;
            }
            set {
                this.encryptedCallIDField = value;
                this.RaisePropertyChanged("EncryptedCallID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public bool IsFileAvailable {
            get {
                return this.isFileAvailableField;
            }
            set {
                this.isFileAvailableField = value;
                this.RaisePropertyChanged("IsFileAvailable");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string RelevantNumberString {
            get {
                return this.relevantNumberStringField;
            }
            set {
                this.relevantNumberStringField = value;
                this.RaisePropertyChanged("RelevantNumberString");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string RelevantCallerID {
            get {
                return this.relevantCallerIDField;
            }
            set {
                this.relevantCallerIDField = value;
                this.RaisePropertyChanged("RelevantCallerID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string DateString {
            get {
                return this.dateStringField;
            }
            set {
                this.dateStringField = value;
                this.RaisePropertyChanged("DateString");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string TimeString {
            get {
                return this.timeStringField;
            }
            set {
                this.timeStringField = value;
                this.RaisePropertyChanged("TimeString");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string TimeStringMinutes {
            get {
                return this.timeStringMinutesField;
            }
            set {
                this.timeStringMinutesField = value;
                this.RaisePropertyChanged("TimeStringMinutes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string DayOfWeek {
            get {
                return this.dayOfWeekField;
            }
            set {
                this.dayOfWeekField = value;
                this.RaisePropertyChanged("DayOfWeek");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string NumberString {
            get {
                return this.numberStringField;
            }
            set {
                this.numberStringField = value;
                this.RaisePropertyChanged("NumberString");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public bool SaveRecording {
            get {
                return this.saveRecordingField;
            }
            set {
                this.saveRecordingField = value;
                this.RaisePropertyChanged("SaveRecording");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string RecordingFileStreamingLocationAsMP3 {
            get {
                return this.recordingFileStreamingLocationAsMP3Field;
            }
            set {
                this.recordingFileStreamingLocationAsMP3Field = value;
                this.RaisePropertyChanged("RecordingFileStreamingLocationAsMP3");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string RecordingFileLocationAsM3U {
            get {
                return this.recordingFileLocationAsM3UField;
            }
            set {
                this.recordingFileLocationAsM3UField = value;
                this.RaisePropertyChanged("RecordingFileLocationAsM3U");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string ExternalLink {
            get {
                return this.externalLinkField;
            }
            set {
                this.externalLinkField = value;
                this.RaisePropertyChanged("ExternalLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string ArchiveExternalLink {
            get {
                return this.archiveExternalLinkField;
            }
            set {
                this.archiveExternalLinkField = value;
                this.RaisePropertyChanged("ArchiveExternalLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string AudioPlaybackLink {
            get {
                return this.audioPlaybackLinkField;
            }
            set {
                this.audioPlaybackLinkField = value;
                this.RaisePropertyChanged("AudioPlaybackLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public bool CallBackMonitoring {
            get {
                return this.callBackMonitoringField;
            }
            set {
                this.callBackMonitoringField = value;
                this.RaisePropertyChanged("CallBackMonitoring");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public bool StreamingMonitoring {
            get {
                return this.streamingMonitoringField;
            }
            set {
                this.streamingMonitoringField = value;
                this.RaisePropertyChanged("StreamingMonitoring");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string StreamingMonitorVisibility {
            get {
                return this.streamingMonitorVisibilityField;
            }
            set {
                this.streamingMonitorVisibilityField = value;
                this.RaisePropertyChanged("StreamingMonitorVisibility");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public long ISOFileID {
            get {
                return this.iSOFileIDField;
            }
            set {
                this.iSOFileIDField = value;
                this.RaisePropertyChanged("ISOFileID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public long CallSurveyID {
            get {
                return this.callSurveyIDField;
            }
            set {
                this.callSurveyIDField = value;
                this.RaisePropertyChanged("CallSurveyID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public bool HasVideoRecordingFile {
            get {
                return this.hasVideoRecordingFileField;
            }
            set {
                this.hasVideoRecordingFileField = value;
                this.RaisePropertyChanged("HasVideoRecordingFile");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public bool VideoRecordingToDelete {
            get {
                return this.videoRecordingToDeleteField;
            }
            set {
                this.videoRecordingToDeleteField = value;
                this.RaisePropertyChanged("VideoRecordingToDelete");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public int VideoRecordingRecStateId {
            get {
                return this.videoRecordingRecStateIdField;
            }
            set {
                this.videoRecordingRecStateIdField = value;
                this.RaisePropertyChanged("VideoRecordingRecStateId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public int ClassificationId {
            get {
                return this.classificationIdField;
            }
            set {
                this.classificationIdField = value;
                this.RaisePropertyChanged("ClassificationId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public bool HasMd5Hash {
            get {
                return this.hasMd5HashField;
            }
            set {
                this.hasMd5HashField = value;
                this.RaisePropertyChanged("HasMd5Hash");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public bool HasAudioMinerIndexes {
            get {
                return this.hasAudioMinerIndexesField;
            }
            set {
                this.hasAudioMinerIndexesField = value;
                this.RaisePropertyChanged("HasAudioMinerIndexes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
        public bool HasAudioTranscription {
            get {
                return this.hasAudioTranscriptionField;
            }
            set {
                this.hasAudioTranscriptionField = value;
                this.RaisePropertyChanged("HasAudioTranscription");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=67)]
        public AudioTranscription[] AudioTranscriptions {
            get {
                return this.audioTranscriptionsField;
            }
            set {
                this.audioTranscriptionsField = value;
                this.RaisePropertyChanged("AudioTranscriptions");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        public bool IsVideoFileAvailable {
            get {
                return this.isVideoFileAvailableField;
            }
            set {
                this.isVideoFileAvailableField = value;
                this.RaisePropertyChanged("IsVideoFileAvailable");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        public string VideoCallExternalLink {
            get {
                return this.videoCallExternalLinkField;
            }
            set {
                this.videoCallExternalLinkField = value;
                this.RaisePropertyChanged("VideoCallExternalLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        public string VideoPlaybackLink {
            get {
                return this.videoPlaybackLinkField;
            }
            set {
                this.videoPlaybackLinkField = value;
                this.RaisePropertyChanged("VideoPlaybackLink");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        public System.DateTime ConvertedCallTime {
            get {
                return this.convertedCallTimeField;
            }
            set {
                this.convertedCallTimeField = value;
                this.RaisePropertyChanged("ConvertedCallTime");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        public string TimeZoneDisplayName {
            get {
                return this.timeZoneDisplayNameField;
            }
            set {
                this.timeZoneDisplayNameField = value;
                this.RaisePropertyChanged("TimeZoneDisplayName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=73)]
        public CallMediaFileInfo[] AvailableMediaFiles {
            get {
                return this.availableMediaFilesField;
            }
            set {
                this.availableMediaFilesField = value;
                this.RaisePropertyChanged("AvailableMediaFiles");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=74)]
        public CallMediaFileInfo[] AllMediaFiles {
            get {
                return this.allMediaFilesField;
            }
            set {
                this.allMediaFilesField = value;
                this.RaisePropertyChanged("AllMediaFiles");
            }
        }
    }
}
