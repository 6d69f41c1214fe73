namespace telvoVia.Properties {
    
    
    public partial class Resources {
        public static string mainmenuDspGrpCameraPlayRbt2SecTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt2SecTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5Sec {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5Sec", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5SecTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5SecTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSise {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSise", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLarge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLarge", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLargeTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLargeTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMedium {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMedium", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMediumTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMediumTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmall {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmall", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmallTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmallTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpLangSet {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpLangSet", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpLangSetlblLang {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpLangSetlblLang", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifySet {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifySet", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifySetlblLang {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifySetlblLang", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersion {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersion", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersionTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersionTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNew {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNew", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNewTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNewTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpObjDsp {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpObjDsp", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpOption {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpOption", cultureOverride);
            }
        }
        
        public static string mainmenuDspGrpTtipDisableCameraAutoPlay {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpTtipDisableCameraAutoPlay", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnEdgeOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceEdge", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceEdgeAll", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlEdgeOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceEdge", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceEdgeAll", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtEdgeOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceEdge", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceEdgeAll", cultureOverride);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceOnly", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkFloor", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkOulLineStrong", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkShodowEnable", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlFloor", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlOulLineStrong", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlShodowEnable", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtFloor", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtOulLineStrong", cultureOverride);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtShodowEnable", cultureOverride);
            }
        }
        
        public static string mainmenuGDispPerspective {
            get {
                return Resources.ResourceManager.GetString("mainmenuGDispPerspective", cultureOverride);
            }
        }
        
        public static string mainmenuGrpAddObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpAddObj", cultureOverride);
            }
        }
        
        public static string mainmenuGrpAxis {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpAxis", cultureOverride);
            }
        }
        
        public static string mainmenuGrpDeflection {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpDeflection", cultureOverride);
            }
        }
        
        public static string mainmenuGrpDrawingParts {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpDrawingParts", cultureOverride);
            }
        }
        
        public static string mainmenugrpEdit {
            get {
                return Resources.ResourceManager.GetString("mainmenugrpEdit", cultureOverride);
            }
        }
        
        public static string mainmenuGrpMaterial {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpMaterial", cultureOverride);
            }
        }
        
        public static string mainmenuGrpOpr {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpOpr", cultureOverride);
            }
        }
        
        public static string mainmenuGrpSelOpr {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpSelOpr", cultureOverride);
            }
        }
        
        public static string mainmenuGrpTools {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpTools", cultureOverride);
            }
        }
        
        public static string mainmenuGrpView {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpView", cultureOverride);
            }
        }
        
        public static string mainMenuhomediffTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomediffTtipTtl", cultureOverride);
            }
        }
        
        public static string mainMenuhomediffTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomediffTtipTxt", cultureOverride);
            }
        }
        
        public static string mainMenuhomegrpProcess {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomegrpProcess", cultureOverride);
            }
        }
        
        public static string mainMenuhomeintersectionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeintersectionTtipTtl", cultureOverride);
            }
        }
        
        public static string mainMenuhomeintersectionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeintersectionTtipTxt", cultureOverride);
            }
        }
        
        public static string mainMenuhomeprocessdiff {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessdiff", cultureOverride);
            }
        }
        
        public static string mainMenuhomeprocessintersection {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessintersection", cultureOverride);
            }
        }
        
        public static string mainMenuhomeprocessUnion {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessUnion", cultureOverride);
            }
        }
        
        public static string mainMenuhomeUnionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeUnionTtipTtl", cultureOverride);
            }
        }
        
        public static string mainMenuhomeUnionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeUnionTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuItemModeldelete {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeldelete", cultureOverride);
            }
        }
        
        public static string mainmenuItemModeldisplayall {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeldisplayall", cultureOverride);
            }
        }
        
        public static string mainmenuItemModeledit {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeledit", cultureOverride);
            }
        }
        
        public static string mainmenuItemModelhideall {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelhideall", cultureOverride);
            }
        }
        
        public static string mainmenuItemModelmovedown {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelmovedown", cultureOverride);
            }
        }
        
        public static string mainmenuItemModelmoveup {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelmoveup", cultureOverride);
            }
        }
        
        public static string mainmenuItmClrGlry {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmClrGlry", cultureOverride);
            }
        }
        
        public static string mainmenuItmNowObjClr {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmNowObjClr", cultureOverride);
            }
        }
        
        public static string mainmenuItmObjStdClr {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmObjStdClr", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionLen {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionLen", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionMatT {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionMatT", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionMatW {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionMatW", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionResult1 {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionResult1", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionResult2 {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionResult2", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionTree {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionTree", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionWeight {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionWeight", cultureOverride);
            }
        }
        
        public static string mainmenulblDeflectionYoung {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionYoung", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFB {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFB", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLR {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLR", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLRArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLRArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLRArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtRAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTB {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTB", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTBAlign", cultureOverride);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTBArrang", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAdd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpAddRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddRbtWsAdd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpAddTtipTtlRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddTtipTtlRbtWsAdd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpAddTtipTxtRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddTtipTxtRbtWsAdd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpCmnMITtipTtlEditStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpCmnMITtipTtlEditStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSize {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSize", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeBtnSPreset", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBThickNes", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBType", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBWidth", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeLblLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeLblName {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblName", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeLblSize {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblSize", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeLblStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipDisableBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipDisableBtnSPreset", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlBtnSPreset", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBThickNes", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBType", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBWidth", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtBtnSPreset", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtMISPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtMISPreset", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBLength", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBThickNes", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBType", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBWidth", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnCylinder", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnLumber", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnOtherObj", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnPWood", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdCmnMIHdrEditStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdCmnMIHdrEditStd", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnDIYMat", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnPBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnRBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnCylinder", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnDIYMat", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnLumber", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnOtherObj", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnPBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnPWood", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnRBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnCylinder", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnDIYMat", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnLumber", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnOtherObj", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnPBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnPWood", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnRBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMICylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMICylinder", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMILumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMILumber", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIPBoard", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIPWood", cultureOverride);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIRBoard", cultureOverride);
            }
        }
        
        public static string mainMenuMatHistoryGrp {
            get {
                return Resources.ResourceManager.GetString("mainMenuMatHistoryGrp", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnCopy {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnCopy", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnDeleto {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnDeleto", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnGrp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnGrp", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnHide {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnHide", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnRedo {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnRedo", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnSave {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnSave", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnSaveAs {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnSaveAs", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnShowAll {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnShowAll", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnUndo {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnUndo", cultureOverride);
            }
        }
        
        public static string mainmenurbnBtnUnGrp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnUnGrp", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCapture {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCapture", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsg1 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsg1", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsg2 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsg2", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsgTtl1 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsgTtl1", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsgTtl2 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsgTtl2", cultureOverride);
            }
        }
        
        public static string mainmenurbnButtonCaptureStatusBar {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureStatusBar", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioDisableWalkthrow {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioDisableWalkthrow", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersMedium {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMedium", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersMediumTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMediumTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersMediumTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMediumTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrong", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersStrongTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrongTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersStrongTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrongTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersWeak {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeak", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersWeakTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeakTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenurbnRadioPersWeakTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeakTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnAddObj {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAddObj", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnAggregate {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAggregate", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnAlignLength {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAlignLength", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnCalculator {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCalculator", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnChkOverlp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnChkOverlp", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnCopyPlanFig {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCopyPlanFig", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnCut {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCut", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnDeflectionCalc {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnDeflectionCalc", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnFixRot {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnFixRot", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnFreeRot {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnFreeRot", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnHelp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnHelp", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnMove {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnMove", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnObjCmnt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjCmnt", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnObjDim {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjDim", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnObjPicture {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjPicture", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnObjProt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjProt", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnObjScrw {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjScrw", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnPutDrop {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutDrop", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnPutFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutFloor", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnPutFloorAll {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutFloorAll", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnQuickStart {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnQuickStart", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnRound {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnRound", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnSite {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnSite", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnSize {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnSize", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewBack {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewBack", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewBtm {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewBtm", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewEye {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewEye", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewFront {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewFront", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewLeft {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewLeft", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewRight {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRight", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewRotCCW {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRotCCW", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewRowACW {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRowACW", cultureOverride);
            }
        }
        
        public static string mainmenurbtBtnViewTop {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewTop", cultureOverride);
            }
        }
        
        public static string mainmenurbtRdoAxisLocal {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtRdoAxisLocal", cultureOverride);
            }
        }
        
        public static string mainmenurbtRdoAxisWorld {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtRdoAxisWorld", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfo {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfo", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelect {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelect", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelectTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelectTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelectTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelectTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdReset {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdReset", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdResetTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdResetTtipTtl", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdResetTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdResetTtipTxt", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblDiv {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblDiv", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblMain {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblMain", cultureOverride);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblPitch {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblPitch", cultureOverride);
            }
        }
    }
}
