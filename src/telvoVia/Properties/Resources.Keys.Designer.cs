namespace telvoVia.Properties {
    public partial class Resources {
        // The culture the accessors of Resources.cs and Resources.MainMenu.Designer.cs pass: the one
        // Culture sets.
        private static global::System.Globalization.CultureInfo resourceCulture {
            get { return cultureOverride; }
        }

        // Texts with visible keys that the code reads; their values are in Resources.resx.
        public static string angleUnitText {
            get {
                return Resources.ResourceManager.GetString("angleUnitText", cultureOverride);
            }
        }

        public static string btnBalloonSTipName {
            get {
                return Resources.ResourceManager.GetString("btnBalloonSTipName", cultureOverride);
            }
        }

        public static string cCm {
            get {
                return Resources.ResourceManager.GetString("cCm", cultureOverride);
            }
        }

        public static string cCndeg {
            get {
                return Resources.ResourceManager.GetString("cCndeg", cultureOverride);
            }
        }

        public static string cLQb {
            get {
                return Resources.ResourceManager.GetString("cLQb", cultureOverride);
            }
        }

        public static string Color_off {
            get {
                return Resources.ResourceManager.GetString("Color_off", cultureOverride);
            }
        }

        public static string Color_on {
            get {
                return Resources.ResourceManager.GetString("Color_on", cultureOverride);
            }
        }

        public static string costTerm {
            get {
                return Resources.ResourceManager.GetString("costTerm", cultureOverride);
            }
        }

        public static string CrystalFace2XFileExt {
            get {
                return Resources.ResourceManager.GetString("CrystalFace2XFileExt", cultureOverride);
            }
        }

        public static string CrystalFaceFileOfMqoExt {
            get {
                return Resources.ResourceManager.GetString("CrystalFaceFileOfMqoExt", cultureOverride);
            }
        }

        public static string CrystalFaceFileOfObjExt {
            get {
                return Resources.ResourceManager.GetString("CrystalFaceFileOfObjExt", cultureOverride);
            }
        }

        public static string CrystalFaceFileOfStlExt {
            get {
                return Resources.ResourceManager.GetString("CrystalFaceFileOfStlExt", cultureOverride);
            }
        }

        public static string CrystalFacePath2xStandard {
            get {
                return Resources.ResourceManager.GetString("CrystalFacePath2xStandard", cultureOverride);
            }
        }

        public static string CrystalFacePathSep {
            get {
                return Resources.ResourceManager.GetString("CrystalFacePathSep", cultureOverride);
            }
        }

        public static string cZj {
            get {
                return Resources.ResourceManager.GetString("cZj", cultureOverride);
            }
        }

        public static string defCharFromSaveToObjectName {
            get {
                return Resources.ResourceManager.GetString("defCharFromSaveToObjectName", cultureOverride);
            }
        }

        public static string defCharHyphenGroup {
            get {
                return Resources.ResourceManager.GetString("defCharHyphenGroup", cultureOverride);
            }
        }

        public static string defHyp {
            get {
                return Resources.ResourceManager.GetString("defHyp", cultureOverride);
            }
        }

        public static string defMillimeter {
            get {
                return Resources.ResourceManager.GetString("defMillimeter", cultureOverride);
            }
        }

        public static string defPosition {
            get {
                return Resources.ResourceManager.GetString("defPosition", cultureOverride);
            }
        }

        public static string defStrAggregated {
            get {
                return Resources.ResourceManager.GetString("defStrAggregated", cultureOverride);
            }
        }

        public static string defStrMods {
            get {
                return Resources.ResourceManager.GetString("defStrMods", cultureOverride);
            }
        }

        public static string deg_format {
            get {
                return Resources.ResourceManager.GetString("deg_format", cultureOverride);
            }
        }

        public static string FormCommonLable0 {
            get {
                return Resources.ResourceManager.GetString("FormCommonLable0", cultureOverride);
            }
        }

        public static string maindlgFloorGridPitch {
            get {
                return Resources.ResourceManager.GetString("maindlgFloorGridPitch", cultureOverride);
            }
        }

        public static string maindlgFontSize {
            get {
                return Resources.ResourceManager.GetString("maindlgFontSize", cultureOverride);
            }
        }

        public static string mainePanelEditName {
            get {
                return Resources.ResourceManager.GetString("mainePanelEditName", cultureOverride);
            }
        }

        public static string mainfileSuffxHeader {
            get {
                return Resources.ResourceManager.GetString("mainfileSuffxHeader", cultureOverride);
            }
        }

        public static string mainfileSuffxTrailer {
            get {
                return Resources.ResourceManager.GetString("mainfileSuffxTrailer", cultureOverride);
            }
        }

        public static string mainLumberFileExt {
            get {
                return Resources.ResourceManager.GetString("mainLumberFileExt", cultureOverride);
            }
        }

        public static string mainmsgFilterDataFile {
            get {
                return Resources.ResourceManager.GetString("mainmsgFilterDataFile", cultureOverride);
            }
        }

        public static string mainNumberFormat {
            get {
                return Resources.ResourceManager.GetString("mainNumberFormat", cultureOverride);
            }
        }

        public static string mainOperationPanel {
            get {
                return Resources.ResourceManager.GetString("mainOperationPanel", cultureOverride);
            }
        }

        public static string mainTMHTDM {
            get {
                return Resources.ResourceManager.GetString("mainTMHTDM", cultureOverride);
            }
        }

        public static string mainTMHTIM {
            get {
                return Resources.ResourceManager.GetString("mainTMHTIM", cultureOverride);
            }
        }

        public static string mainValTheta {
            get {
                return Resources.ResourceManager.GetString("mainValTheta", cultureOverride);
            }
        }

        public static string mainValZero {
            get {
                return Resources.ResourceManager.GetString("mainValZero", cultureOverride);
            }
        }

        public static string MainWindowCaptureStatusMessage {
            get {
                return Resources.ResourceManager.GetString("MainWindowCaptureStatusMessage", cultureOverride);
            }
        }

        public static string MainWindowFileName1 {
            get {
                return Resources.ResourceManager.GetString("MainWindowFileName1", cultureOverride);
            }
        }

        public static string MainWindowFilePath1 {
            get {
                return Resources.ResourceManager.GetString("MainWindowFilePath1", cultureOverride);
            }
        }

        public static string MainWindowFilePath2 {
            get {
                return Resources.ResourceManager.GetString("MainWindowFilePath2", cultureOverride);
            }
        }

        public static string MainWindowFilter {
            get {
                return Resources.ResourceManager.GetString("MainWindowFilter", cultureOverride);
            }
        }

        public static string MainWindowStandardConstCopyNumberPrefix {
            get {
                return Resources.ResourceManager.GetString("MainWindowStandardConstCopyNumberPrefix", cultureOverride);
            }
        }

        public static string MainWindowStandardConstCopySuffix2 {
            get {
                return Resources.ResourceManager.GetString("MainWindowStandardConstCopySuffix2", cultureOverride);
            }
        }

        public static string meter0 {
            get {
                return Resources.ResourceManager.GetString("meter0", cultureOverride);
            }
        }

        public static string meter1 {
            get {
                return Resources.ResourceManager.GetString("meter1", cultureOverride);
            }
        }

        public static string meter2 {
            get {
                return Resources.ResourceManager.GetString("meter2", cultureOverride);
            }
        }

        public static string meter3 {
            get {
                return Resources.ResourceManager.GetString("meter3", cultureOverride);
            }
        }

        public static string meter4 {
            get {
                return Resources.ResourceManager.GetString("meter4", cultureOverride);
            }
        }

        public static string meter5 {
            get {
                return Resources.ResourceManager.GetString("meter5", cultureOverride);
            }
        }

        public static string meter6 {
            get {
                return Resources.ResourceManager.GetString("meter6", cultureOverride);
            }
        }

        public static string meter7 {
            get {
                return Resources.ResourceManager.GetString("meter7", cultureOverride);
            }
        }

        public static string meter8 {
            get {
                return Resources.ResourceManager.GetString("meter8", cultureOverride);
            }
        }

        public static string meter9 {
            get {
                return Resources.ResourceManager.GetString("meter9", cultureOverride);
            }
        }

        public static string meter_01 {
            get {
                return Resources.ResourceManager.GetString("meter_01", cultureOverride);
            }
        }

        public static string meter_02 {
            get {
                return Resources.ResourceManager.GetString("meter_02", cultureOverride);
            }
        }

        public static string meter_03 {
            get {
                return Resources.ResourceManager.GetString("meter_03", cultureOverride);
            }
        }

        public static string meter_04 {
            get {
                return Resources.ResourceManager.GetString("meter_04", cultureOverride);
            }
        }

        public static string Stdfoldername0 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername0", cultureOverride);
            }
        }

        public static string Stdfoldername1 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername1", cultureOverride);
            }
        }

        public static string Stdfoldername2 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername2", cultureOverride);
            }
        }

        public static string Stdfoldername3 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername3", cultureOverride);
            }
        }

        public static string Stdfoldername4 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername4", cultureOverride);
            }
        }

        public static string Stdfoldername5 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername5", cultureOverride);
            }
        }

        public static string Stdfoldername6 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername6", cultureOverride);
            }
        }

        public static string Stdfoldername7 {
            get {
                return Resources.ResourceManager.GetString("Stdfoldername7", cultureOverride);
            }
        }

        public static string StrCutValue {
            get {
                return Resources.ResourceManager.GetString("StrCutValue", cultureOverride);
            }
        }

        public static string StrMicrosoftYaHei {
            get {
                return Resources.ResourceManager.GetString("StrMicrosoftYaHei", cultureOverride);
            }
        }

        public static string trDim_Deg_Name {
            get {
                return Resources.ResourceManager.GetString("trDim_Deg_Name", cultureOverride);
            }
        }

        public static string User_WORK_PATH {
            get {
                return Resources.ResourceManager.GetString("User_WORK_PATH", cultureOverride);
            }
        }

        public static string User_WORK_SUB_PATH {
            get {
                return Resources.ResourceManager.GetString("User_WORK_SUB_PATH", cultureOverride);
            }
        }

        public static string wfinfmm {
            get {
                return Resources.ResourceManager.GetString("wfinfmm", cultureOverride);
            }
        }

        public static string wfinfSnapped {
            get {
                return Resources.ResourceManager.GetString("wfinfSnapped", cultureOverride);
            }
        }

        public static string wfinfX {
            get {
                return Resources.ResourceManager.GetString("wfinfX", cultureOverride);
            }
        }

        // Texts of the hidden block; they are not in the repository, so each returns string.Empty.
        internal static string ResourceString001() { return string.Empty; }
        internal static string ResourceString002() { return string.Empty; }
        internal static string ResourceString003() { return string.Empty; }
        internal static string ResourceString004() { return string.Empty; }
        internal static string ResourceString005() { return string.Empty; }
        internal static string ResourceString006() { return string.Empty; }
        internal static string ResourceString007() { return string.Empty; }
        internal static string ResourceString008() { return string.Empty; }
        internal static string ResourceString009() { return string.Empty; }
        internal static string ResourceString010() { return string.Empty; }
        internal static string ResourceString011() { return string.Empty; }
        internal static string ResourceString012() { return string.Empty; }
        internal static string ResourceString013() { return string.Empty; }
        internal static string ResourceString014() { return string.Empty; }
        internal static string ResourceString015() { return string.Empty; }
        internal static string ResourceString016() { return string.Empty; }
        internal static string ResourceString017() { return string.Empty; }
        internal static string ResourceString018() { return string.Empty; }
        internal static string ResourceString019() { return string.Empty; }
        internal static string ResourceString020() { return string.Empty; }
        internal static string ResourceString021() { return string.Empty; }
        internal static string ResourceString022() { return string.Empty; }
        internal static string ResourceString023() { return string.Empty; }
        internal static string ResourceString024() { return string.Empty; }
        internal static string ResourceString025() { return string.Empty; }
        internal static string ResourceString026() { return string.Empty; }
        internal static string ResourceString027() { return string.Empty; }
        internal static string ResourceString028() { return string.Empty; }
        internal static string ResourceString029() { return string.Empty; }
        internal static string ResourceString030() { return string.Empty; }
        internal static string ResourceString031() { return string.Empty; }
        internal static string ResourceString032() { return string.Empty; }
        internal static string ResourceString033() { return string.Empty; }

        internal partial class Lookup {

            /// <summary>
            ///   Returns the cached ResourceManager of Resources.resx. ResourceLookup.GetResourceManager
            ///   reads its base name from the hidden block, so this one names the resources directly.
            /// </summary>
            internal static global::System.Resources.ResourceManager GetResourceManager() {
                if ((resourceManagerCache == null)) {
                    resourceManagerCache = new global::System.Resources.ResourceManager("telvoVia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManagerCache;
            }

            // Texts of the hidden block; they are not in the repository, so each returns string.Empty.
            internal static string GetResourceString001() { return string.Empty; }
            internal static string GetResourceString002() { return string.Empty; }
            internal static string GetResourceString003() { return string.Empty; }
            internal static string GetResourceString004() { return string.Empty; }
            internal static string GetResourceString005() { return string.Empty; }
            internal static string GetResourceString006() { return string.Empty; }
            internal static string GetResourceString007() { return string.Empty; }
            internal static string GetResourceString008() { return string.Empty; }
            internal static string GetResourceString009() { return string.Empty; }
            internal static string GetResourceString010() { return string.Empty; }
            internal static string GetResourceString011() { return string.Empty; }
            internal static string GetResourceString012() { return string.Empty; }
            internal static string GetResourceString013() { return string.Empty; }
            internal static string GetResourceString014() { return string.Empty; }
            internal static string GetResourceString015() { return string.Empty; }
        }

        internal partial class ResourceLookup {
            // Texts of the hidden block; they are not in the repository, so each returns string.Empty.
            internal static string ResourceString034() { return string.Empty; }
            internal static string ResourceString035() { return string.Empty; }
            internal static string ResourceString036() { return string.Empty; }
            internal static string ResourceString037() { return string.Empty; }
            internal static string ResourceString038() { return string.Empty; }
            internal static string ResourceString039() { return string.Empty; }
            internal static string ResourceString040() { return string.Empty; }
            internal static string ResourceString041() { return string.Empty; }
            internal static string ResourceString042() { return string.Empty; }
            internal static string ResourceString043() { return string.Empty; }
            internal static string ResourceString044() { return string.Empty; }
            internal static string ResourceString045() { return string.Empty; }
            internal static string ResourceString046() { return string.Empty; }
            internal static string ResourceString047() { return string.Empty; }
            internal static string ResourceString048() { return string.Empty; }
            internal static string ResourceString049() { return string.Empty; }
            internal static string ResourceString050() { return string.Empty; }
            internal static string ResourceString051() { return string.Empty; }
            internal static string ResourceString052() { return string.Empty; }
            internal static string ResourceString053() { return string.Empty; }
            internal static string ResourceString054() { return string.Empty; }
            internal static string ResourceString055() { return string.Empty; }
            internal static string ResourceString056() { return string.Empty; }
            internal static string ResourceString057() { return string.Empty; }
            internal static string ResourceString058() { return string.Empty; }
            internal static string ResourceString059() { return string.Empty; }
            internal static string ResourceString060() { return string.Empty; }
            internal static string ResourceString061() { return string.Empty; }
            internal static string ResourceString062() { return string.Empty; }
            internal static string ResourceString063() { return string.Empty; }
            internal static string ResourceString064() { return string.Empty; }
            internal static string ResourceString065() { return string.Empty; }
            internal static string ResourceString066() { return string.Empty; }
            internal static string ResourceString067() { return string.Empty; }
            internal static string ResourceString068() { return string.Empty; }
            internal static string ResourceString069() { return string.Empty; }
            internal static string ResourceString070() { return string.Empty; }
            internal static string ResourceString071() { return string.Empty; }
            internal static string ResourceString072() { return string.Empty; }
            internal static string ResourceString073() { return string.Empty; }
            internal static string ResourceString074() { return string.Empty; }
            internal static string ResourceString075() { return string.Empty; }
            internal static string ResourceString076() { return string.Empty; }
            internal static string ResourceString077() { return string.Empty; }
            internal static string ResourceString078() { return string.Empty; }
            internal static string ResourceString079() { return string.Empty; }
            internal static string ResourceString080() { return string.Empty; }
            internal static string ResourceString081() { return string.Empty; }
            internal static string ResourceString082() { return string.Empty; }
            internal static string ResourceString083() { return string.Empty; }
            internal static string ResourceString084() { return string.Empty; }
            internal static string ResourceString085() { return string.Empty; }
            internal static string ResourceString086() { return string.Empty; }
            internal static string ResourceString087() { return string.Empty; }
            internal static string ResourceString088() { return string.Empty; }
            internal static string ResourceString089() { return string.Empty; }
            internal static string ResourceString090() { return string.Empty; }
            internal static string ResourceString091() { return string.Empty; }
            internal static string ResourceString092() { return string.Empty; }
            internal static string ResourceString093() { return string.Empty; }
            internal static string ResourceString094() { return string.Empty; }
            internal static string ResourceString095() { return string.Empty; }
            internal static string ResourceString096() { return string.Empty; }
            internal static string ResourceString097() { return string.Empty; }
            internal static string ResourceString098() { return string.Empty; }
            internal static string ResourceString099() { return string.Empty; }
            internal static string ResourceString100() { return string.Empty; }
            internal static string ResourceString101() { return string.Empty; }
            internal static string ResourceString102() { return string.Empty; }
            internal static string ResourceString103() { return string.Empty; }
            internal static string ResourceString104() { return string.Empty; }
            internal static string ResourceString105() { return string.Empty; }
            internal static string ResourceString106() { return string.Empty; }
            internal static string ResourceString107() { return string.Empty; }
            internal static string ResourceString108() { return string.Empty; }
            internal static string ResourceString109() { return string.Empty; }
            internal static string ResourceString110() { return string.Empty; }
            internal static string ResourceString111() { return string.Empty; }
            internal static string ResourceString112() { return string.Empty; }
            internal static string ResourceString113() { return string.Empty; }
            internal static string ResourceString114() { return string.Empty; }
            internal static string ResourceString115() { return string.Empty; }
            internal static string ResourceString116() { return string.Empty; }
            internal static string ResourceString117() { return string.Empty; }
            internal static string ResourceString118() { return string.Empty; }
            internal static string ResourceString119() { return string.Empty; }
            internal static string ResourceString120() { return string.Empty; }
            internal static string ResourceString121() { return string.Empty; }
            internal static string ResourceString122() { return string.Empty; }
            internal static string ResourceString123() { return string.Empty; }
            internal static string ResourceString124() { return string.Empty; }
            internal static string ResourceString125() { return string.Empty; }
            internal static string ResourceString126() { return string.Empty; }
            internal static string ResourceString127() { return string.Empty; }
            internal static string ResourceString128() { return string.Empty; }
            internal static string ResourceString129() { return string.Empty; }
            internal static string ResourceString130() { return string.Empty; }
            internal static string ResourceString131() { return string.Empty; }
            internal static string ResourceString132() { return string.Empty; }
            internal static string ResourceString133() { return string.Empty; }
            internal static string ResourceString134() { return string.Empty; }
            internal static string ResourceString135() { return string.Empty; }
            internal static string ResourceString136() { return string.Empty; }
            internal static string ResourceString137() { return string.Empty; }
            internal static string ResourceString138() { return string.Empty; }
            internal static string ResourceString139() { return string.Empty; }
            internal static string ResourceString140() { return string.Empty; }
            internal static string ResourceString141() { return string.Empty; }
            internal static string ResourceString142() { return string.Empty; }
            internal static string ResourceString143() { return string.Empty; }
            internal static string ResourceString144() { return string.Empty; }
            internal static string ResourceString145() { return string.Empty; }
            internal static string ResourceString146() { return string.Empty; }
            internal static string ResourceString147() { return string.Empty; }
            internal static string ResourceString148() { return string.Empty; }
            internal static string ResourceString149() { return string.Empty; }
            internal static string ResourceString150() { return string.Empty; }
            internal static string ResourceString151() { return string.Empty; }
            internal static string ResourceString152() { return string.Empty; }
            internal static string ResourceString153() { return string.Empty; }
            internal static string ResourceString154() { return string.Empty; }
            internal static string ResourceString155() { return string.Empty; }
            internal static string ResourceString156() { return string.Empty; }
            internal static string ResourceString157() { return string.Empty; }
            internal static string ResourceString158() { return string.Empty; }
            internal static string ResourceString159() { return string.Empty; }
            internal static string ResourceString160() { return string.Empty; }
            internal static string ResourceString161() { return string.Empty; }
            internal static string ResourceString162() { return string.Empty; }
            internal static string ResourceString163() { return string.Empty; }
            internal static string ResourceString164() { return string.Empty; }
            internal static string ResourceString165() { return string.Empty; }
            internal static string ResourceString166() { return string.Empty; }
            internal static string ResourceString167() { return string.Empty; }
            internal static string ResourceString168() { return string.Empty; }
            internal static string ResourceString169() { return string.Empty; }
            internal static string ResourceString170() { return string.Empty; }
            internal static string ResourceString171() { return string.Empty; }
            internal static string ResourceString172() { return string.Empty; }
            internal static string ResourceString173() { return string.Empty; }
            internal static string ResourceString174() { return string.Empty; }
            internal static string ResourceString175() { return string.Empty; }
            internal static string ResourceString176() { return string.Empty; }
            internal static string ResourceString177() { return string.Empty; }
            internal static string ResourceString178() { return string.Empty; }
            internal static string ResourceString179() { return string.Empty; }
            internal static string ResourceString180() { return string.Empty; }
            internal static string ResourceString181() { return string.Empty; }
            internal static string ResourceString182() { return string.Empty; }
            internal static string ResourceString183() { return string.Empty; }
            internal static string ResourceString184() { return string.Empty; }
            internal static string ResourceString185() { return string.Empty; }
            internal static string ResourceString186() { return string.Empty; }
            internal static string ResourceString187() { return string.Empty; }
            internal static string ResourceString188() { return string.Empty; }
            internal static string ResourceString189() { return string.Empty; }
            internal static string ResourceString190() { return string.Empty; }
            internal static string ResourceString191() { return string.Empty; }
            internal static string ResourceString192() { return string.Empty; }
            internal static string ResourceString193() { return string.Empty; }
            internal static string ResourceString194() { return string.Empty; }
            internal static string ResourceString195() { return string.Empty; }
            internal static string ResourceString196() { return string.Empty; }
            internal static string ResourceString197() { return string.Empty; }
            internal static string ResourceString198() { return string.Empty; }
            internal static string ResourceString199() { return string.Empty; }
            internal static string ResourceString200() { return string.Empty; }
            internal static string ResourceString201() { return string.Empty; }
            internal static string ResourceString202() { return string.Empty; }
            internal static string ResourceString203() { return string.Empty; }
            internal static string ResourceString204() { return string.Empty; }
            internal static string ResourceString205() { return string.Empty; }
            internal static string ResourceString206() { return string.Empty; }
            internal static string ResourceString207() { return string.Empty; }
            internal static string ResourceString208() { return string.Empty; }
            internal static string ResourceString209() { return string.Empty; }
            internal static string ResourceString210() { return string.Empty; }
            internal static string ResourceString211() { return string.Empty; }
            internal static string ResourceString212() { return string.Empty; }
            internal static string ResourceString213() { return string.Empty; }
            internal static string ResourceString214() { return string.Empty; }
            internal static string ResourceString215() { return string.Empty; }
            internal static string ResourceString216() { return string.Empty; }
            internal static string ResourceString217() { return string.Empty; }
            internal static string ResourceString218() { return string.Empty; }
            internal static string ResourceString219() { return string.Empty; }
            internal static string ResourceString220() { return string.Empty; }
            internal static string ResourceString221() { return string.Empty; }
            internal static string ResourceString222() { return string.Empty; }
            internal static string ResourceString223() { return string.Empty; }
            internal static string ResourceString224() { return string.Empty; }
            internal static string ResourceString225() { return string.Empty; }
            internal static string ResourceString226() { return string.Empty; }
            internal static string ResourceString227() { return string.Empty; }
            internal static string ResourceString228() { return string.Empty; }
            internal static string ResourceString229() { return string.Empty; }
            internal static string ResourceString230() { return string.Empty; }
            internal static string ResourceString231() { return string.Empty; }
            internal static string ResourceString232() { return string.Empty; }
            internal static string ResourceString233() { return string.Empty; }
            internal static string ResourceString234() { return string.Empty; }
            internal static string ResourceString235() { return string.Empty; }
            internal static string ResourceString236() { return string.Empty; }
            internal static string ResourceString237() { return string.Empty; }
            internal static string ResourceString238() { return string.Empty; }
            internal static string ResourceString239() { return string.Empty; }
            internal static string ResourceString240() { return string.Empty; }
            internal static string ResourceString241() { return string.Empty; }
            internal static string ResourceString242() { return string.Empty; }
            internal static string ResourceString243() { return string.Empty; }
            internal static string ResourceString244() { return string.Empty; }
            internal static string ResourceString245() { return string.Empty; }
            internal static string ResourceString246() { return string.Empty; }
            internal static string ResourceString247() { return string.Empty; }
            internal static string ResourceString248() { return string.Empty; }
            internal static string ResourceString249() { return string.Empty; }
            internal static string ResourceString250() { return string.Empty; }
            internal static string ResourceString251() { return string.Empty; }
            internal static string ResourceString252() { return string.Empty; }
            internal static string ResourceString253() { return string.Empty; }
            internal static string ResourceString254() { return string.Empty; }
            internal static string ResourceString255() { return string.Empty; }
            internal static string ResourceString256() { return string.Empty; }
            internal static string ResourceString257() { return string.Empty; }
            internal static string ResourceString258() { return string.Empty; }
            internal static string ResourceString259() { return string.Empty; }
            internal static string ResourceString260() { return string.Empty; }
            internal static string ResourceString261() { return string.Empty; }
            internal static string ResourceString262() { return string.Empty; }
            internal static string ResourceString263() { return string.Empty; }
            internal static string ResourceString264() { return string.Empty; }
            internal static string ResourceString265() { return string.Empty; }
            internal static string ResourceString266() { return string.Empty; }
            internal static string ResourceString267() { return string.Empty; }
            internal static string ResourceString268() { return string.Empty; }
            internal static string ResourceString269() { return string.Empty; }
            internal static string ResourceString270() { return string.Empty; }
            internal static string ResourceString271() { return string.Empty; }
            internal static string ResourceString272() { return string.Empty; }
            internal static string ResourceString273() { return string.Empty; }
            internal static string ResourceString274() { return string.Empty; }
            internal static string ResourceString275() { return string.Empty; }
            internal static string ResourceString276() { return string.Empty; }
            internal static string ResourceString277() { return string.Empty; }
            internal static string ResourceString278() { return string.Empty; }
            internal static string ResourceString279() { return string.Empty; }
            internal static string ResourceString280() { return string.Empty; }
            internal static string ResourceString281() { return string.Empty; }
            internal static string ResourceString282() { return string.Empty; }
            internal static string ResourceString283() { return string.Empty; }
            internal static string ResourceString284() { return string.Empty; }
            internal static string ResourceString285() { return string.Empty; }
            internal static string ResourceString286() { return string.Empty; }
            internal static string ResourceString287() { return string.Empty; }
            internal static string ResourceString288() { return string.Empty; }
            internal static string ResourceString289() { return string.Empty; }
            internal static string ResourceString290() { return string.Empty; }
            internal static string ResourceString291() { return string.Empty; }
            internal static string ResourceString292() { return string.Empty; }
            internal static string ResourceString293() { return string.Empty; }
            internal static string ResourceString294() { return string.Empty; }
            internal static string ResourceString295() { return string.Empty; }
            internal static string ResourceString296() { return string.Empty; }
            internal static string ResourceString297() { return string.Empty; }
            internal static string ResourceString298() { return string.Empty; }
            internal static string ResourceString299() { return string.Empty; }
            internal static string ResourceString300() { return string.Empty; }
            internal static string ResourceString301() { return string.Empty; }
            internal static string ResourceString302() { return string.Empty; }
        }
    }
}
