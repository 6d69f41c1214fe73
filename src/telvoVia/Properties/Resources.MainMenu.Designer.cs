namespace telvoVia.Properties {
    
    
    public partial class Resources {
        public static string mainmenuDspGrpCameraPlayRbt2SecTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt2SecTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5Sec {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5Sec", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5SecTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpCameraPlayRbt5SecTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSise {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSise", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLarge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLarge", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLargeTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtLargeTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMedium {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMedium", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMediumTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtMediumTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmall {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmall", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmallTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpFontSizeRbtSmallTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpLangSet {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpLangSet", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpLangSetlblLang {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpLangSetlblLang", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifySet {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifySet", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifySetlblLang {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifySetlblLang", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersion {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersion", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersionTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyVersionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyVersionTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNew {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNew", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNewTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpNotifyWhatisNewTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpObjDsp {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpObjDsp", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpOption {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpOption", resourceCulture);
            }
        }
        
        public static string mainmenuDspGrpTtipDisableCameraAutoPlay {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspGrpTtipDisableCameraAutoPlay", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnEdgeOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceEdge", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceEdgeAll", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnFaceOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlEdgeOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceEdge", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceEdgeAll", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTtlFaceOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtEdgeOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtEdgeOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdge {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceEdge", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdgeAll {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceEdgeAll", resourceCulture);
            }
        }
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceOnly {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspObjDspTBtnTtipTxtFaceOnly", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkFloor", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkOulLineStrong", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkShodowEnable", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlFloor", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlOulLineStrong", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTtlShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTtlShodowEnable", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtFloor", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtOulLineStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtOulLineStrong", resourceCulture);
            }
        }
        
        public static string mainmenuDspOptChkTtipTxtShodowEnable {
            get {
                return Resources.ResourceManager.GetString("mainmenuDspOptChkTtipTxtShodowEnable", resourceCulture);
            }
        }
        
        public static string mainmenuGDispPerspective {
            get {
                return Resources.ResourceManager.GetString("mainmenuGDispPerspective", resourceCulture);
            }
        }
        
        public static string mainmenuGrpAddObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpAddObj", resourceCulture);
            }
        }
        
        public static string mainmenuGrpAxis {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpAxis", resourceCulture);
            }
        }
        
        public static string mainmenuGrpDeflection {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpDeflection", resourceCulture);
            }
        }
        
        public static string mainmenuGrpDrawingParts {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpDrawingParts", resourceCulture);
            }
        }
        
        public static string mainmenugrpEdit {
            get {
                return Resources.ResourceManager.GetString("mainmenugrpEdit", resourceCulture);
            }
        }
        
        public static string mainmenuGrpMaterial {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpMaterial", resourceCulture);
            }
        }
        
        public static string mainmenuGrpOpr {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpOpr", resourceCulture);
            }
        }
        
        public static string mainmenuGrpSelOpr {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpSelOpr", resourceCulture);
            }
        }
        
        public static string mainmenuGrpTools {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpTools", resourceCulture);
            }
        }
        
        public static string mainmenuGrpView {
            get {
                return Resources.ResourceManager.GetString("mainmenuGrpView", resourceCulture);
            }
        }
        
        public static string mainMenuhomediffTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomediffTtipTtl", resourceCulture);
            }
        }
        
        public static string mainMenuhomediffTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomediffTtipTxt", resourceCulture);
            }
        }
        
        public static string mainMenuhomegrpProcess {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomegrpProcess", resourceCulture);
            }
        }
        
        public static string mainMenuhomeintersectionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeintersectionTtipTtl", resourceCulture);
            }
        }
        
        public static string mainMenuhomeintersectionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeintersectionTtipTxt", resourceCulture);
            }
        }
        
        public static string mainMenuhomeprocessdiff {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessdiff", resourceCulture);
            }
        }
        
        public static string mainMenuhomeprocessintersection {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessintersection", resourceCulture);
            }
        }
        
        public static string mainMenuhomeprocessUnion {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeprocessUnion", resourceCulture);
            }
        }
        
        public static string mainMenuhomeUnionTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeUnionTtipTtl", resourceCulture);
            }
        }
        
        public static string mainMenuhomeUnionTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainMenuhomeUnionTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuItemModeldelete {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeldelete", resourceCulture);
            }
        }
        
        public static string mainmenuItemModeldisplayall {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeldisplayall", resourceCulture);
            }
        }
        
        public static string mainmenuItemModeledit {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModeledit", resourceCulture);
            }
        }
        
        public static string mainmenuItemModelhideall {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelhideall", resourceCulture);
            }
        }
        
        public static string mainmenuItemModelmovedown {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelmovedown", resourceCulture);
            }
        }
        
        public static string mainmenuItemModelmoveup {
            get {
                return Resources.ResourceManager.GetString("mainmenuItemModelmoveup", resourceCulture);
            }
        }
        
        public static string mainmenuItmClrGlry {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmClrGlry", resourceCulture);
            }
        }
        
        public static string mainmenuItmNowObjClr {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmNowObjClr", resourceCulture);
            }
        }
        
        public static string mainmenuItmObjStdClr {
            get {
                return Resources.ResourceManager.GetString("mainmenuItmObjStdClr", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionLen {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionLen", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionMatT {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionMatT", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionMatW {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionMatW", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionResult1 {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionResult1", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionResult2 {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionResult2", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionTree {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionTree", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionWeight {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionWeight", resourceCulture);
            }
        }
        
        public static string mainmenulblDeflectionYoung {
            get {
                return Resources.ResourceManager.GetString("mainmenulblDeflectionYoung", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFB {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFB", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnFBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTtlFBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpFBBtnTtipTxtFBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLR {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLR", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnLRArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlLRArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTtlRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTtlRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtLRArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpLRBtnTtipTxtRAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpLRBtnTtipTxtRAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTB {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTB", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTtlTBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBAlign {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTBAlign", resourceCulture);
            }
        }
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBArrang {
            get {
                return Resources.ResourceManager.GetString("mainmenuLoutGrpTBBtnTtipTxtTBArrang", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAdd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpAddRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddRbtWsAdd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpAddTtipTtlRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddTtipTtlRbtWsAdd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpAddTtipTxtRbtWsAdd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpAddTtipTxtRbtWsAdd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpCmnMITtipTtlEditStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpCmnMITtipTtlEditStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSize {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSize", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeBtnSPreset", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBThickNes", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBType", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeHdrTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeHdrTBWidth", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeLblLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeLblName {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblName", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeLblSize {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblSize", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeLblStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeLblStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipDisableBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipDisableBtnSPreset", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlBtnSPreset", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBThickNes", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBType", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTtlTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTtlTBWidth", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtBtnSPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtBtnSPreset", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtMISPreset {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtMISPreset", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBLength {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBLength", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBThickNes {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBThickNes", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBType {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBType", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpSizeTtipTxtTBWidth {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpSizeTtipTxtTBWidth", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnCylinder", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnLumber", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnOtherObj", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdBtnPWood", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdCmnMIHdrEditStd {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdCmnMIHdrEditStd", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnDIYMat", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnPBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdDDBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdDDBtnRBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnCylinder", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnDIYMat", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnLumber", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnOtherObj", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnPBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnPWood", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTtlBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTtlBtnRBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnCylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnCylinder", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnDIYMat {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnDIYMat", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnLumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnLumber", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnOtherObj {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnOtherObj", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnPBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnPWood", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtBtnRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtBtnRBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMICylinder {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMICylinder", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMILumber {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMILumber", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIPBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIPBoard", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIPWood {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIPWood", resourceCulture);
            }
        }
        
        public static string mainmenuMatGrpStdTtipTxtMIRBoard {
            get {
                return Resources.ResourceManager.GetString("mainmenuMatGrpStdTtipTxtMIRBoard", resourceCulture);
            }
        }
        
        public static string mainMenuMatHistoryGrp {
            get {
                return Resources.ResourceManager.GetString("mainMenuMatHistoryGrp", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnCopy {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnCopy", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnDeleto {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnDeleto", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnGrp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnGrp", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnHide {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnHide", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnRedo {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnRedo", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnSave {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnSave", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnSaveAs {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnSaveAs", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnShowAll {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnShowAll", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnUndo {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnUndo", resourceCulture);
            }
        }
        
        public static string mainmenurbnBtnUnGrp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnBtnUnGrp", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCapture {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCapture", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsg1 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsg1", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsg2 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsg2", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsgTtl1 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsgTtl1", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCaptureMsgTtl2 {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureMsgTtl2", resourceCulture);
            }
        }
        
        public static string mainmenurbnButtonCaptureStatusBar {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnButtonCaptureStatusBar", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioDisableWalkthrow {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioDisableWalkthrow", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersMedium {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMedium", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersMediumTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMediumTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersMediumTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersMediumTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersStrong {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrong", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersStrongTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrongTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersStrongTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersStrongTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersWeak {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeak", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersWeakTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeakTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenurbnRadioPersWeakTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbnRadioPersWeakTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnAddObj {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAddObj", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnAggregate {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAggregate", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnAlignLength {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnAlignLength", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnCalculator {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCalculator", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnChkOverlp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnChkOverlp", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnCopyPlanFig {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCopyPlanFig", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnCut {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnCut", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnDeflectionCalc {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnDeflectionCalc", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnFixRot {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnFixRot", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnFreeRot {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnFreeRot", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnHelp {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnHelp", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnMove {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnMove", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnObjCmnt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjCmnt", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnObjDim {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjDim", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnObjPicture {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjPicture", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnObjProt {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjProt", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnObjScrw {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnObjScrw", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnPutDrop {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutDrop", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnPutFloor {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutFloor", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnPutFloorAll {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnPutFloorAll", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnQuickStart {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnQuickStart", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnRound {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnRound", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnSite {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnSite", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnSize {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnSize", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewBack {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewBack", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewBtm {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewBtm", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewEye {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewEye", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewFront {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewFront", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewLeft {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewLeft", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewRight {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRight", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewRotCCW {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRotCCW", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewRowACW {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewRowACW", resourceCulture);
            }
        }
        
        public static string mainmenurbtBtnViewTop {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtBtnViewTop", resourceCulture);
            }
        }
        
        public static string mainmenurbtRdoAxisLocal {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtRdoAxisLocal", resourceCulture);
            }
        }
        
        public static string mainmenurbtRdoAxisWorld {
            get {
                return Resources.ResourceManager.GetString("mainmenurbtRdoAxisWorld", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfo {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfo", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelect {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelect", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelectTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelectTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnEditAllSelectTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnEditAllSelectTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdReset {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdReset", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdResetTtipTtl {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdResetTtipTtl", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoBtnGrdResetTtipTxt {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoBtnGrdResetTtipTxt", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblDiv {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblDiv", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblMain {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblMain", resourceCulture);
            }
        }
        
        public static string mainmenuSetGrpGridInfoLblPitch {
            get {
                return Resources.ResourceManager.GetString("mainmenuSetGrpGridInfoLblPitch", resourceCulture);
            }
        }
    }
}
