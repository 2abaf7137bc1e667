using System;

namespace AutoFormatter {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class AFSettings : global::System.Configuration.ApplicationSettingsBase {
        
        public const int ProgressUpdateStep = 10;
        int allowedcount;
        BlockMode[] allowedmodes;

        public readonly BlockMode[] BlockModes = (BlockMode[])Enum.GetValues(typeof(BlockMode));

        public AFSettings() {
            SetAllowed();
        }

        public ButtonMode ButtonStyle {
            get {
                return (ButtonMode)ButtonStyleIndex;
            }
        }
        public bool ButtonStyleHasCheckedMode {
            get {
                return ButtonStyle == ButtonMode.Checkbox || ButtonStyle == ButtonMode.Radio;
            }
        }
        public bool ButtonStyleHasSpans {
            get {
                return ButtonStyleHasCheckedMode || ButtonStyle == ButtonMode.TextOnly;
            }
        }
        public BlockMode StartAs {
            get {
                return Showblock ? (BlockMode)StartAsFlag : BlockMode.Full;
            }
        }
        public int StartAsIndex {
            get {
                return Array.IndexOf(BlockModes, StartAs);
            }
            set {
                StartAsFlag = (int)BlockModes[value];
            }
        }
        public int AllowedStartAsIndex {
            get { 
                
                if (allowedcount == 0)
                    return -1;
                int i = AllowedIndexOf(StartAs);
                return i < 0 ? 0 : i;
            }
        }
        public BlockMode AllowedStartAs {
            get { return allowedcount == 0 ? StartAs : allowedmodes[AllowedStartAsIndex]; }
            
        }
        public string AllowedStartAsString {
            get { return AllowedStartAs + ""; }
            
        }

        public InputElement GetInputElement() {
            InputElement ie = new InputElement();
            ie.Type = ButtonStyle + "";
            return ie;
        }

        public Border GetBorder() {
            if (ShowBorder) {
                Border b = new Border();
                b.Style = BorderStyle;
                b.Width = (int)BorderWidth;
                b.Color = BorderColor;
                return b;
            }
            return null;
        }
        public bool UseFixedWidth {
            get {
                return UserSetFixedWidth || ButtonStyle == ButtonMode.Button;
            }
        }
        
        public bool ShowBorder {
            get {
                return Showblock && UseBorder;
            }
        }
        
        public bool ShowSwitchModes {
            get {
                return AllowSwitchMode && allowedcount > 1;
            }
        }

        public bool AllowSwitchMode {
            get {
                return Showblock && AllowSizeChange;
            }
        }
        
        
        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {

            switch (e.PropertyName) {
                case "AllowedModesFlag":
                    SetAllowed(); break;
            }
         
            
            base.OnPropertyChanged(sender, e);
        }
        private void SetAllowed() {
            allowedcount = 0;
            int i = AllowedModesFlag;
            while (i > 0) {
                if ((i & 1) > 0)
                    allowedcount++;
                i >>= 1;
            }
            allowedmodes = new BlockMode[allowedcount];
            int j = 0;
            int f = AllowedModesFlag;
            foreach (BlockMode m in BlockModes) {
                if ((f & (int)m) > 0)
                    allowedmodes[j++] = m;
            }
        }

        public int AllowedModesCount { get { return allowedcount; } }
        public BlockMode[] AllowedModes { get { return allowedmodes; } }

        public int AllowedIndexOf(BlockMode bm) {
            return Array.IndexOf(allowedmodes, bm);
        }
        public bool IsAllowed(BlockMode bm) {
            return ShowSwitchModes && ((int)bm & AllowedModesFlag) > 0;
        }

        public BorderStyles BorderStyle {
            get {
                return (BorderStyles)BorderStyleIndex;
            }
        }

        private static AFSettings defaultInstance = ((AFSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AFSettings())));
		
        public static AFSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Showblock {
            get {
                return ((bool)(this["Showblock"]));
            }
            set {
                this["Showblock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseBorder {
            get {
                return ((bool)(this["UseBorder"]));
            }
            set {
                this["UseBorder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color BorderColor {
            get {
                return ((global::System.Drawing.Color)(this["BorderColor"]));
            }
            set {
                this["BorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllowSizeChange {
            get {
                return ((bool)(this["AllowSizeChange"]));
            }
            set {
                this["AllowSizeChange"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int StartAsFlag {
            get {
                return ((int)(this["StartAsFlag"]));
            }
            set {
                this["StartAsFlag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ButtonStyleIndex {
            get {
                return ((int)(this["ButtonStyleIndex"]));
            }
            set {
                this["ButtonStyleIndex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gainsboro")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color BackColor {
            get {
                return ((global::System.Drawing.Color)(this["BackColor"]));
            }
            set {
                this["BackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1043{\\fonttbl{\\f0\\froman\\fprq2\\fcharset0 Tim" +
            "es New Roman;}{\\f1\\fswiss\\fprq2\\fcharset0 Microsoft Sans Serif;}{\\f2\\fscript\\fprq" +
            "2\\fcharset0 Comic Sans MS;}{\\f3\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n{\\colortbl ;" +
            "\\red0\\green0\\blue255;\\red128\\green0\\blue128;\\red0\\green255\\blue0;}\r\n\\viewkind4\\uc1\\" +
            "pard\\lang1033\\f0\\fs24 Paste your \\cf1 RTF\\cf0  text here.\\par\r\n\\b Bold \\b0\\i Itali" +
            "c \\ul\\i0 Underline\\par\r\n\\cf2\\ulnone\\f1 MS Sans Serif \\cf3\\f2 Comic\\par\r\n\\cf0\\par\r\n" +
            "\\pard\\lang1043\\f3\\fs17}")]
        public string LastRTF {
            get {
                return ((string)(this["LastRTF"]));
            }
            set {
                this["LastRTF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public decimal MarginLeft {
            get {
                return ((decimal)(this["MarginLeft"]));
            }
            set {
                this["MarginLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public decimal MarginRight {
            get {
                return ((decimal)(this["MarginRight"]));
            }
            set {
                this["MarginRight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal BorderWidth {
            get {
                return ((decimal)(this["BorderWidth"]));
            }
            set {
                this["BorderWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("125")]
        public decimal DefaultHeight {
            get {
                return ((decimal)(this["DefaultHeight"]));
            }
            set {
                this["DefaultHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public decimal FontSize {
            get {
                return ((decimal)(this["FontSize"]));
            }
            set {
                this["FontSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseCopyLink {
            get {
                return ((bool)(this["UseCopyLink"]));
            }
            set {
                this["UseCopyLink"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public decimal TabIndent {
            get {
                return ((decimal)(this["TabIndent"]));
            }
            set {
                this["TabIndent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMessageAfterCopy {
            get {
                return ((bool)(this["ShowMessageAfterCopy"]));
            }
            set {
                this["ShowMessageAfterCopy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public decimal TabSpaces {
            get {
                return ((decimal)(this["TabSpaces"]));
            }
            set {
                this["TabSpaces"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int BorderStyleIndex {
            get {
                return ((int)(this["BorderStyleIndex"]));
            }
            set {
                this["BorderStyleIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Some text <i>before</i> code block")]
        public string TestHTMLBeforeBlock {
            get {
                return ((string)(this["TestHTMLBeforeBlock"]));
            }
            set {
                this["TestHTMLBeforeBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Some text <i>after</i> code block")]
        public string TestHTMLAfterBlock {
            get {
                return ((string)(this["TestHTMLAfterBlock"]));
            }
            set {
                this["TestHTMLAfterBlock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<b>  Code </b>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string HeaderText {
            get {
                return ((string)(this["HeaderText"]));
            }
            set {
                this["HeaderText"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int AllowedModesFlag {
            get {
                return ((int)(this["AllowedModesFlag"]));
            }
            set {
                this["AllowedModesFlag"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal ButtonWidth {
            get {
                return ((decimal)(this["ButtonWidth"]));
            }
            set {
                this["ButtonWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UserSetFixedWidth {
            get {
                return ((bool)(this["UserSetFixedWidth"]));
            }
            set {
                this["UserSetFixedWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowSelectionBorder {
            get {
                return ((bool)(this["ShowSelectionBorder"]));
            }
            set {
                this["ShowSelectionBorder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("font:'11px Microsoft Sans Serif'")]
        public string CustomHeaderStyle {
            get {
                return ((string)(this["CustomHeaderStyle"]));
            }
            set {
                this["CustomHeaderStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomBlockStyle {
            get {
                return ((string)(this["CustomBlockStyle"]));
            }
            set {
                this["CustomBlockStyle"] = value;
            }
        }
    }
}
