/*
 * Exposes localized text as static, read-only string properties on the partial Resources class,
 * one property per resource key. Every getter passes its own key literal, plus the shared
 * resourceCulture, to Resources.ResourceManager.GetObject and casts the result to string. The
 * whole set therefore follows whatever culture resourceCulture holds. Nothing is cached or changed
 * here: each read does a fresh lookup and returns the stored string unchanged. A key the resource
 * chain lacks comes back as null, and a key holding a non-string object throws at the cast.
 */
using System.Windows;

#pragma warning disable 1591

namespace telvoVia.Properties {
    public partial class Resources {
        
        /// <summary>
        /// The lookup uses the string literal in the getter, not the property name. Renaming the
        /// property alone leaves lookup working. Changing the literal to a key the resource set
        /// lacks makes this getter return null, with no compile-time error to flag it.
        /// </summary>
        public static string mainbstgLblProcInfo1 {
            get {
                // GetObject returns object, and the explicit (string) cast is a reference
                // conversion. A null result passes through as null. A stored value of another
                // type, such as an image or a byte array, raises InvalidCastException here rather
                // than later in the caller.
                return ((string)(Resources.ResourceManager.GetObject("mainbstgLblProcInfo1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// This key is looked up on its own, separately from mainbstgLblProcInfo1. One of the two
        /// can be found in a specific culture's resources while the other falls back to the neutral
        /// set, so the pair can come back in different languages.
        /// </summary>
        public static string mainbstgLblProcInfo2 {
            get {
                // When resourceCulture is null, ResourceManager takes the calling thread's
                // CurrentUICulture. Two threads with different UI cultures can then get different
                // text from this same getter.
                return ((string)(Resources.ResourceManager.GetObject("mainbstgLblProcInfo2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Culture fallback, traced: with resourceCulture set to fr-CA and this key present only in
        /// the neutral resources, the manager tries fr-CA, then fr, then the neutral set, and
        /// returns the first match. If no set in that chain can be loaded at all, ResourceManager
        /// throws MissingManifestResourceException instead of returning null.
        /// </summary>
        public static string mainbstgLinkPrinterProperty {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgLinkPrinterProperty", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The four DXFType keys that start here are independent lookups. No code in this class
        /// ties them together or fixes their order. Any list built from them takes its order from
        /// the caller, not from the numeric suffix.
        /// </summary>
        public static string mainbstgSaveDXFcboDXFType1 {
            get {
                // Each of the DXFType getters repeats the same lookup-and-cast. If a translation
                // supplies only some of the four, the missing ones fall back separately, so a
                // combo list built from them can mix languages.
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFcboDXFType1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The numeric suffix is part of the key literal only; nothing here parses it. Index 2 is
        /// just the text of the key "mainbstgSaveDXFcboDXFType2", so adding a fifth entry takes a
        /// new property with its own literal.
        /// </summary>
        public static string mainbstgSaveDXFcboDXFType2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFcboDXFType2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Like its siblings, this getter returns null rather than throwing when the key is absent
        /// from every culture in the fallback chain. A caller that puts the value straight into a
        /// control should allow for an empty or null label.
        /// </summary>
        public static string mainbstgSaveDXFcboDXFType3 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFcboDXFType3", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The last of the four DXFType entries. With resourceCulture set to de and the key present
        /// in both the de and neutral sets, the de string wins and the neutral one is never read.
        /// </summary>
        public static string mainbstgSaveDXFcboDXFType4 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFcboDXFType4", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Static property with no instance state. Reading it from any code path goes straight to
        /// the shared ResourceManager, so changing resourceCulture between two reads of this
        /// property can give two different strings.
        /// </summary>
        public static string mainbstgSaveDXFcboTxtBlk {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFcboTxtBlk", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The value is returned as it is stored, with no trimming or formatting. Any placeholders
        /// or line breaks in the resource text reach the caller unchanged.
        /// </summary>
        public static string mainbstgSaveDXFStatusBar {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgSaveDXFStatusBar", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The four TabItemSave properties from here on are separate keys. Each one resolves by
        /// itself through the same culture chain, so a tab strip filled from them picks up
        /// translations per key rather than all at once.
        /// </summary>
        public static string mainbstgTabItemSaveARForm {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTabItemSaveARForm", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Case matters when the key is matched by the default ResourceManager settings, unless
        /// IgnoreCase is turned on. Writing "mainbstgtabitemsavedxf" in the literal would miss the
        /// stored key "mainbstgTabItemSaveDXF" and give null.
        /// </summary>
        public static string mainbstgTabItemSaveDXF {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTabItemSaveDXF", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same pattern as the other tab keys. The getter does no null check of its own, so
        /// whatever GetObject produces, after the cast, is what the caller sees.
        /// </summary>
        public static string mainbstgTabItemSaveImage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTabItemSaveImage", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the TabItemSave group. Nothing in this class checks that the four tabs' keys all
        /// exist; a missing one only shows up at runtime as null.
        /// </summary>
        public static string mainbstgTabItemSaveSTL {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTabItemSaveSTL", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The four TBcboItem properties starting here are looked up one at a time. File order
        /// (4Page, Long, SngPage, Vert) follows the order of the property names, not any order a
        /// combo box might need.
        /// </summary>
        public static string mainbstgTBcboItem4Page {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBcboItem4Page", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the string stored under "mainbstgTBcboItemLong" for the current resourceCulture
        /// chain. If the resource entry were stored as a non-string type, the cast on the next line
        /// would throw InvalidCastException each time this property is read.
        /// </summary>
        public static string mainbstgTBcboItemLong {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBcboItemLong", resourceCulture)));
            }
        }
        
        /// <summary>
        /// No caching, so every read repeats the lookup. Code that reads this getter in a tight
        /// loop pays for a resource lookup per iteration instead of reusing a local copy.
        /// </summary>
        public static string mainbstgTBcboItemSngPage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBcboItemSngPage", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Ends the TBcboItem group. A translation that adds only some of the four keys leaves the
        /// rest showing the fallback language, because each getter resolves its own key.
        /// </summary>
        public static string mainbstgTBcboItemVert {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBcboItemVert", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The TB-prefixed properties from here on share the same two-step contract: lookup by
        /// literal, then a reference cast. Their names put them in one alphabetical run, but the
        /// code does not group them.
        /// </summary>
        public static string mainbstgTBExistOpen {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBExistOpen", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The key literal and property name are written out twice by hand. A mismatch between them
        /// does not break the build, it only changes which resource is read.
        /// </summary>
        public static string mainbstgTBImgSave {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBImgSave", resourceCulture)));
            }
        }
        
        /// <summary>
        /// With resourceCulture null and the thread's CurrentUICulture set to ja-JP, the lookup
        /// tries ja-JP, then ja, then the neutral set, and returns the first string it finds under
        /// this key.
        /// </summary>
        public static string mainbstgTBImgSel {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBImgSel", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Like every getter here, this one has no setter. The text can be changed only by editing
        /// the resource data or by changing which culture is looked up.
        /// </summary>
        public static string mainbstgTBLatestFile {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBLatestFile", resourceCulture)));
            }
        }
        
        /// <summary>
        /// mainbstgTBLicenseInfo, mainbstgTBLicenseInfo1 and mainbstgTBLicenseInfo2 are three
        /// distinct keys. The unsuffixed one does not combine the other two; each returns only its
        /// own stored string.
        /// </summary>
        public static string mainbstgTBLicenseInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBLicenseInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// First of the suffixed LicenseInfo pair. Its lookup does not touch the unsuffixed key, so
        /// a missing "mainbstgTBLicenseInfo1" gives null even when "mainbstgTBLicenseInfo" exists.
        /// </summary>
        public static string mainbstgTBLicenseInfo1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBLicenseInfo1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Second of the suffixed pair. Any joining of the 1 and 2 values into one message happens
        /// outside this class; here each is returned separately.
        /// </summary>
        public static string mainbstgTBLicenseInfo2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBLicenseInfo2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// mainbstgTBNew and mainbstgTBNewFile below are different keys with separate lookups, even
        /// though one name is a prefix of the other. ResourceManager matches the whole key, not a
        /// leading part.
        /// </summary>
        public static string mainbstgTBNew {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBNew", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Whole-key match again: asking for "mainbstgTBNewFile" never returns the text stored
        /// under "mainbstgTBNew", even when only the shorter key is present.
        /// </summary>
        public static string mainbstgTBNewFile {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBNewFile", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the stored text for "mainbstgTBOpen". This key is distinct from "mainbstgTIOpen"
        /// further down, so the two can hold different text for the same culture.
        /// </summary>
        public static string mainbstgTBOpen {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBOpen", resourceCulture)));
            }
        }
        
        /// <summary>
        /// A read-only static accessor. Because the class is partial, resourceCulture and
        /// ResourceManager belong to the same Resources type even though this declaration only uses
        /// them and does not declare them.
        /// </summary>
        public static string mainbstgTBOpenGLInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBOpenGLInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// mainbstgTBOption and mainbstgTIOption are separate entries. Updating the translation of
        /// one leaves the other as it was.
        /// </summary>
        public static string mainbstgTBOption {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBOption", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The OtherLInfo pair starting here follows the same rule as the LicenseInfo keys: two
        /// independent lookups, with nothing here joining or ordering them.
        /// </summary>
        public static string mainbstgTBOtherLInfo1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBOtherLInfo1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Second OtherLInfo key. When it is missing from the chosen culture and from the neutral
        /// set, the getter returns null rather than an empty string.
        /// </summary>
        public static string mainbstgTBOtherLInfo2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBOtherLInfo2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The cast is applied after GetObject returns, so the resource lookup and its culture
        /// fallback finish before any type check. A wrongly typed value is found only once the
        /// lookup has succeeded.
        /// </summary>
        public static string mainbstgTBPaperOrnt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPaperOrnt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The print-related TB properties from here through mainbstgTBPrintWS each read their own
        /// key. The shared "mainbstgTBPrint" prefix gives no inheritance or fallback between them.
        /// </summary>
        public static string mainbstgTBPrint {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPrint", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Full-key match: "mainbstgTBPrinter" is resolved separately from "mainbstgTBPrint", so a
        /// translation of the shorter key does not fill in this one.
        /// </summary>
        public static string mainbstgTBPrinter {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPrinter", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same lookup-and-cast. The returned string may differ per culture in length and wording.
        /// The getter makes no promise about length or content beyond what the resource holds.
        /// </summary>
        public static string mainbstgTBPrintLayout {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPrintLayout", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainbstgTBPrintObj" for the current culture chain. Like its siblings, it adds no
        /// error handling, so an InvalidCastException from a wrongly typed entry reaches the caller
        /// unchanged.
        /// </summary>
        public static string mainbstgTBPrintObj {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPrintObj", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the TBPrint run. All five print keys are independent entries; adding a culture
        /// that translates only some of them gives mixed-language results across them.
        /// </summary>
        public static string mainbstgTBPrintWS {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBPrintWS", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the string for "mainbstgTBProdInfo". The "mainbstgTIProdInfo" key below is a
        /// different entry and may hold different text.
        /// </summary>
        public static string mainbstgTBProdInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBProdInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The digit ends the key literal "mainbstgTBSave2". No key "mainbstgTBSave" is read
        /// anywhere in this class, so the suffix does not select among numbered variants.
        /// </summary>
        public static string mainbstgTBSave2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBSave2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Separate from "mainbstgTISaveAs" below; the TB and TI forms are read independently and
        /// can be translated independently.
        /// </summary>
        public static string mainbstgTBSaveAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBSaveAs", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Each read calls into ResourceManager again. A caller that needs the same message several
        /// times while resourceCulture stays the same gets equal strings each time, but only
        /// because the lookup is repeated.
        /// </summary>
        public static string mainbstgTBSetMsg {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBSetMsg", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The StlInfo pair from here on are independent keys. If a message is split across the 1
        /// and 2 entries, this class returns them separately and leaves any joining to the caller.
        /// </summary>
        public static string mainbstgTBStlInfo1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBStlInfo1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Second StlInfo key. With resourceCulture set to zh-Hans and only the first key
        /// translated, this getter falls back to the neutral text while StlInfo1 returns the
        /// zh-Hans text.
        /// </summary>
        public static string mainbstgTBStlInfo2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBStlInfo2", resourceCulture)));
            }
        }
        
        /// <summary>
        /// A plain string comes back. Any numeric ratio shown next to it comes from elsewhere; this
        /// getter does no parsing or arithmetic.
        /// </summary>
        public static string mainbstgTBStlOutRatio {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBStlOutRatio", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainbstgTBSystemInfo". A missing key gives null, which WPF text properties
        /// display as empty rather than raising an error, so the gap can go unnoticed.
        /// </summary>
        public static string mainbstgTBSystemInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBSystemInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same contract as the rest: a static, culture-dependent, uncached lookup of one key cast
        /// to string.
        /// </summary>
        public static string mainbstgTBUserInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBUserInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the TB-prefixed run. The TI-prefixed properties after it follow the same pattern
        /// with their own separate keys.
        /// </summary>
        public static string mainbstgTBWndEdit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTBWndEdit", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The TI properties from here through mainbstgTISaveAs mirror several TB names. Each TI
        /// getter reads only its own key, so it never borrows text from the matching TB entry.
        /// </summary>
        public static string mainbstgTIClose {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTIClose", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "mainbstgTINew" is looked up in full. Neither "mainbstgTBNew" nor "mainbstgTBNewFile"
        /// takes part in this lookup, even when this key is missing.
        /// </summary>
        public static string mainbstgTINew {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTINew", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainbstgTIOpen" through the culture chain. A missing entry gives null,
        /// independent of whether "mainbstgTBOpen" exists.
        /// </summary>
        public static string mainbstgTIOpen {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTIOpen", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same shape. The cast is applied to the object that GetObject returns and does not
        /// convert between types, so a stored non-string value is never turned into text here.
        /// </summary>
        public static string mainbstgTIOption {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTIOption", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Separate from "mainbstgTBPrint". Translation files need both keys if both are shown.
        /// </summary>
        public static string mainbstgTIPrint {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTIPrint", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainbstgTIProdInfo". Nothing in the class keeps this and "mainbstgTBProdInfo" in
        /// step.
        /// </summary>
        public static string mainbstgTIProdInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTIProdInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the TI group. Its literal "mainbstgTISaveAs" must match the stored key exactly,
        /// including case, for the lookup to succeed under default settings.
        /// </summary>
        public static string mainbstgTISaveAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTISaveAs", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The TxtBlk properties from here are further independent keys. Any grouping comes from
        /// the shared name prefix only; the lookups do not depend on each other.
        /// </summary>
        public static string mainbstgTxtBlkExport {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkExport", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "mainbstgTxtBlkSaveARFormPC" and "mainbstgTxtBlkSaveARFormPCInfo" on the next property
        /// are separate keys. The whole-key match keeps the longer one from being satisfied by the
        /// shorter.
        /// </summary>
        public static string mainbstgTxtBlkSaveARFormPC {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSaveARFormPC", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads the longer of the two PC keys. A culture that translates only
        /// "mainbstgTxtBlkSaveARFormPC" leaves this one on the fallback text.
        /// </summary>
        public static string mainbstgTxtBlkSaveARFormPCInfo {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSaveARFormPCInfo", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Same lookup-and-cast; no device or I/O work happens here, only retrieval of a stored
        /// string.
        /// </summary>
        public static string mainbstgTxtBlkSaveARFormToDevice {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSaveARFormToDevice", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the text under "mainbstgTxtBlkSaveDXF". It does not depend on, or read, the
        /// DXFType keys near the top of the class.
        /// </summary>
        public static string mainbstgTxtBlkSaveDXF {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSaveDXF", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainbstgTxtBlkSaveSTL" for the current resourceCulture chain. A null result means
        /// no set in the chain held the key.
        /// </summary>
        public static string mainbstgTxtBlkSaveSTL {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSaveSTL", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the mainbstg-prefixed properties. The properties below use other prefixes, but
        /// the lookup pattern stays the same.
        /// </summary>
        public static string mainbstgTxtBlkSiteModel {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbstgTxtBlkSiteModel", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Single-key accessor. The returned text is whatever the resource holds, with no trimming,
        /// so leading or trailing spaces stored in the resource appear in the result.
        /// </summary>
        public static string mainbtnAddFldrFldrName {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainbtnAddFldrFldrName", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The three PersItem keys appear in alphabetical order here (Moderate, Strong, Weak). Any
        /// ordering a combo box needs comes from the caller, not from this file.
        /// </summary>
        public static string maincmbStatusBarPersItemModerate {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarPersItemModerate", resourceCulture)));
            }
        }
        
        public static string maincmbStatusBarPersItemStrong {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarPersItemStrong", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "maincmbStatusBarPersItemWeak". Each PersItem getter falls back separately, so a
        /// partly translated culture can show mixed languages across the three choices.
        /// </summary>
        public static string maincmbStatusBarPersItemWeak {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarPersItemWeak", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The three ViewMode keys from here on are independent lookups, listed alphabetically as
        /// Actualsize, Drawing, Walkthrough.
        /// </summary>
        public static string maincmbStatusBarViewModeActualsize {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarViewModeActualsize", resourceCulture)));
            }
        }
        
        public static string maincmbStatusBarViewModeDrawing {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarViewModeDrawing", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "maincmbStatusBarViewModeWalkthrough" is matched as a whole key. It shares no lookup
        /// with the "mainMenuDispGWalkthrough..." keys further down.
        /// </summary>
        public static string maincmbStatusBarViewModeWalkthrough {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincmbStatusBarViewModeWalkthrough", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The maincontextMenuFolder properties from here through VisibleAllTrue are independent
        /// keys, each resolved on its own through the culture chain.
        /// </summary>
        public static string maincontextMenuFolderAddDown {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderAddDown", resourceCulture)));
            }
        }
        
        public static string maincontextMenuFolderAddUp {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderAddUp", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the string for "maincontextMenuFolderCameraErase". Calling the getter only
        /// fetches text; it changes no camera or folder state.
        /// </summary>
        public static string maincontextMenuFolderCameraErase {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderCameraErase", resourceCulture)));
            }
        }
        
        public static string maincontextMenuFolderCameraRec {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderCameraRec", resourceCulture)));
            }
        }
        
        public static string maincontextMenuFolderColorEnable {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderColorEnable", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "maincontextMenuFolderCopy". This key is distinct from
        /// "mainMenuaddObjEditStdlblstdCopy" and the other copy-related keys below.
        /// </summary>
        public static string maincontextMenuFolderCopy {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderCopy", resourceCulture)));
            }
        }
        
        public static string maincontextMenuFolderDelete {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderDelete", resourceCulture)));
            }
        }
        
        /// <summary>
        /// VisibleAllFalse and VisibleAllTrue are two separate keys. The getters return each one's
        /// stored string and do not derive one from the other.
        /// </summary>
        public static string maincontextMenuFolderVisibleAllFalse {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderVisibleAllFalse", resourceCulture)));
            }
        }
        
        public static string maincontextMenuFolderVisibleAllTrue {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maincontextMenuFolderVisibleAllTrue", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainDInfoScr properties from here through mainDInfoScrweight each read one key. No
        /// value or unit is computed here; only the stored text comes back.
        /// </summary>
        public static string mainDInfoScraddHelp {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScraddHelp", resourceCulture)));
            }
        }
        
        public static string mainDInfoScrdiameter {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrdiameter", resourceCulture)));
            }
        }
        
        public static string mainDInfoScrlength {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrlength", resourceCulture)));
            }
        }
        
        public static string mainDInfoScrobjCnt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrobjCnt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "mainDInfoScrrefPrice" and "mainDInfoScrrefPriceless" on the next property are different
        /// keys. The longer key is never satisfied by the shorter one's entry.
        /// </summary>
        public static string mainDInfoScrrefPrice {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrrefPrice", resourceCulture)));
            }
        }
        
        public static string mainDInfoScrrefPriceless {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrrefPriceless", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The literal "mainDInfoScrthikness" is the key as written; the lookup matches those exact
        /// characters, so a resource stored under another spelling would not be found.
        /// </summary>
        public static string mainDInfoScrthikness {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrthikness", resourceCulture)));
            }
        }
        
        public static string mainDInfoScrweight {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDInfoScrweight", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainDIYlabelWireMesh properties from here on are five separate keys (D, P1, P2,
        /// TtipText, TtipTitile), each looked up independently.
        /// </summary>
        public static string mainDIYlabelWireMeshD {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDIYlabelWireMeshD", resourceCulture)));
            }
        }
        
        public static string mainDIYlabelWireMeshP1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDIYlabelWireMeshP1", resourceCulture)));
            }
        }
        
        public static string mainDIYlabelWireMeshP2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDIYlabelWireMeshP2", resourceCulture)));
            }
        }
        
        public static string mainDIYlabelWireMeshTtipText {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDIYlabelWireMeshTtipText", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The key literal is spelled "mainDIYlabelWireMeshTtipTitile". The lookup succeeds only if
        /// the stored key uses those same characters.
        /// </summary>
        public static string mainDIYlabelWireMeshTtipTitile {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainDIYlabelWireMeshTtipTitile", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The maindlgFilter properties from here on each return a stored string as it is. If that
        /// string is used as a file-dialog filter, its "description|pattern" layout must already be
        /// right in the resource, because this getter does not check it.
        /// </summary>
        public static string maindlgFilterbmp {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFilterbmp", resourceCulture)));
            }
        }
        
        public static string maindlgFilterjpeg {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFilterjpeg", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "maindlgFilterOpenImage" as a single key. It does not combine the bmp, jpeg, png
        /// and tiff entries; any combining of those happens elsewhere.
        /// </summary>
        public static string maindlgFilterOpenImage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFilterOpenImage", resourceCulture)));
            }
        }
        
        public static string maindlgFilterpng {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFilterpng", resourceCulture)));
            }
        }
        
        public static string maindlgFilterSaveStlAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFilterSaveStlAs", resourceCulture)));
            }
        }
        
        public static string maindlgFiltertiff {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgFiltertiff", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The three maindlgTtl keys from here on are independent dialog-title strings. A missing
        /// one gives null, which a dialog can show as a blank or default title.
        /// </summary>
        public static string maindlgTtlSaveAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgTtlSaveAs", resourceCulture)));
            }
        }
        
        public static string maindlgTtlSaveImageAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgTtlSaveImageAs", resourceCulture)));
            }
        }
        
        public static string maindlgTtlSaveStlAs {
            get {
                return ((string)(Resources.ResourceManager.GetObject("maindlgTtlSaveStlAs", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainExecuteSizeSnapsnap" exactly as spelled; the repeated word is part of the key
        /// literal.
        /// </summary>
        public static string mainExecuteSizeSnapsnap {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainExecuteSizeSnapsnap", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the stored message for "mainExmsgFileLoadProb". This class adds no exception
        /// details; any such text is joined by the caller.
        /// </summary>
        public static string mainExmsgFileLoadProb {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainExmsgFileLoadProb", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "mainFormatChange" and "mainFormatChanging" on the next property are separate keys. Each
        /// needs its own translation entry.
        /// </summary>
        public static string mainFormatChange {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainFormatChange", resourceCulture)));
            }
        }
        
        public static string mainFormatChanging {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainFormatChanging", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainGal...Cngm properties from here through mainGalSelectionCngmRBoard are
        /// independent keys. The first has a different prefix ("mainGalMesh") from the six that
        /// follow.
        /// </summary>
        public static string mainGalMeshSelectionCngmOther {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalMeshSelectionCngmOther", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmCylinder {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmCylinder", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmDiyMat {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmDiyMat", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmLumber {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmLumber", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmPboard {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmPboard", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmPlywood {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmPlywood", resourceCulture)));
            }
        }
        
        public static string mainGalSelectionCngmRBoard {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGalSelectionCngmRBoard", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The underscore is part of the key literal "mainglControl1_MouseDownResetMsg". The stored
        /// key must include it for the lookup to succeed.
        /// </summary>
        public static string mainglControl1_MouseDownResetMsg {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglControl1_MouseDownResetMsg", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The six mainglctrlMDn properties from here on are separate keys. Nothing here reads live
        /// size or rotation values; each getter returns only its stored text.
        /// </summary>
        public static string mainglctrlMDnsLength {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnsLength", resourceCulture)));
            }
        }
        
        public static string mainglctrlMDnsThickNess {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnsThickNess", resourceCulture)));
            }
        }
        
        public static string mainglctrlMDnsWidth {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnsWidth", resourceCulture)));
            }
        }
        
        public static string mainglctrlMDnxRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnxRot", resourceCulture)));
            }
        }
        
        public static string mainglctrlMDnyRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnyRot", resourceCulture)));
            }
        }
        
        public static string mainglctrlMDnzRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainglctrlMDnzRot", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Reads "mainGrpEdit". Like every getter in the class, it is static, so it is called on
        /// the type with no Resources instance.
        /// </summary>
        public static string mainGrpEdit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainGrpEdit", resourceCulture)));
            }
        }
        
        public static string mainHeadrbnButtonSave {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainHeadrbnButtonSave", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Returns the stored message for "mainInvalidInputMsg". No checking of input happens here;
        /// this is only the text lookup.
        /// </summary>
        public static string mainInvalidInputMsg {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainInvalidInputMsg", resourceCulture)));
            }
        }
        
        public static string mainmanipulatorInfoCutDegree {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmanipulatorInfoCutDegree", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "mainmdlMovemove" and "mainmdlMovemove1" on the next property are two keys. The suffixed
        /// one is not a fallback for the unsuffixed one, or the other way round.
        /// </summary>
        public static string mainmdlMovemove {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmdlMovemove", resourceCulture)));
            }
        }
        
        public static string mainmdlMovemove1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmdlMovemove1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The three mainmdlRot keys from here on are independent of the mainglctrlMDn rotation
        /// keys above. The two sets can hold different text for the same axis.
        /// </summary>
        public static string mainmdlRotxRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmdlRotxRot", resourceCulture)));
            }
        }
        
        public static string mainmdlRotyRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmdlRotyRot", resourceCulture)));
            }
        }
        
        public static string mainmdlRotzRot {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmdlRotzRot", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The long mainMenuaddObj run from here on follows the same pattern. Each key has its own
        /// literal, so long names like these are easy to mistype: a single-character slip in the
        /// literal gives null at runtime.
        /// </summary>
        public static string mainMenuaddObjbuttonStandardAddTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjbuttonStandardAddTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjbuttonStandardSaveTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjbuttonStandardSaveTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The Ttl and Txt variants are separate keys, looked up independently. With a culture that
        /// translates only the Txt entry, this Ttl getter returns the fallback text.
        /// </summary>
        public static string mainMenuaddObjEditbuttonDiyMatCustomAddTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonDiyMatCustomAddTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonDiyMatCustomAddTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonDiyMatCustomAddTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonImageCaptureTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonImageCaptureTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonImageDeleteTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonImageDeleteTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonImageSelectTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonImageSelectTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonInportAddTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonInportAddTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonInportAddTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonInportAddTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonPolygonInportTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonPolygonInportTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStandardCopyTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStandardCopyTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStandardMaterialUpdateTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStandardMaterialUpdateTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStandardPropertyUpdateTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStandardPropertyUpdateTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The literal reads "Standar" without a final "d", and the lookup matches it character for
        /// character. It is a different key from any "Standard..." entry in this class.
        /// </summary>
        public static string mainMenuaddObjEditbuttonStandarImageDeleteTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStandarImageDeleteTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStandarImageSelectTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStandarImageSelectTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStdEditStdAddTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStdEditStdAddTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStdEditTypeAddTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStdEditTypeAddTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "Stndard" in this literal is matched as written. The Del, Down and Up keys that follow
        /// all use the same letters in their keys.
        /// </summary>
        public static string mainMenuaddObjEditbuttonStndardDelTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStndardDelTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStndardDownTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStndardDownTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStndardDownTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStndardDownTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStndardUpTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStndardUpTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditbuttonStndardUpTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditbuttonStndardUpTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The DIY-prefixed keys from here through mainMenuaddObjEditDIYtextDiyMatNameTtipTxt each
        /// resolve independently. Stored color or property names are returned as text only, with no
        /// parsing.
        /// </summary>
        public static string mainMenuaddObjEditDIYbuttonDiyMatCustomAdd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYbuttonDiyMatCustomAdd", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYgrpDiyMatPropertyHeader {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYgrpDiyMatPropertyHeader", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertycolor {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYlblDiyMatPropertycolor", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyName {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYlblDiyMatPropertyName", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyRefl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYlblDiyMatPropertyRefl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyTrans {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYlblDiyMatPropertyTrans", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYtextDiyMatName {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYtextDiyMatName", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYtextDiyMatNameTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYtextDiyMatNameTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditDIYtextDiyMatNameTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditDIYtextDiyMatNameTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditdropdownButtonDiyMatColorTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditdropdownButtonDiyMatColorTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditdropdownButtonDiyMatColorTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditdropdownButtonDiyMatColorTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditdropdownButtonPolygonColorTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditdropdownButtonPolygonColorTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditdropdownButtonPolygonColorTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditdropdownButtonPolygonColorTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "Ohter" is part of each of these key literals and is matched exactly. Every property in
        /// this run needs its stored key spelled the same way to avoid a null result.
        /// </summary>
        public static string mainMenuaddObjEditOhterbuttonPolygonImageCapture {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterbuttonPolygonImageCapture", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImageDefault {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterbuttonPolygonImageDefault", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImageSelect {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterbuttonPolygonImageSelect", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImport {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterbuttonPolygonImport", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImportAdd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterbuttonPolygonImportAdd", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The OrigData Axis, Unit, XAxis, YAxis and ZAxis keys are five separate entries. The
        /// "Axis" key is not built from the three single-axis ones.
        /// </summary>
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataAxis {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpOtherOrigDataAxis", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataUnit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpOtherOrigDataUnit", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataXAxis {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpOtherOrigDataXAxis", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataYAxis {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpOtherOrigDataYAxis", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataZAxis {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpOtherOrigDataZAxis", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtergrpotherPartsHeader {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtergrpotherPartsHeader", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterlabelPolygonImage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterlabelPolygonImage", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterlabelPolygonNameTitle {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterlabelPolygonNameTitle", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterlblPartsPropertycolor {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterlblPartsPropertycolor", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterlblPartsPropertyTrans {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterlblPartsPropertyTrans", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhterlblPartsRefl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhterlblPartsRefl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditOhtertextboxPolygonName {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditOhtertextboxPolygonName", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainMenuaddObjEditStd properties from here on reach through the same
        /// ResourceManager. Keys with "Standar" and "Standard" spellings sit side by side and are
        /// different entries.
        /// </summary>
        public static string mainMenuaddObjEditStdbuttonStandardMaterialUpdate {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdbuttonStandardMaterialUpdate", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdbuttonStandardPropertyUpdate {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdbuttonStandardPropertyUpdate", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdbuttonStandarImageDefault {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdbuttonStandarImageDefault", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdbuttonStandarImageSelect {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdbuttonStandarImageSelect", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdgroupBoxMaterialStandardHeader {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdgroupBoxMaterialStandardHeader", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlabelStandardImage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlabelStandardImage", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdLblMatAddDraw {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdLblMatAddDraw", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdLblMatSearch {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdLblMatSearch", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblMatStdName {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblMatStdName", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblMatstdTexture {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblMatstdTexture", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblNewKind {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblNewKind", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblstdCopy {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblstdCopy", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblstdDelete {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblstdDelete", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblStdMatKindColor {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblStdMatKindColor", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdlblStdNew {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdlblStdNew", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The six stdMatKindCboItem keys from here on are independent and listed alphabetically
        /// (Stdcolor, StdHinoki, StdOther, StdRedCeder, Stdtsugi, StdUlin). Any combo-box order
        /// comes from the caller.
        /// </summary>
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdcolor {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdcolor", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdHinoki {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdHinoki", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdOther {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdOther", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The literal "StdRedCeder" is matched exactly as written, so a resource stored under a
        /// different spelling would not be found and the getter would return null.
        /// </summary>
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdRedCeder {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdRedCeder", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdtsugi {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdtsugi", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdUlin {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdstdMatKindCboItemStdUlin", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEditStdtxtMatKind {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEditStdtxtMatKind", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjEdittextboxPolygonNameTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjEdittextboxPolygonNameTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainMenuaddObjlbl...With/withUnit keys mix "With" and "with" in their literals.
        /// Because the default lookup is case-sensitive, each stored key must match its own
        /// capitalization.
        /// </summary>
        public static string mainMenuaddObjlblLengthwithUnit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjlblLengthwithUnit", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjlblPricewithCurrency {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjlblPricewithCurrency", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjlblThicknessWithUnit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjlblThicknessWithUnit", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjlblWeightwithUnit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjlblWeightwithUnit", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjlblWidthWithUnit {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjlblWidthWithUnit", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjtextboxPolygonNameTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjtextboxPolygonNameTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjtextboxPolygonNameTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjtextboxPolygonNameTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainMenuaddObjToggleButtonStandardEditModeTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuaddObjToggleButtonStandardEditModeTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// "Defrection" in this literal differs from "Deflection" in the
        /// mainmenucbDeflectionWoodSpecies keys below. Each is matched as written, so the two
        /// spellings name unrelated entries.
        /// </summary>
        public static string mainmenuBtnTtipTtlDefrection {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuBtnTtipTtlDefrection", resourceCulture)));
            }
        }
        
        public static string mainmenuBtnTtipTxtDefrection {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuBtnTtipTxtDefrection", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The thirteen WoodSpecies keys are listed here in string order, not numeric order: 1, 10,
        /// 11, 12, 13, 2, 3 and so on. A caller that fills a list from them must set the order
        /// itself.
        /// </summary>
        public static string mainmenucbDeflectionWoodSpecies1 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies1", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Index 10 comes right after 1 in this file because of string ordering. The number lives
        /// only in the key literal, so the code does not treat it as an index.
        /// </summary>
        public static string mainmenucbDeflectionWoodSpecies10 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies10", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies11 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies11", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies12 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies12", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies13 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies13", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Species 2 follows 13 in file order. Reading mainmenucbDeflectionWoodSpecies2 still
        /// fetches only the "…Species2" key, whatever its position here.
        /// </summary>
        public static string mainmenucbDeflectionWoodSpecies2 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies2", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies3 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies3", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies4 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies4", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies5 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies5", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies6 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies6", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies7 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies7", resourceCulture)));
            }
        }
        
        public static string mainmenucbDeflectionWoodSpecies8 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies8", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Last of the thirteen species keys in file order, though ninth by number. Adding a
        /// fourteenth needs a new property and literal; nothing here enumerates the series.
        /// </summary>
        public static string mainmenucbDeflectionWoodSpecies9 {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenucbDeflectionWoodSpecies9", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The three ComboTtipTtl keys (GridWidth, Langage, YangPre) and the matching ComboTtipTxt
        /// keys below are six separate entries, each looked up by its exact literal.
        /// </summary>
        public static string mainmenuComboTtipTtlGridWidth {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTtlGridWidth", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Text for a language setting still goes through resourceCulture. It is looked up in
        /// whatever culture is current, not in a fixed one, so it changes with that culture.
        /// </summary>
        public static string mainmenuComboTtipTtlLangage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTtlLangage", resourceCulture)));
            }
        }
        
        public static string mainmenuComboTtipTtlYangPre {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTtlYangPre", resourceCulture)));
            }
        }
        
        public static string mainmenuComboTtipTxtGridWidth {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTxtGridWidth", resourceCulture)));
            }
        }
        
        public static string mainmenuComboTtipTxtLangage {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTxtLangage", resourceCulture)));
            }
        }
        
        public static string mainmenuComboTtipTxtYangPre {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuComboTtipTxtYangPre", resourceCulture)));
            }
        }
        
        public static string mainMenucontextMenuCutListDelete {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenucontextMenuCutListDelete", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The Walkthrough-eye keys from here on share the same rules: exact-literal match,
        /// independent fallback, null when absent everywhere.
        /// </summary>
        public static string mainMenuDispgrpGWalkthroughEye {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispgrpGWalkthroughEye", resourceCulture)));
            }
        }
        
        public static string mainMenuDispGWalkthroughEyelblWalkthroughEye {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispGWalkthroughEyelblWalkthroughEye", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The Hi, Low and Mid entries are separate keys. This class does not relate them to any
        /// height value; each getter returns only its stored string.
        /// </summary>
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughHi {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispGWalkthroughEyerbtWalkthroughHi", resourceCulture)));
            }
        }
        
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughLow {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispGWalkthroughEyerbtWalkthroughLow", resourceCulture)));
            }
        }
        
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughMid {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispGWalkthroughEyerbtWalkthroughMid", resourceCulture)));
            }
        }
        
        public static string mainMenuDispGWalkthroughEyetbtWTFloorCheck {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainMenuDispGWalkthroughEyetbtWTFloorCheck", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainmenuDspBG properties from here on cover plain and Ttip variants for three
        /// choices. Note the mixed literals, such as "RbtRBBrightBackGrnd" beside
        /// "RbtTtipTtlBrightBackGrnd", which must match the stored keys exactly.
        /// </summary>
        public static string mainmenuDspBGRbtDarkBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtDarkBackGrnd", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtGradation {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtGradation", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtRBBrightBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtRBBrightBackGrnd", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtTtipTtlBrightBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTtlBrightBackGrnd", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtTtipTtlDarkBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTtlDarkBackGrnd", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtTtipTtlGradation {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTtlGradation", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtTtipTxtBrightBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTxtBrightBackGrnd", resourceCulture)));
            }
        }
        
        public static string mainmenuDspBGRbtTtipTxtDarkBackGrnd {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTxtDarkBackGrnd", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The literal is "mainmenuDspBGRbtTtipTxtRBGradation", with an extra "RB" that its Ttl
        /// counterpart "mainmenuDspBGRbtTtipTtlGradation" lacks. Each getter reads only its own
        /// spelling.
        /// </summary>
        public static string mainmenuDspBGRbtTtipTxtRBGradation {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspBGRbtTtipTxtRBGradation", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The mainmenuDspGrpCameraPlay properties from here to the end are independent keys. Each
        /// button or option has its own label, Ttl and Txt entries, resolved separately through the
        /// culture chain.
        /// </summary>
        public static string mainmenuDspGrpCameraPlay {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlay", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtn360View {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtn360View", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtn360ViewTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtn360ViewTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtn360ViewTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtn360ViewTtipTxt", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlay {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtnAutoPlay", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlayTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtnAutoPlayTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlayTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayBtnAutoPlayTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// The "10Sec" key literal is fixed text, and nothing here reads it as a duration. A timing
        /// value shown beside it would have to come from other code.
        /// </summary>
        public static string mainmenuDspGrpCameraPlayRbt10Sec {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayRbt10Sec", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt10SecTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayRbt10SecTtipTtl", resourceCulture)));
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt10SecTtipTxt {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayRbt10SecTtipTxt", resourceCulture)));
            }
        }
        
        /// <summary>
        /// As with the WoodSpecies set, string ordering puts 10Sec before 2Sec in the file. The
        /// getters do not depend on that order.
        /// </summary>
        public static string mainmenuDspGrpCameraPlayRbt2Sec {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayRbt2Sec", resourceCulture)));
            }
        }
        
        /// <summary>
        /// Final accessor, with the same contract as all the others. If no set in resourceCulture's
        /// fallback chain holds "mainmenuDspGrpCameraPlayRbt2SecTtipTtl", it returns null; if a
        /// non-string is stored there, the cast throws InvalidCastException.
        /// </summary>
        public static string mainmenuDspGrpCameraPlayRbt2SecTtipTtl {
            get {
                return ((string)(Resources.ResourceManager.GetObject("mainmenuDspGrpCameraPlayRbt2SecTtipTtl", resourceCulture)));
            }
        }
    }
}
